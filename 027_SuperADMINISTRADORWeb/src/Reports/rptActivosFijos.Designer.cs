namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptActivosFijos
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptActivosFijos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaImpresion = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtInformacionAdicionalValue = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtValorTotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroNivel = new DataDynamics.ActiveReports.TextBox();
            this.txtNivelActivoFijo = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtgfTotalTitulo = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCount = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaAdquisicionTitulo = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtgfEmpresaTitulo = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaCount = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtgfSucursalTitulo = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalCount = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInformacionAdicionalValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNivelActivoFijo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfTotalTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAdquisicionTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfEmpresaTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfSucursalTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.txtLineaImpresion,
            this.textBox8,
            this.txtInformacionAdicionalValue,
            this.textBox21,
            this.txtValorTotal,
            this.textBox27,
            this.textBox28,
            this.txtNumeroNivel,
            this.txtNivelActivoFijo});
            this.detail.Height = 0.343F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox5
            // 
            this.textBox5.DataField = "EmpresaClave";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.01999998F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.3120001F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "SucursalClave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.352F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.3120001F;
            // 
            // txtLineaImpresion
            // 
            this.txtLineaImpresion.DataField = "LineaImpresion";
            this.txtLineaImpresion.Height = 0.14F;
            this.txtLineaImpresion.Left = 0.684F;
            this.txtLineaImpresion.Name = "txtLineaImpresion";
            this.txtLineaImpresion.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.txtLineaImpresion.Text = null;
            this.txtLineaImpresion.Top = 0F;
            this.txtLineaImpresion.Width = 1.354F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Nombre";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 2.058F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 4.25F;
            // 
            // txtInformacionAdicionalValue
            // 
            this.txtInformacionAdicionalValue.DataField = "InformacionAdicionalRender";
            this.txtInformacionAdicionalValue.Height = 0.14F;
            this.txtInformacionAdicionalValue.Left = 0.02F;
            this.txtInformacionAdicionalValue.Name = "txtInformacionAdicionalValue";
            this.txtInformacionAdicionalValue.Style = "font-family: Courier New; font-size: 7pt";
            this.txtInformacionAdicionalValue.Text = null;
            this.txtInformacionAdicionalValue.Top = 0.16F;
            this.txtInformacionAdicionalValue.Width = 7.861001F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "FechaAdquisicion";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 6.34F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.677F;
            // 
            // txtValorTotal
            // 
            this.txtValorTotal.DataField = "ValorTotal";
            this.txtValorTotal.Height = 0.14F;
            this.txtValorTotal.Left = 7.037F;
            this.txtValorTotal.Name = "txtValorTotal";
            this.txtValorTotal.OutputFormat = resources.GetString("txtValorTotal.OutputFormat");
            this.txtValorTotal.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtValorTotal.Text = null;
            this.txtValorTotal.Top = 0F;
            this.txtValorTotal.Width = 0.8439996F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 7.901F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox27.Text = "r";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.08400007F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.901F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox28.Text = "r";
            this.textBox28.Top = 0.16F;
            this.textBox28.Width = 0.08400007F;
            // 
            // txtNumeroNivel
            // 
            this.txtNumeroNivel.DataField = "NumeroNivel";
            this.txtNumeroNivel.Height = 0.14F;
            this.txtNumeroNivel.Left = 0.352F;
            this.txtNumeroNivel.Name = "txtNumeroNivel";
            this.txtNumeroNivel.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.txtNumeroNivel.Text = null;
            this.txtNumeroNivel.Top = 1.827F;
            this.txtNumeroNivel.Visible = false;
            this.txtNumeroNivel.Width = 0.3120002F;
            // 
            // txtNivelActivoFijo
            // 
            this.txtNivelActivoFijo.DataField = "NivelActivoFijo";
            this.txtNivelActivoFijo.Height = 0.14F;
            this.txtNivelActivoFijo.Left = 0.684F;
            this.txtNivelActivoFijo.Name = "txtNivelActivoFijo";
            this.txtNivelActivoFijo.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.txtNivelActivoFijo.Text = null;
            this.txtNivelActivoFijo.Top = 1.827F;
            this.txtNivelActivoFijo.Visible = false;
            this.txtNivelActivoFijo.Width = 0.645F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtgfTotalTitulo,
            this.txtTotalCount,
            this.textBox31,
            this.txtTotal});
            this.reportFooter1.Height = 0.19F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // txtgfTotalTitulo
            // 
            this.txtgfTotalTitulo.Height = 0.14F;
            this.txtgfTotalTitulo.Left = 0.02000046F;
            this.txtgfTotalTitulo.Name = "txtgfTotalTitulo";
            this.txtgfTotalTitulo.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtgfTotalTitulo.Text = "Total:";
            this.txtgfTotalTitulo.Top = 0.05F;
            this.txtgfTotalTitulo.Width = 2.57F;
            // 
            // txtTotalCount
            // 
            this.txtTotalCount.Height = 0.14F;
            this.txtTotalCount.Left = 2.61F;
            this.txtTotalCount.Name = "txtTotalCount";
            this.txtTotalCount.OutputFormat = resources.GetString("txtTotalCount.OutputFormat");
            this.txtTotalCount.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalCount.Text = null;
            this.txtTotalCount.Top = 0.05F;
            this.txtTotalCount.Width = 0.83F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 7.901F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox31.Text = "r";
            this.textBox31.Top = 0.05F;
            this.textBox31.Width = 0.08400007F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.txtFechaAdquisicionTitulo,
            this.textBox22,
            this.textBox24});
            this.ghTitulos.Height = 0.16F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            this.textBox1.Text = "Emp";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 0.312F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.352F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            this.textBox2.Text = "Suc";
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 0.3120001F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.684F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            this.textBox3.Text = "Activo Fijo";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 1.354F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 2.058F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            this.textBox4.Text = "Nombre";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 4.25F;
            // 
            // txtFechaAdquisicionTitulo
            // 
            this.txtFechaAdquisicionTitulo.Height = 0.14F;
            this.txtFechaAdquisicionTitulo.Left = 6.34F;
            this.txtFechaAdquisicionTitulo.Name = "txtFechaAdquisicionTitulo";
            this.txtFechaAdquisicionTitulo.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            this.txtFechaAdquisicionTitulo.Text = "Fecha Adq.";
            this.txtFechaAdquisicionTitulo.Top = 0.02F;
            this.txtFechaAdquisicionTitulo.Width = 0.677F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 7.037F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox22.Text = "Valor Total";
            this.textBox22.Top = 0.02F;
            this.textBox22.Width = 0.8439996F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 7.901F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox24.Text = "r";
            this.textBox24.Top = 0.02F;
            this.textBox24.Width = 0.08400005F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox14,
            this.textBox25,
            this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.15F;
            this.ghEmpresa.Name = "ghEmpresa";
            // 
            // textBox12
            // 
            this.textBox12.DataField = "EmpresaNombre";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.352F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 7.528999F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "EmpresaClave";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.01999998F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.312F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 7.901F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox25.Text = "r";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.08400007F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtgfEmpresaTitulo,
            this.txtEmpresaCount,
            this.textBox30,
            this.txtTotalEmpresa});
            this.gfEmpresa.Height = 0.19F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // txtgfEmpresaTitulo
            // 
            this.txtgfEmpresaTitulo.Height = 0.14F;
            this.txtgfEmpresaTitulo.Left = 0.02000022F;
            this.txtgfEmpresaTitulo.Name = "txtgfEmpresaTitulo";
            this.txtgfEmpresaTitulo.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtgfEmpresaTitulo.Text = "Total Empresa:";
            this.txtgfEmpresaTitulo.Top = 0.05F;
            this.txtgfEmpresaTitulo.Width = 2.57F;
            // 
            // txtEmpresaCount
            // 
            this.txtEmpresaCount.Height = 0.14F;
            this.txtEmpresaCount.Left = 2.61F;
            this.txtEmpresaCount.Name = "txtEmpresaCount";
            this.txtEmpresaCount.OutputFormat = resources.GetString("txtEmpresaCount.OutputFormat");
            this.txtEmpresaCount.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtEmpresaCount.Text = null;
            this.txtEmpresaCount.Top = 0.05F;
            this.txtEmpresaCount.Width = 0.83F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.901F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox30.Text = "r";
            this.textBox30.Top = 0.05F;
            this.textBox30.Width = 0.08400007F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox26,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.15F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "SucursalNombre";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.684F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 7.197001F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.352F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.3120001F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "EmpresaClave";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.01999998F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.3120001F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 7.901F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox26.Text = "r";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.08400007F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtgfSucursalTitulo,
            this.txtSucursalCount,
            this.textBox29,
            this.txtTotalSucursal});
            this.gfSucursal.Height = 0.19F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtgfSucursalTitulo
            // 
            this.txtgfSucursalTitulo.Height = 0.14F;
            this.txtgfSucursalTitulo.Left = 0.02F;
            this.txtgfSucursalTitulo.Name = "txtgfSucursalTitulo";
            this.txtgfSucursalTitulo.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtgfSucursalTitulo.Text = "Total Sucursal:";
            this.txtgfSucursalTitulo.Top = 0.05F;
            this.txtgfSucursalTitulo.Width = 2.57F;
            // 
            // txtSucursalCount
            // 
            this.txtSucursalCount.Height = 0.14F;
            this.txtSucursalCount.Left = 2.61F;
            this.txtSucursalCount.Name = "txtSucursalCount";
            this.txtSucursalCount.OutputFormat = resources.GetString("txtSucursalCount.OutputFormat");
            this.txtSucursalCount.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtSucursalCount.Text = null;
            this.txtSucursalCount.Top = 0.05F;
            this.txtSucursalCount.Width = 0.8299999F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.901F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox29.Text = "r";
            this.textBox29.Top = 0.05F;
            this.textBox29.Width = 0.08400007F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.Height = 0.14F;
            this.txtTotalSucursal.Left = 7.037F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString("txtTotalSucursal.OutputFormat");
            this.txtTotalSucursal.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalSucursal.Text = null;
            this.txtTotalSucursal.Top = 0.05F;
            this.txtTotalSucursal.Width = 0.8439993F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.Height = 0.14F;
            this.txtTotalEmpresa.Left = 7.037F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalEmpresa.Text = null;
            this.txtTotalEmpresa.Top = 0.05F;
            this.txtTotalEmpresa.Width = 0.8439993F;
            // 
            // txtTotal
            // 
            this.txtTotal.Height = 0.14F;
            this.txtTotal.Left = 7.057F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
            this.txtTotal.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotal.Text = null;
            this.txtTotal.Top = 0.05F;
            this.txtTotal.Width = 0.8439993F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 1.115F;
            this.txtEmpresaId.Visible = false;
            this.txtEmpresaId.Width = 0.312F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.352F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 1.042F;
            this.txtSucursalId.Visible = false;
            this.txtSucursalId.Width = 0.3120002F;
            // 
            // rptActivosFijos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.1F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInformacionAdicionalValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNivelActivoFijo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfTotalTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAdquisicionTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfEmpresaTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgfSucursalTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtLineaImpresion;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox txtgfSucursalTitulo;
        private DataDynamics.ActiveReports.TextBox txtSucursalCount;
        private DataDynamics.ActiveReports.TextBox txtgfTotalTitulo;
        private DataDynamics.ActiveReports.TextBox txtTotalCount;
        private DataDynamics.ActiveReports.TextBox txtgfEmpresaTitulo;
        private DataDynamics.ActiveReports.TextBox txtEmpresaCount;
        private DataDynamics.ActiveReports.TextBox txtInformacionAdicionalValue;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtFechaAdquisicionTitulo;
        private DataDynamics.ActiveReports.TextBox txtValorTotal;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtNumeroNivel;
        private DataDynamics.ActiveReports.TextBox txtNivelActivoFijo;
        private DataDynamics.ActiveReports.TextBox txtTotal;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
    }
}
