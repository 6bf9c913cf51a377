namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptDiarioVentasVendedorLinea {

        #region ActiveReport Designer generated code
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasVendedorLinea));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lblIva = new DataDynamics.ActiveReports.TextBox();
            this.lblTotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox106 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterGeneral = new DataDynamics.ActiveReports.ReportFooter();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.textBox182 = new DataDynamics.ActiveReports.TextBox();
            this.textBox183 = new DataDynamics.ActiveReports.TextBox();
            this.textBox188 = new DataDynamics.ActiveReports.TextBox();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.textBox189 = new DataDynamics.ActiveReports.TextBox();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.textBox202 = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLineaImpresionMayor = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentageDesc = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox188)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox202)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresionMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentageDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox21,
            this.textBox22,
            this.textBox29,
            this.textBox49});
            this.detail.Height = 0.2083333F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "ArticuloClave";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 0.48F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox10.Text = "1234567890123456789012345";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.515F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "ArticuloNombre";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 2.019F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox13.Text = "1234567890123456789012345678901234";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.759F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "SubTotal";
            this.textBox14.Height = 0.125F;
            this.textBox14.Left = 4.934F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox14.Text = "12345678901234";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 1F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "Total";
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 6.848001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-justify: auto; white-space: inherit; ddo-char-set: 1";
            this.textBox15.Text = "12345678901234";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 1.02F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "IVA";
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 5.954F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox21.Text = "1234567890123";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.88F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "Descuento";
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 4.503F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox22.Text = "00.00";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.3060001F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.125F;
            this.textBox29.Left = 4.803F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox29.Text = "%";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.116F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.CanShrink = true;
            this.txtClienteClave.DataField = "=ClienteNombre=\"\"?\"\":ClienteClave";
            this.txtClienteClave.Height = 0.125F;
            this.txtClienteClave.Left = 0.9809999F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
            this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClienteClave.Text = "1234567";
            this.txtClienteClave.Top = 0F;
            this.txtClienteClave.Width = 0.4750002F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "ClienteNombre";
            this.txtClienteNombre.Height = 0.125F;
            this.txtClienteNombre.Left = 1.48F;
            this.txtClienteNombre.MultiLine = false;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtClienteNombre.Text = "1234567890123456789012345678901234";
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 1.919F;
            // 
            // txtSubtotalEnc
            // 
            this.txtSubtotalEnc.CanShrink = true;
            this.txtSubtotalEnc.DataField = "SubTotal";
            this.txtSubtotalEnc.Height = 0.125F;
            this.txtSubtotalEnc.Left = 4.934F;
            this.txtSubtotalEnc.Name = "txtSubtotalEnc";
            this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
            this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSubtotalEnc.SummaryGroup = "groupCliente";
            this.txtSubtotalEnc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalEnc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalEnc.Text = "12345678901234";
            this.txtSubtotalEnc.Top = 0F;
            this.txtSubtotalEnc.Width = 1F;
            // 
            // txtTotalEnc
            // 
            this.txtTotalEnc.CanShrink = true;
            this.txtTotalEnc.DataField = "Total";
            this.txtTotalEnc.Height = 0.125F;
            this.txtTotalEnc.Left = 6.848001F;
            this.txtTotalEnc.Name = "txtTotalEnc";
            this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
            this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtTotalEnc.SummaryGroup = "groupCliente";
            this.txtTotalEnc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEnc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEnc.Text = "12345678901234";
            this.txtTotalEnc.Top = 0F;
            this.txtTotalEnc.Width = 1.02F;
            // 
            // txtIVA
            // 
            this.txtIVA.DataField = "IVA";
            this.txtIVA.Height = 0.125F;
            this.txtIVA.Left = 5.954F;
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
            this.txtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtIVA.SummaryGroup = "groupCliente";
            this.txtIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIVA.Text = "1234567890123";
            this.txtIVA.Top = 0F;
            this.txtIVA.Width = 0.88F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "Descuento";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 4.503F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox5.SummaryGroup = "groupCliente";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = "00.00";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.3060001F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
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
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.854F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.313001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox31,
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox77,
            this.textBox104,
            this.textBox45,
            this.textBox46,
            this.textBox56});
            this.groupFooterEmpresa.Height = 0.27F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "SubTotal";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 4.934F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox7.SummaryGroup = "groupEmpresa";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "IVA";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 5.954F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupEmpresa";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.88F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "Total";
            this.textBox31.Height = 0.15F;
            this.textBox31.Left = 6.848001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox31.SummaryGroup = "groupEmpresa";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 1.02F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox41.Text = "123";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.27F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.182F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label1.Text = "Total Empresa.";
            this.label1.Top = -2.328306E-10F;
            this.label1.Width = 1.44F;
            // 
            // label7
            // 
            this.label7.Height = 0.1F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label7.Text = "";
            this.label7.Top = 0.154F;
            this.label7.Width = 8.167001F;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "ArticuloClave";
            this.txtRegistrosEmp.Height = 0.15F;
            this.txtRegistrosEmp.Left = 3.412F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.366F;
            // 
            // label11
            // 
            this.label11.Height = 0.15F;
            this.label11.HyperLink = null;
            this.label11.Left = 2.679F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label11.Text = "Registros: ";
            this.label11.Top = 0F;
            this.label11.Width = 0.7200021F;
            // 
            // textBox77
            // 
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.15F;
            this.textBox77.Left = 0.25F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.27F;
            // 
            // textBox104
            // 
            this.textBox104.DataField = ".";
            this.textBox104.Height = 0.15F;
            this.textBox104.Left = 8.365001F;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0F;
            this.textBox104.Width = 0.083F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.DataField = "Descuento";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 4.503F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox45.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox45.SummaryGroup = "groupEmpresa";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0.006F;
            this.textBox45.Width = 0.3060001F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.15F;
            this.textBox46.Left = 4.803F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox46.Text = "%";
            this.textBox46.Top = 0.004F;
            this.textBox46.Width = 0.116F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox54});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.29F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.24F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.854F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.313001F;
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
            this.textBox54.Width = 0.28F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.textBox8,
            this.textBox32,
            this.textBox37,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox103,
            this.textBox47,
            this.textBox48,
            this.textBox55});
            this.groupFooterSucursal.Height = 0.27F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 0.28F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox38.Text = "123";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.27F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.15F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox39.Text = "123";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.27F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.182F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label2.Text = "Total Sucursal.";
            this.label2.Top = -2.328306E-10F;
            this.label2.Width = 1.44F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "SubTotal";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 4.934F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox8.SummaryGroup = "groupSucursal";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "IVA";
            this.textBox32.Height = 0.15F;
            this.textBox32.Left = 5.954F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox32.SummaryGroup = "groupSucursal";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0.01F;
            this.textBox32.Width = 0.88F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "Total";
            this.textBox37.Height = 0.15F;
            this.textBox37.Left = 6.848001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox37.SummaryGroup = "groupSucursal";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 1.02F;
            // 
            // label6
            // 
            this.label6.Height = 0.1F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label6.Text = "";
            this.label6.Top = 0.154F;
            this.label6.Width = 8.167001F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "ArticuloClave";
            this.txtRegistrosSuc.Height = 0.15F;
            this.txtRegistrosSuc.Left = 3.412F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.366F;
            // 
            // label10
            // 
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 2.679F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label10.Text = "Registros: ";
            this.label10.Top = 0F;
            this.label10.Width = 0.7200021F;
            // 
            // textBox103
            // 
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.15F;
            this.textBox103.Left = 8.365001F;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.083F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.DataField = "Descuento";
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 4.503F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox47.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox47.SummaryGroup = "groupSucursal";
            this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = null;
            this.textBox47.Top = 0.012F;
            this.textBox47.Width = 0.3060001F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.Height = 0.15F;
            this.textBox48.Left = 4.803F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox48.Text = "%";
            this.textBox48.Top = 0.01F;
            this.textBox48.Width = 0.116F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblSubtotal,
            this.lblIva,
            this.lblTotal,
            this.textBox19,
            this.textBox20,
            this.textBox106,
            this.textBox18,
            this.textBox12,
            this.textBox50});
            this.groupEtiquetas.Height = 0.3825F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.16F;
            this.lblClienteClave.Left = 1.21F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.4750002F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.16F;
            this.lblClienteNombre.Left = 2.023F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Nombre";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 1.462F;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.16F;
            this.lblSubtotal.Left = 4.934F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 1F;
            // 
            // lblIva
            // 
            this.lblIva.CanShrink = true;
            this.lblIva.Height = 0.16F;
            this.lblIva.Left = 5.954F;
            this.lblIva.Name = "lblIva";
            this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblIva.Text = "I.V.A.";
            this.lblIva.Top = 0F;
            this.lblIva.Width = 0.88F;
            // 
            // lblTotal
            // 
            this.lblTotal.CanShrink = true;
            this.lblTotal.Height = 0.16F;
            this.lblTotal.Left = 6.848001F;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblTotal.Text = "Total";
            this.lblTotal.Top = 0F;
            this.lblTotal.Width = 1.02F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.28F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.29F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.2400001F;
            // 
            // textBox106
            // 
            this.textBox106.Height = 0.16F;
            this.textBox106.Left = 8.365009F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox106.Text = ".";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.083F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.16F;
            this.textBox18.Left = 4.474F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "%Desc.";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.4449998F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.16F;
            this.textBox12.Left = 7.894F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "% Total";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.4760002F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.textBox1,
            this.textBox2,
            this.textBox40,
            this.label8,
            this.label12,
            this.textBox78,
            this.textBox79,
            this.textBox105,
            this.textBox43,
            this.textBox44,
            this.textBox57});
            this.groupFooterGeneral.Height = 0.27F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Visible = false;
            this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.182F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.44F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "ArticuloClave";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.412F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.366F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "SubTotal";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 4.934F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "IVA";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 5.954F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.88F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "Total";
            this.textBox40.Height = 0.15F;
            this.textBox40.Left = 6.848001F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 1.02F;
            // 
            // label8
            // 
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.152F;
            this.label8.Width = 8.167001F;
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 2.679F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label12.Text = "Registros: ";
            this.label12.Top = 0F;
            this.label12.Width = 0.7200021F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.15F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.27F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.15F;
            this.textBox79.Left = 0.25F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.27F;
            // 
            // textBox105
            // 
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.15F;
            this.textBox105.Left = 8.365001F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.083F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "Descuento";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 4.503F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox43.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox43.SummaryGroup = "groupGeneral";
            this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = null;
            this.textBox43.Top = 0.002F;
            this.textBox43.Width = 0.3060001F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 4.803F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox44.Text = "%";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.116F;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Height = 0F;
            this.groupGeneral.Name = "groupGeneral";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupCliente
            // 
            this.groupCliente.Height = 0F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Visible = false;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtSubtotalEnc,
            this.txtTotalEnc,
            this.txtIVA,
            this.textBox5,
            this.textBox30,
            this.textBox23,
            this.textBox51});
            this.groupFooterCliente.Height = 0.15625F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.DataField = "ArticuloClave";
            this.textBox30.Height = 0.125F;
            this.textBox30.Left = 3.412F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox30.SummaryGroup = "groupCliente";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.366F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 4.803F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox23.Text = "%";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.116F;
            // 
            // reportHeaderReport
            // 
            this.reportHeaderReport.Height = 0F;
            this.reportHeaderReport.Name = "reportHeaderReport";
            // 
            // reportFooterGeneral
            // 
            this.reportFooterGeneral.Height = 0F;
            this.reportFooterGeneral.Name = "reportFooterGeneral";
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox119,
            this.textBox120});
            this.groupVendedor.Height = 0.14F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Visible = false;
            // 
            // textBox119
            // 
            this.textBox119.DataField = "ClaveVendedor";
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 0.8540002F;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = null;
            this.textBox119.Top = 0F;
            this.textBox119.Width = 0.443F;
            // 
            // textBox120
            // 
            this.textBox120.DataField = "=\"Vendedor :  \" + NombreVendedor";
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 1.362F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = null;
            this.textBox120.Top = 0F;
            this.textBox120.Width = 6.805001F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label23,
            this.textBox182,
            this.textBox183,
            this.textBox188,
            this.label24,
            this.textBox189,
            this.label25,
            this.textBox202,
            this.textBox53});
            this.groupFooterVendedor.Height = 0.27F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            // 
            // label23
            // 
            this.label23.Height = 0.15F;
            this.label23.HyperLink = null;
            this.label23.Left = 1.182F;
            this.label23.Name = "label23";
            this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label23.Text = "Total Vendedor.";
            this.label23.Top = 0F;
            this.label23.Width = 1.44F;
            // 
            // textBox182
            // 
            this.textBox182.CanShrink = true;
            this.textBox182.DataField = "SubTotal";
            this.textBox182.Height = 0.15F;
            this.textBox182.Left = 4.934F;
            this.textBox182.Name = "textBox182";
            this.textBox182.OutputFormat = resources.GetString("textBox182.OutputFormat");
            this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox182.SummaryGroup = "groupVendedor";
            this.textBox182.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox182.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox182.Text = null;
            this.textBox182.Top = 0F;
            this.textBox182.Width = 1F;
            // 
            // textBox183
            // 
            this.textBox183.DataField = "IVA";
            this.textBox183.Height = 0.15F;
            this.textBox183.Left = 5.954F;
            this.textBox183.Name = "textBox183";
            this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
            this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox183.SummaryGroup = "groupVendedor";
            this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox183.Text = null;
            this.textBox183.Top = 0F;
            this.textBox183.Width = 0.88F;
            // 
            // textBox188
            // 
            this.textBox188.CanShrink = true;
            this.textBox188.DataField = "Total";
            this.textBox188.Height = 0.15F;
            this.textBox188.Left = 6.848001F;
            this.textBox188.Name = "textBox188";
            this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
            this.textBox188.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox188.SummaryGroup = "groupVendedor";
            this.textBox188.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox188.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox188.Text = null;
            this.textBox188.Top = 0F;
            this.textBox188.Width = 1.02F;
            // 
            // label24
            // 
            this.label24.Height = 0.1F;
            this.label24.HyperLink = null;
            this.label24.Left = 0F;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label24.Text = "";
            this.label24.Top = 0.154F;
            this.label24.Width = 8.167001F;
            // 
            // textBox189
            // 
            this.textBox189.CanShrink = true;
            this.textBox189.DataField = "ArticuloClave";
            this.textBox189.Height = 0.15F;
            this.textBox189.Left = 3.412F;
            this.textBox189.Name = "textBox189";
            this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox189.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox189.SummaryGroup = "groupVendedor";
            this.textBox189.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox189.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox189.Text = null;
            this.textBox189.Top = 0F;
            this.textBox189.Width = 0.366F;
            // 
            // label25
            // 
            this.label25.Height = 0.15F;
            this.label25.HyperLink = null;
            this.label25.Left = 2.679F;
            this.label25.Name = "label25";
            this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label25.Text = "Registros: ";
            this.label25.Top = 0F;
            this.label25.Width = 0.7200021F;
            // 
            // textBox202
            // 
            this.textBox202.DataField = ".";
            this.textBox202.Height = 0.15F;
            this.textBox202.Left = 8.365001F;
            this.textBox202.Name = "textBox202";
            this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
            this.textBox202.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox202.Text = null;
            this.textBox202.Top = 0F;
            this.textBox202.Width = 0.083F;
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLineaImpresionMayor,
            this.textBox3,
            this.textBox4,
            this.textBox6,
            this.textBox16,
            this.textBox17,
            this.textBox24,
            this.textBox36,
            this.textBox42});
            this.groupLinea.Height = 0.1666667F;
            this.groupLinea.Name = "groupLinea";
            this.groupLinea.BeforePrint += new System.EventHandler(this.groupLinea_BeforePrint);
            // 
            // txtLineaImpresionMayor
            // 
            this.txtLineaImpresionMayor.CanGrow = false;
            this.txtLineaImpresionMayor.DataField = "=LineaImpresionMayor+\" \"+ LineaMayorNombre";
            this.txtLineaImpresionMayor.Height = 0.14F;
            this.txtLineaImpresionMayor.Left = 1.297F;
            this.txtLineaImpresionMayor.MultiLine = false;
            this.txtLineaImpresionMayor.Name = "txtLineaImpresionMayor";
            this.txtLineaImpresionMayor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtLineaImpresionMayor.Text = null;
            this.txtLineaImpresionMayor.Top = 0F;
            this.txtLineaImpresionMayor.Width = 2.576F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "SubTotal";
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 4.934F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox3.SummaryGroup = "groupLinea";
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Visible = false;
            this.textBox3.Width = 1F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "IVA";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 5.954F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox4.SummaryGroup = "groupLinea";
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Visible = false;
            this.textBox4.Width = 0.88F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Total";
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 6.848001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupLinea";
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Visible = false;
            this.textBox6.Width = 1.02F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = ".";
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 8.365F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.083F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "Descuento";
            this.textBox17.Height = 0.15F;
            this.textBox17.Left = 4.503F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox17.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox17.SummaryGroup = "groupLinea";
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0.002F;
            this.textBox17.Visible = false;
            this.textBox17.Width = 0.3060001F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 7.894F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox24.Text = "100.00%";
            this.textBox24.Top = 0F;
            this.textBox24.Visible = false;
            this.textBox24.Width = 0.4760001F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.15F;
            this.textBox36.Left = 4.803F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox36.Text = "%";
            this.textBox36.Top = 0F;
            this.textBox36.Visible = false;
            this.textBox36.Width = 0.116F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "Total";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0.609F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox42.SummaryGroup = "groupVendedor";
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Visible = false;
            this.textBox42.Width = 0.23F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.label4,
            this.textBox28,
            this.label13,
            this.textBox33,
            this.txtPorcentageDesc,
            this.textBox34,
            this.textBox11,
            this.textBox35,
            this.textBox52});
            this.groupFooterLinea.Height = 0.27F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Visible = false;
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
            // 
            // label3
            // 
            this.label3.Height = 0.15F;
            this.label3.HyperLink = null;
            this.label3.Left = 1.182F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label3.Text = "Total Linea.";
            this.label3.Top = 0F;
            this.label3.Width = 1.44F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "SubTotal";
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 4.934F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox25.SummaryGroup = "groupLinea";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "IVA";
            this.textBox26.Height = 0.15F;
            this.textBox26.Left = 5.954F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox26.SummaryGroup = "groupLinea";
            this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.88F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "Total";
            this.textBox27.Height = 0.15F;
            this.textBox27.Left = 6.848001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox27.SummaryGroup = "groupLinea";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.02F;
            // 
            // label4
            // 
            this.label4.Height = 0.1F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label4.Text = "";
            this.label4.Top = 0.154F;
            this.label4.Width = 8.167001F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "ArticuloClave";
            this.textBox28.Height = 0.15F;
            this.textBox28.Left = 3.412F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox28.SummaryGroup = "groupLinea";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0.004F;
            this.textBox28.Width = 0.366F;
            // 
            // label13
            // 
            this.label13.Height = 0.15F;
            this.label13.HyperLink = null;
            this.label13.Left = 2.679F;
            this.label13.Name = "label13";
            this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label13.Text = "Registros: ";
            this.label13.Top = 0.004F;
            this.label13.Width = 0.7200021F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = ".";
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 8.365002F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.083F;
            // 
            // txtPorcentageDesc
            // 
            this.txtPorcentageDesc.CanShrink = true;
            this.txtPorcentageDesc.DataField = "Descuento";
            this.txtPorcentageDesc.Height = 0.15F;
            this.txtPorcentageDesc.Left = 4.503F;
            this.txtPorcentageDesc.MultiLine = false;
            this.txtPorcentageDesc.Name = "txtPorcentageDesc";
            this.txtPorcentageDesc.OutputFormat = resources.GetString("txtPorcentageDesc.OutputFormat");
            this.txtPorcentageDesc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtPorcentageDesc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPorcentageDesc.SummaryGroup = "groupLinea";
            this.txtPorcentageDesc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentageDesc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentageDesc.Text = null;
            this.txtPorcentageDesc.Top = 0.002F;
            this.txtPorcentageDesc.Width = 0.3060001F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "Total";
            this.textBox34.Height = 0.15F;
            this.textBox34.Left = 0.609F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox34.SummaryGroup = "groupVendedor";
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.23F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 7.894001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox11.Text = "100.00%";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.4760002F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.Height = 0.15F;
            this.textBox35.Left = 4.803F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox35.Text = "%";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.116F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Cantidad1";
            this.textBox49.Height = 0.125F;
            this.textBox49.Left = 3.813F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox49.Text = "12345678901234";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.664F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.16F;
            this.textBox50.Left = 3.813F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox50.Text = "Cantidad";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.664F;
            // 
            // textBox51
            // 
            this.textBox51.CanShrink = true;
            this.textBox51.DataField = "Cantidad1";
            this.textBox51.Height = 0.125F;
            this.textBox51.Left = 3.813F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox51.SummaryGroup = "groupCliente";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = "12345678901234";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.664F;
            // 
            // textBox52
            // 
            this.textBox52.CanShrink = true;
            this.textBox52.DataField = "Cantidad1";
            this.textBox52.Height = 0.15F;
            this.textBox52.Left = 3.813F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox52.SummaryGroup = "groupLinea";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = "12345678901234";
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.664F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "Cantidad1";
            this.textBox53.Height = 0.15F;
            this.textBox53.Left = 3.813F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox53.SummaryGroup = "groupVendedor";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = "12345678901234";
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.664F;
            // 
            // textBox55
            // 
            this.textBox55.CanShrink = true;
            this.textBox55.DataField = "Cantidad1";
            this.textBox55.Height = 0.15F;
            this.textBox55.Left = 3.813F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox55.SummaryGroup = "groupSucursal";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = "12345678901234";
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.664F;
            // 
            // textBox56
            // 
            this.textBox56.CanShrink = true;
            this.textBox56.DataField = "Cantidad1";
            this.textBox56.Height = 0.15F;
            this.textBox56.Left = 3.813F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox56.SummaryGroup = "groupEmpresa";
            this.textBox56.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox56.Text = "12345678901234";
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.664F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.DataField = "SubTotal";
            this.textBox57.Height = 0.15F;
            this.textBox57.Left = 3.813F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox57.SummaryGroup = "groupGeneral";
            this.textBox57.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox57.Text = "12345678901234";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.664F;
            // 
            // rptDiarioVentasVendedorLinea
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.514251F;
            this.Sections.Add(this.reportHeaderReport);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterGeneral);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooterGeneral);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptDiarioVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox188)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox202)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresionMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentageDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc;
        private DataDynamics.ActiveReports.TextBox txtIVA;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox lblIva;
        private DataDynamics.ActiveReports.TextBox lblTotal;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.GroupHeader groupGeneral;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox182;
        private DataDynamics.ActiveReports.TextBox textBox188;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox183;
        private DataDynamics.ActiveReports.TextBox textBox202;
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.TextBox txtLineaImpresionMayor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtPorcentageDesc;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox52;
    }
}
