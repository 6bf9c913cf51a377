namespace SuperADMINISTRADOR.Web.Reports {
    partial class rptBalanceComparativo {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghRubro;
        private DataDynamics.ActiveReports.GroupFooter gfRubro;
        private DataDynamics.ActiveReports.GroupHeader ghSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubRubro;
        private DataDynamics.ActiveReports.GroupHeader ghSubSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubSubRubro;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtRubroId;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtSubRubroId;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroId;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox txtImporte01;
        private DataDynamics.ActiveReports.TextBox txtImporte02;
        private DataDynamics.ActiveReports.TextBox txtImporte03;
        private DataDynamics.ActiveReports.TextBox txtImporte04;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte01;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte02;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte03;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte04;
        private DataDynamics.ActiveReports.Line LineaEmpresaImporte01;
        private DataDynamics.ActiveReports.Line LineaEmpresaImporte02;
        private DataDynamics.ActiveReports.Line LineaEmpresaImporte04;
        private DataDynamics.ActiveReports.Line LineaEmpresaImporte03;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte01;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte02;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte03;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte04;
        private DataDynamics.ActiveReports.Line LineaSucursalImporte01;
        private DataDynamics.ActiveReports.Line LineaSucursalImporte02;
        private DataDynamics.ActiveReports.Line LineaSucursalImporte04;
        private DataDynamics.ActiveReports.Line LineaSucursalImporte03;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte01;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaRubroImporte01;
        private DataDynamics.ActiveReports.Line LineaRubroImporte02;
        private DataDynamics.ActiveReports.Line LineaRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte01;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaSubRubroImporte01;
        private DataDynamics.ActiveReports.Line LineaSubRubroImporte02;
        private DataDynamics.ActiveReports.Line LineaSubRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte01;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaSubSubRubroImporte01;
        private DataDynamics.ActiveReports.Line LineaSubSubRubroImporte02;
        private DataDynamics.ActiveReports.Line LineaSubSubRubroImporte04;
        private DataDynamics.ActiveReports.Line LineaSubSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableId;
        private DataDynamics.ActiveReports.Line LineaRubroImporte11;
        private DataDynamics.ActiveReports.Line LineaRubroImporte12;
        private DataDynamics.ActiveReports.Line LineaRubroImporte13;
        private DataDynamics.ActiveReports.Line LineaRubroImporte14;
        private DataDynamics.ActiveReports.TextBox txtTitulo01;
        private DataDynamics.ActiveReports.TextBox txtTitulo02;
        private DataDynamics.ActiveReports.TextBox txtTitulo03;
        private DataDynamics.ActiveReports.TextBox txtTitulo04;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNaturaleza;

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanceComparativo));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableId = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTitulo01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo02 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo03 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo04 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.LineaEmpresaImporte01 = new DataDynamics.ActiveReports.Line();
            this.LineaEmpresaImporte02 = new DataDynamics.ActiveReports.Line();
            this.LineaEmpresaImporte04 = new DataDynamics.ActiveReports.Line();
            this.LineaEmpresaImporte03 = new DataDynamics.ActiveReports.Line();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.LineaSucursalImporte01 = new DataDynamics.ActiveReports.Line();
            this.LineaSucursalImporte02 = new DataDynamics.ActiveReports.Line();
            this.LineaSucursalImporte04 = new DataDynamics.ActiveReports.Line();
            this.LineaSucursalImporte03 = new DataDynamics.ActiveReports.Line();
            this.ghRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtRubroImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.LineaRubroImporte01 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte02 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte04 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte03 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte11 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte12 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte13 = new DataDynamics.ActiveReports.Line();
            this.LineaRubroImporte14 = new DataDynamics.ActiveReports.Line();
            this.ghSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSubRubroImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.LineaSubRubroImporte01 = new DataDynamics.ActiveReports.Line();
            this.LineaSubRubroImporte02 = new DataDynamics.ActiveReports.Line();
            this.LineaSubRubroImporte04 = new DataDynamics.ActiveReports.Line();
            this.LineaSubRubroImporte03 = new DataDynamics.ActiveReports.Line();
            this.ghSubSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.LineaSubSubRubroImporte01 = new DataDynamics.ActiveReports.Line();
            this.LineaSubSubRubroImporte02 = new DataDynamics.ActiveReports.Line();
            this.LineaSubSubRubroImporte04 = new DataDynamics.ActiveReports.Line();
            this.LineaSubSubRubroImporte03 = new DataDynamics.ActiveReports.Line();
            this.txtCuentaContableNaturaleza = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNaturaleza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox31,
                this.txtImporte01,
                this.txtImporte02,
                this.txtImporte03,
                this.txtImporte04,
                this.txtCuentaContableId,
                this.txtCuentaContableNaturaleza});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "CuentaContableNombre";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.01999998F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 2.919F;
            // 
            // txtImporte01
            // 
            this.txtImporte01.Height = 0.14F;
            this.txtImporte01.Left = 3F;
            this.txtImporte01.Name = "txtImporte01";
            this.txtImporte01.OutputFormat = resources.GetString("txtImporte01.OutputFormat");
            this.txtImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtImporte01.Text = null;
            this.txtImporte01.Top = 0F;
            this.txtImporte01.Width = 0.96F;
            // 
            // txtImporte02
            // 
            this.txtImporte02.Height = 0.14F;
            this.txtImporte02.Left = 4.01F;
            this.txtImporte02.Name = "txtImporte02";
            this.txtImporte02.OutputFormat = resources.GetString("txtImporte02.OutputFormat");
            this.txtImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtImporte02.Text = null;
            this.txtImporte02.Top = 0F;
            this.txtImporte02.Width = 0.96F;
            // 
            // txtImporte03
            // 
            this.txtImporte03.Height = 0.14F;
            this.txtImporte03.Left = 5.021F;
            this.txtImporte03.Name = "txtImporte03";
            this.txtImporte03.OutputFormat = resources.GetString("txtImporte03.OutputFormat");
            this.txtImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtImporte03.Text = null;
            this.txtImporte03.Top = 0F;
            this.txtImporte03.Width = 0.96F;
            // 
            // txtImporte04
            // 
            this.txtImporte04.Height = 0.14F;
            this.txtImporte04.Left = 6.03F;
            this.txtImporte04.Name = "txtImporte04";
            this.txtImporte04.OutputFormat = resources.GetString("txtImporte04.OutputFormat");
            this.txtImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtImporte04.Text = null;
            this.txtImporte04.Top = 0F;
            this.txtImporte04.Width = 0.9599997F;
            // 
            // txtCuentaContableId
            // 
            this.txtCuentaContableId.CanGrow = false;
            this.txtCuentaContableId.CanShrink = true;
            this.txtCuentaContableId.DataField = "CuentaContableId";
            this.txtCuentaContableId.Height = 0.14F;
            this.txtCuentaContableId.Left = 0.02F;
            this.txtCuentaContableId.Name = "txtCuentaContableId";
            this.txtCuentaContableId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableId.Text = null;
            this.txtCuentaContableId.Top = 1.275F;
            this.txtCuentaContableId.Visible = false;
            this.txtCuentaContableId.Width = 2.919F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtTitulo01,
                this.txtTitulo02,
                this.txtTitulo03,
                this.txtTitulo04});
            this.ghTitulos.Height = 0.14F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // txtTitulo01
            // 
            this.txtTitulo01.Height = 0.14F;
            this.txtTitulo01.Left = 3F;
            this.txtTitulo01.Name = "txtTitulo01";
            this.txtTitulo01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtTitulo01.Text = null;
            this.txtTitulo01.Top = 0F;
            this.txtTitulo01.Width = 0.96F;
            // 
            // txtTitulo02
            // 
            this.txtTitulo02.Height = 0.14F;
            this.txtTitulo02.Left = 4.01F;
            this.txtTitulo02.Name = "txtTitulo02";
            this.txtTitulo02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtTitulo02.Text = null;
            this.txtTitulo02.Top = 0F;
            this.txtTitulo02.Width = 0.96F;
            // 
            // txtTitulo03
            // 
            this.txtTitulo03.Height = 0.14F;
            this.txtTitulo03.Left = 5.02F;
            this.txtTitulo03.Name = "txtTitulo03";
            this.txtTitulo03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtTitulo03.Text = null;
            this.txtTitulo03.Top = 0F;
            this.txtTitulo03.Width = 0.96F;
            // 
            // txtTitulo04
            // 
            this.txtTitulo04.Height = 0.14F;
            this.txtTitulo04.Left = 6.030001F;
            this.txtTitulo04.Name = "txtTitulo04";
            this.txtTitulo04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtTitulo04.Text = null;
            this.txtTitulo04.Top = 0F;
            this.txtTitulo04.Width = 0.96F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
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
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox14,
                this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.15F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox14
            // 
            this.textBox14.DataField = "EmpresaNombre";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 6.97F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.952F;
            this.txtEmpresaId.Visible = false;
            this.txtEmpresaId.Width = 5.001F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtEmpresaImporte01,
                this.textBox26,
                this.txtEmpresaImporte02,
                this.txtEmpresaImporte03,
                this.txtEmpresaImporte04,
                this.LineaEmpresaImporte01,
                this.LineaEmpresaImporte02,
                this.LineaEmpresaImporte04,
                this.LineaEmpresaImporte03});
            this.gfEmpresa.Height = 0.25F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // txtEmpresaImporte01
            // 
            this.txtEmpresaImporte01.Height = 0.14F;
            this.txtEmpresaImporte01.Left = 3F;
            this.txtEmpresaImporte01.Name = "txtEmpresaImporte01";
            this.txtEmpresaImporte01.OutputFormat = resources.GetString("txtEmpresaImporte01.OutputFormat");
            this.txtEmpresaImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaImporte01.Text = null;
            this.txtEmpresaImporte01.Top = 0.01F;
            this.txtEmpresaImporte01.Width = 0.96F;
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.CanShrink = true;
            this.textBox26.DataField = "= \"Total \" + EmpresaNombre + \":\"";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0.02000022F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.01F;
            this.textBox26.Width = 2.919F;
            // 
            // txtEmpresaImporte02
            // 
            this.txtEmpresaImporte02.Height = 0.14F;
            this.txtEmpresaImporte02.Left = 4.01F;
            this.txtEmpresaImporte02.Name = "txtEmpresaImporte02";
            this.txtEmpresaImporte02.OutputFormat = resources.GetString("txtEmpresaImporte02.OutputFormat");
            this.txtEmpresaImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaImporte02.Text = null;
            this.txtEmpresaImporte02.Top = 0.01F;
            this.txtEmpresaImporte02.Width = 0.96F;
            // 
            // txtEmpresaImporte03
            // 
            this.txtEmpresaImporte03.Height = 0.14F;
            this.txtEmpresaImporte03.Left = 5.020001F;
            this.txtEmpresaImporte03.Name = "txtEmpresaImporte03";
            this.txtEmpresaImporte03.OutputFormat = resources.GetString("txtEmpresaImporte03.OutputFormat");
            this.txtEmpresaImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaImporte03.Text = null;
            this.txtEmpresaImporte03.Top = 0.01F;
            this.txtEmpresaImporte03.Width = 0.96F;
            // 
            // txtEmpresaImporte04
            // 
            this.txtEmpresaImporte04.Height = 0.14F;
            this.txtEmpresaImporte04.Left = 6.030001F;
            this.txtEmpresaImporte04.Name = "txtEmpresaImporte04";
            this.txtEmpresaImporte04.OutputFormat = resources.GetString("txtEmpresaImporte04.OutputFormat");
            this.txtEmpresaImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaImporte04.Text = null;
            this.txtEmpresaImporte04.Top = 0.01F;
            this.txtEmpresaImporte04.Width = 0.96F;
            // 
            // LineaEmpresaImporte01
            // 
            this.LineaEmpresaImporte01.Height = 0F;
            this.LineaEmpresaImporte01.Left = 3.178999F;
            this.LineaEmpresaImporte01.LineWeight = 1F;
            this.LineaEmpresaImporte01.Name = "LineaEmpresaImporte01";
            this.LineaEmpresaImporte01.Top = 0.01F;
            this.LineaEmpresaImporte01.Width = 0.7810011F;
            this.LineaEmpresaImporte01.X1 = 3.178999F;
            this.LineaEmpresaImporte01.X2 = 3.96F;
            this.LineaEmpresaImporte01.Y1 = 0.01F;
            this.LineaEmpresaImporte01.Y2 = 0.01F;
            // 
            // LineaEmpresaImporte02
            // 
            this.LineaEmpresaImporte02.Height = 0F;
            this.LineaEmpresaImporte02.Left = 4.189001F;
            this.LineaEmpresaImporte02.LineWeight = 1F;
            this.LineaEmpresaImporte02.Name = "LineaEmpresaImporte02";
            this.LineaEmpresaImporte02.Top = 0.01F;
            this.LineaEmpresaImporte02.Width = 0.7809987F;
            this.LineaEmpresaImporte02.X1 = 4.189001F;
            this.LineaEmpresaImporte02.X2 = 4.97F;
            this.LineaEmpresaImporte02.Y1 = 0.01F;
            this.LineaEmpresaImporte02.Y2 = 0.01F;
            // 
            // LineaEmpresaImporte04
            // 
            this.LineaEmpresaImporte04.Height = 0F;
            this.LineaEmpresaImporte04.Left = 6.209001F;
            this.LineaEmpresaImporte04.LineWeight = 1F;
            this.LineaEmpresaImporte04.Name = "LineaEmpresaImporte04";
            this.LineaEmpresaImporte04.Top = 0.01F;
            this.LineaEmpresaImporte04.Width = 0.7809987F;
            this.LineaEmpresaImporte04.X1 = 6.209001F;
            this.LineaEmpresaImporte04.X2 = 6.99F;
            this.LineaEmpresaImporte04.Y1 = 0.01F;
            this.LineaEmpresaImporte04.Y2 = 0.01F;
            // 
            // LineaEmpresaImporte03
            // 
            this.LineaEmpresaImporte03.Height = 0F;
            this.LineaEmpresaImporte03.Left = 5.199F;
            this.LineaEmpresaImporte03.LineWeight = 1F;
            this.LineaEmpresaImporte03.Name = "LineaEmpresaImporte03";
            this.LineaEmpresaImporte03.Top = 0.01F;
            this.LineaEmpresaImporte03.Width = 0.7810001F;
            this.LineaEmpresaImporte03.X1 = 5.199F;
            this.LineaEmpresaImporte03.X2 = 5.98F;
            this.LineaEmpresaImporte03.Y1 = 0.01F;
            this.LineaEmpresaImporte03.Y2 = 0.01F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox15,
                this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.15F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.01999998F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 6.970001F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.01999998F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 1.202F;
            this.txtSucursalId.Visible = false;
            this.txtSucursalId.Width = 5.001F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtSucursalImporte01,
                this.textBox21,
                this.txtSucursalImporte02,
                this.txtSucursalImporte03,
                this.txtSucursalImporte04,
                this.LineaSucursalImporte01,
                this.LineaSucursalImporte02,
                this.LineaSucursalImporte04,
                this.LineaSucursalImporte03});
            this.gfSucursal.Height = 0.25F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtSucursalImporte01
            // 
            this.txtSucursalImporte01.Height = 0.14F;
            this.txtSucursalImporte01.Left = 3F;
            this.txtSucursalImporte01.Name = "txtSucursalImporte01";
            this.txtSucursalImporte01.OutputFormat = resources.GetString("txtSucursalImporte01.OutputFormat");
            this.txtSucursalImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalImporte01.Text = null;
            this.txtSucursalImporte01.Top = 0.01F;
            this.txtSucursalImporte01.Width = 0.96F;
            // 
            // textBox21
            // 
            this.textBox21.CanGrow = false;
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "= \"Total \" + SucursalNombre + \":\"";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 0.02000022F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox21.Text = null;
            this.textBox21.Top = 0.01F;
            this.textBox21.Width = 2.919F;
            // 
            // txtSucursalImporte02
            // 
            this.txtSucursalImporte02.Height = 0.14F;
            this.txtSucursalImporte02.Left = 4.01F;
            this.txtSucursalImporte02.Name = "txtSucursalImporte02";
            this.txtSucursalImporte02.OutputFormat = resources.GetString("txtSucursalImporte02.OutputFormat");
            this.txtSucursalImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalImporte02.Text = null;
            this.txtSucursalImporte02.Top = 0.01F;
            this.txtSucursalImporte02.Width = 0.96F;
            // 
            // txtSucursalImporte03
            // 
            this.txtSucursalImporte03.Height = 0.14F;
            this.txtSucursalImporte03.Left = 5.020001F;
            this.txtSucursalImporte03.Name = "txtSucursalImporte03";
            this.txtSucursalImporte03.OutputFormat = resources.GetString("txtSucursalImporte03.OutputFormat");
            this.txtSucursalImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalImporte03.Text = null;
            this.txtSucursalImporte03.Top = 0.01F;
            this.txtSucursalImporte03.Width = 0.96F;
            // 
            // txtSucursalImporte04
            // 
            this.txtSucursalImporte04.Height = 0.14F;
            this.txtSucursalImporte04.Left = 6.030001F;
            this.txtSucursalImporte04.Name = "txtSucursalImporte04";
            this.txtSucursalImporte04.OutputFormat = resources.GetString("txtSucursalImporte04.OutputFormat");
            this.txtSucursalImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalImporte04.Text = null;
            this.txtSucursalImporte04.Top = 0.01F;
            this.txtSucursalImporte04.Width = 0.96F;
            // 
            // LineaSucursalImporte01
            // 
            this.LineaSucursalImporte01.Height = 0F;
            this.LineaSucursalImporte01.Left = 3.178999F;
            this.LineaSucursalImporte01.LineWeight = 1F;
            this.LineaSucursalImporte01.Name = "LineaSucursalImporte01";
            this.LineaSucursalImporte01.Top = 0.01F;
            this.LineaSucursalImporte01.Width = 0.7810011F;
            this.LineaSucursalImporte01.X1 = 3.178999F;
            this.LineaSucursalImporte01.X2 = 3.96F;
            this.LineaSucursalImporte01.Y1 = 0.01F;
            this.LineaSucursalImporte01.Y2 = 0.01F;
            // 
            // LineaSucursalImporte02
            // 
            this.LineaSucursalImporte02.Height = 0F;
            this.LineaSucursalImporte02.Left = 4.189001F;
            this.LineaSucursalImporte02.LineWeight = 1F;
            this.LineaSucursalImporte02.Name = "LineaSucursalImporte02";
            this.LineaSucursalImporte02.Top = 0.01F;
            this.LineaSucursalImporte02.Width = 0.7809987F;
            this.LineaSucursalImporte02.X1 = 4.189001F;
            this.LineaSucursalImporte02.X2 = 4.97F;
            this.LineaSucursalImporte02.Y1 = 0.01F;
            this.LineaSucursalImporte02.Y2 = 0.01F;
            // 
            // LineaSucursalImporte04
            // 
            this.LineaSucursalImporte04.Height = 0F;
            this.LineaSucursalImporte04.Left = 6.209001F;
            this.LineaSucursalImporte04.LineWeight = 1F;
            this.LineaSucursalImporte04.Name = "LineaSucursalImporte04";
            this.LineaSucursalImporte04.Top = 0.01F;
            this.LineaSucursalImporte04.Width = 0.7809987F;
            this.LineaSucursalImporte04.X1 = 6.209001F;
            this.LineaSucursalImporte04.X2 = 6.99F;
            this.LineaSucursalImporte04.Y1 = 0.01F;
            this.LineaSucursalImporte04.Y2 = 0.01F;
            // 
            // LineaSucursalImporte03
            // 
            this.LineaSucursalImporte03.Height = 0F;
            this.LineaSucursalImporte03.Left = 5.199F;
            this.LineaSucursalImporte03.LineWeight = 1F;
            this.LineaSucursalImporte03.Name = "LineaSucursalImporte03";
            this.LineaSucursalImporte03.Top = 0.01F;
            this.LineaSucursalImporte03.Width = 0.7810001F;
            this.LineaSucursalImporte03.X1 = 5.199F;
            this.LineaSucursalImporte03.X2 = 5.98F;
            this.LineaSucursalImporte03.Y1 = 0.01F;
            this.LineaSucursalImporte03.Y2 = 0.01F;
            // 
            // ghRubro
            // 
            this.ghRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox16,
                this.txtRubroId});
            this.ghRubro.DataField = "RubroId";
            this.ghRubro.Height = 0.15F;
            this.ghRubro.Name = "ghRubro";
            this.ghRubro.Format += new System.EventHandler(this.ghRubro_Format);
            // 
            // textBox16
            // 
            this.textBox16.DataField = "RubroNombre";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0.01999998F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 6.970001F;
            // 
            // txtRubroId
            // 
            this.txtRubroId.DataField = "RubroId";
            this.txtRubroId.Height = 0.14F;
            this.txtRubroId.Left = 0.02F;
            this.txtRubroId.Name = "txtRubroId";
            this.txtRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtRubroId.Text = null;
            this.txtRubroId.Top = 0.86F;
            this.txtRubroId.Visible = false;
            this.txtRubroId.Width = 5.001F;
            // 
            // gfRubro
            // 
            this.gfRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtRubroImporte01,
                this.textBox11,
                this.txtRubroImporte02,
                this.txtRubroImporte03,
                this.txtRubroImporte04,
                this.LineaRubroImporte01,
                this.LineaRubroImporte02,
                this.LineaRubroImporte04,
                this.LineaRubroImporte03,
                this.LineaRubroImporte11,
                this.LineaRubroImporte12,
                this.LineaRubroImporte13,
                this.LineaRubroImporte14});
            this.gfRubro.Height = 0.25F;
            this.gfRubro.Name = "gfRubro";
            this.gfRubro.Format += new System.EventHandler(this.gfRubro_Format);
            // 
            // txtRubroImporte01
            // 
            this.txtRubroImporte01.Height = 0.14F;
            this.txtRubroImporte01.Left = 3F;
            this.txtRubroImporte01.Name = "txtRubroImporte01";
            this.txtRubroImporte01.OutputFormat = resources.GetString("txtRubroImporte01.OutputFormat");
            this.txtRubroImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRubroImporte01.Text = null;
            this.txtRubroImporte01.Top = 0F;
            this.txtRubroImporte01.Width = 0.96F;
            // 
            // textBox11
            // 
            this.textBox11.CanGrow = false;
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "= \"Total \" + RubroNombre + \":\"";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.02000022F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 2.919F;
            // 
            // txtRubroImporte02
            // 
            this.txtRubroImporte02.Height = 0.14F;
            this.txtRubroImporte02.Left = 4.01F;
            this.txtRubroImporte02.Name = "txtRubroImporte02";
            this.txtRubroImporte02.OutputFormat = resources.GetString("txtRubroImporte02.OutputFormat");
            this.txtRubroImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRubroImporte02.Text = null;
            this.txtRubroImporte02.Top = 0F;
            this.txtRubroImporte02.Width = 0.96F;
            // 
            // txtRubroImporte03
            // 
            this.txtRubroImporte03.Height = 0.14F;
            this.txtRubroImporte03.Left = 5.020001F;
            this.txtRubroImporte03.Name = "txtRubroImporte03";
            this.txtRubroImporte03.OutputFormat = resources.GetString("txtRubroImporte03.OutputFormat");
            this.txtRubroImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRubroImporte03.Text = null;
            this.txtRubroImporte03.Top = 0F;
            this.txtRubroImporte03.Width = 0.96F;
            // 
            // txtRubroImporte04
            // 
            this.txtRubroImporte04.Height = 0.14F;
            this.txtRubroImporte04.Left = 6.030001F;
            this.txtRubroImporte04.Name = "txtRubroImporte04";
            this.txtRubroImporte04.OutputFormat = resources.GetString("txtRubroImporte04.OutputFormat");
            this.txtRubroImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRubroImporte04.Text = null;
            this.txtRubroImporte04.Top = 0F;
            this.txtRubroImporte04.Width = 0.96F;
            // 
            // LineaRubroImporte01
            // 
            this.LineaRubroImporte01.Height = 0F;
            this.LineaRubroImporte01.Left = 3.179F;
            this.LineaRubroImporte01.LineWeight = 1F;
            this.LineaRubroImporte01.Name = "LineaRubroImporte01";
            this.LineaRubroImporte01.Top = 0.14F;
            this.LineaRubroImporte01.Width = 0.7810001F;
            this.LineaRubroImporte01.X1 = 3.179F;
            this.LineaRubroImporte01.X2 = 3.96F;
            this.LineaRubroImporte01.Y1 = 0.14F;
            this.LineaRubroImporte01.Y2 = 0.14F;
            // 
            // LineaRubroImporte02
            // 
            this.LineaRubroImporte02.Height = 0F;
            this.LineaRubroImporte02.Left = 4.189001F;
            this.LineaRubroImporte02.LineWeight = 1F;
            this.LineaRubroImporte02.Name = "LineaRubroImporte02";
            this.LineaRubroImporte02.Top = 0.14F;
            this.LineaRubroImporte02.Width = 0.7810001F;
            this.LineaRubroImporte02.X1 = 4.189001F;
            this.LineaRubroImporte02.X2 = 4.970001F;
            this.LineaRubroImporte02.Y1 = 0.14F;
            this.LineaRubroImporte02.Y2 = 0.14F;
            // 
            // LineaRubroImporte04
            // 
            this.LineaRubroImporte04.Height = 0F;
            this.LineaRubroImporte04.Left = 6.209002F;
            this.LineaRubroImporte04.LineWeight = 1F;
            this.LineaRubroImporte04.Name = "LineaRubroImporte04";
            this.LineaRubroImporte04.Top = 0.14F;
            this.LineaRubroImporte04.Width = 0.7809992F;
            this.LineaRubroImporte04.X1 = 6.209002F;
            this.LineaRubroImporte04.X2 = 6.990001F;
            this.LineaRubroImporte04.Y1 = 0.14F;
            this.LineaRubroImporte04.Y2 = 0.14F;
            // 
            // LineaRubroImporte03
            // 
            this.LineaRubroImporte03.Height = 0F;
            this.LineaRubroImporte03.Left = 5.199001F;
            this.LineaRubroImporte03.LineWeight = 1F;
            this.LineaRubroImporte03.Name = "LineaRubroImporte03";
            this.LineaRubroImporte03.Top = 0.14F;
            this.LineaRubroImporte03.Width = 0.7810001F;
            this.LineaRubroImporte03.X1 = 5.199001F;
            this.LineaRubroImporte03.X2 = 5.980001F;
            this.LineaRubroImporte03.Y1 = 0.14F;
            this.LineaRubroImporte03.Y2 = 0.14F;
            // 
            // LineaRubroImporte11
            // 
            this.LineaRubroImporte11.Height = 0F;
            this.LineaRubroImporte11.Left = 3.178999F;
            this.LineaRubroImporte11.LineWeight = 1F;
            this.LineaRubroImporte11.Name = "LineaRubroImporte11";
            this.LineaRubroImporte11.Top = 0.16F;
            this.LineaRubroImporte11.Width = 0.7810001F;
            this.LineaRubroImporte11.X1 = 3.178999F;
            this.LineaRubroImporte11.X2 = 3.959999F;
            this.LineaRubroImporte11.Y1 = 0.16F;
            this.LineaRubroImporte11.Y2 = 0.16F;
            // 
            // LineaRubroImporte12
            // 
            this.LineaRubroImporte12.Height = 0F;
            this.LineaRubroImporte12.Left = 4.189001F;
            this.LineaRubroImporte12.LineWeight = 1F;
            this.LineaRubroImporte12.Name = "LineaRubroImporte12";
            this.LineaRubroImporte12.Top = 0.16F;
            this.LineaRubroImporte12.Width = 0.7810001F;
            this.LineaRubroImporte12.X1 = 4.189001F;
            this.LineaRubroImporte12.X2 = 4.970001F;
            this.LineaRubroImporte12.Y1 = 0.16F;
            this.LineaRubroImporte12.Y2 = 0.16F;
            // 
            // LineaRubroImporte13
            // 
            this.LineaRubroImporte13.Height = 0F;
            this.LineaRubroImporte13.Left = 5.199F;
            this.LineaRubroImporte13.LineWeight = 1F;
            this.LineaRubroImporte13.Name = "LineaRubroImporte13";
            this.LineaRubroImporte13.Top = 0.16F;
            this.LineaRubroImporte13.Width = 0.7810001F;
            this.LineaRubroImporte13.X1 = 5.199F;
            this.LineaRubroImporte13.X2 = 5.98F;
            this.LineaRubroImporte13.Y1 = 0.16F;
            this.LineaRubroImporte13.Y2 = 0.16F;
            // 
            // LineaRubroImporte14
            // 
            this.LineaRubroImporte14.Height = 0F;
            this.LineaRubroImporte14.Left = 6.209001F;
            this.LineaRubroImporte14.LineWeight = 1F;
            this.LineaRubroImporte14.Name = "LineaRubroImporte14";
            this.LineaRubroImporte14.Top = 0.16F;
            this.LineaRubroImporte14.Width = 0.7809978F;
            this.LineaRubroImporte14.X1 = 6.209001F;
            this.LineaRubroImporte14.X2 = 6.989999F;
            this.LineaRubroImporte14.Y1 = 0.16F;
            this.LineaRubroImporte14.Y2 = 0.16F;
            // 
            // ghSubRubro
            // 
            this.ghSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox17,
                this.txtSubRubroId});
            this.ghSubRubro.DataField = "SubRubroId";
            this.ghSubRubro.Height = 0.15F;
            this.ghSubRubro.Name = "ghSubRubro";
            this.ghSubRubro.Format += new System.EventHandler(this.ghSubRubro_Format);
            // 
            // textBox17
            // 
            this.textBox17.DataField = "SubRubroNombre";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 0.01999998F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 6.970001F;
            // 
            // txtSubRubroId
            // 
            this.txtSubRubroId.DataField = "SubRubroId";
            this.txtSubRubroId.Height = 0.14F;
            this.txtSubRubroId.Left = 0.01999998F;
            this.txtSubRubroId.Name = "txtSubRubroId";
            this.txtSubRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtSubRubroId.Text = null;
            this.txtSubRubroId.Top = 1.037F;
            this.txtSubRubroId.Visible = false;
            this.txtSubRubroId.Width = 5.001F;
            // 
            // gfSubRubro
            // 
            this.gfSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtSubRubroImporte01,
                this.textBox6,
                this.txtSubRubroImporte02,
                this.txtSubRubroImporte03,
                this.txtSubRubroImporte04,
                this.LineaSubRubroImporte01,
                this.LineaSubRubroImporte02,
                this.LineaSubRubroImporte04,
                this.LineaSubRubroImporte03});
            this.gfSubRubro.Height = 0.25F;
            this.gfSubRubro.Name = "gfSubRubro";
            this.gfSubRubro.Format += new System.EventHandler(this.gfSubRubro_Format);
            // 
            // txtSubRubroImporte01
            // 
            this.txtSubRubroImporte01.Height = 0.14F;
            this.txtSubRubroImporte01.Left = 3F;
            this.txtSubRubroImporte01.Name = "txtSubRubroImporte01";
            this.txtSubRubroImporte01.OutputFormat = resources.GetString("txtSubRubroImporte01.OutputFormat");
            this.txtSubRubroImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubRubroImporte01.Text = null;
            this.txtSubRubroImporte01.Top = 0F;
            this.txtSubRubroImporte01.Width = 0.96F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "= \"Total \" + SubRubroNombre + \":\"";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.02000022F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.919F;
            // 
            // txtSubRubroImporte02
            // 
            this.txtSubRubroImporte02.Height = 0.14F;
            this.txtSubRubroImporte02.Left = 4.01F;
            this.txtSubRubroImporte02.Name = "txtSubRubroImporte02";
            this.txtSubRubroImporte02.OutputFormat = resources.GetString("txtSubRubroImporte02.OutputFormat");
            this.txtSubRubroImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubRubroImporte02.Text = null;
            this.txtSubRubroImporte02.Top = 0F;
            this.txtSubRubroImporte02.Width = 0.96F;
            // 
            // txtSubRubroImporte03
            // 
            this.txtSubRubroImporte03.Height = 0.14F;
            this.txtSubRubroImporte03.Left = 5.020001F;
            this.txtSubRubroImporte03.Name = "txtSubRubroImporte03";
            this.txtSubRubroImporte03.OutputFormat = resources.GetString("txtSubRubroImporte03.OutputFormat");
            this.txtSubRubroImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubRubroImporte03.Text = null;
            this.txtSubRubroImporte03.Top = 0F;
            this.txtSubRubroImporte03.Width = 0.96F;
            // 
            // txtSubRubroImporte04
            // 
            this.txtSubRubroImporte04.Height = 0.14F;
            this.txtSubRubroImporte04.Left = 6.030001F;
            this.txtSubRubroImporte04.Name = "txtSubRubroImporte04";
            this.txtSubRubroImporte04.OutputFormat = resources.GetString("txtSubRubroImporte04.OutputFormat");
            this.txtSubRubroImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubRubroImporte04.Text = null;
            this.txtSubRubroImporte04.Top = 0F;
            this.txtSubRubroImporte04.Width = 0.96F;
            // 
            // LineaSubRubroImporte01
            // 
            this.LineaSubRubroImporte01.Height = 0F;
            this.LineaSubRubroImporte01.Left = 3.178999F;
            this.LineaSubRubroImporte01.LineWeight = 1F;
            this.LineaSubRubroImporte01.Name = "LineaSubRubroImporte01";
            this.LineaSubRubroImporte01.Top = 0F;
            this.LineaSubRubroImporte01.Width = 0.7810011F;
            this.LineaSubRubroImporte01.X1 = 3.178999F;
            this.LineaSubRubroImporte01.X2 = 3.96F;
            this.LineaSubRubroImporte01.Y1 = 0F;
            this.LineaSubRubroImporte01.Y2 = 0F;
            // 
            // LineaSubRubroImporte02
            // 
            this.LineaSubRubroImporte02.Height = 0F;
            this.LineaSubRubroImporte02.Left = 4.189001F;
            this.LineaSubRubroImporte02.LineWeight = 1F;
            this.LineaSubRubroImporte02.Name = "LineaSubRubroImporte02";
            this.LineaSubRubroImporte02.Top = 0F;
            this.LineaSubRubroImporte02.Width = 0.7809987F;
            this.LineaSubRubroImporte02.X1 = 4.189001F;
            this.LineaSubRubroImporte02.X2 = 4.97F;
            this.LineaSubRubroImporte02.Y1 = 0F;
            this.LineaSubRubroImporte02.Y2 = 0F;
            // 
            // LineaSubRubroImporte04
            // 
            this.LineaSubRubroImporte04.Height = 0F;
            this.LineaSubRubroImporte04.Left = 6.209001F;
            this.LineaSubRubroImporte04.LineWeight = 1F;
            this.LineaSubRubroImporte04.Name = "LineaSubRubroImporte04";
            this.LineaSubRubroImporte04.Top = 0F;
            this.LineaSubRubroImporte04.Width = 0.7809987F;
            this.LineaSubRubroImporte04.X1 = 6.209001F;
            this.LineaSubRubroImporte04.X2 = 6.99F;
            this.LineaSubRubroImporte04.Y1 = 0F;
            this.LineaSubRubroImporte04.Y2 = 0F;
            // 
            // LineaSubRubroImporte03
            // 
            this.LineaSubRubroImporte03.Height = 0F;
            this.LineaSubRubroImporte03.Left = 5.199F;
            this.LineaSubRubroImporte03.LineWeight = 1F;
            this.LineaSubRubroImporte03.Name = "LineaSubRubroImporte03";
            this.LineaSubRubroImporte03.Top = 0F;
            this.LineaSubRubroImporte03.Width = 0.7810001F;
            this.LineaSubRubroImporte03.X1 = 5.199F;
            this.LineaSubRubroImporte03.X2 = 5.98F;
            this.LineaSubRubroImporte03.Y1 = 0F;
            this.LineaSubRubroImporte03.Y2 = 0F;
            // 
            // ghSubSubRubro
            // 
            this.ghSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox18,
                this.txtSubSubRubroId});
            this.ghSubSubRubro.DataField = "SubSubRubroId";
            this.ghSubSubRubro.Height = 0.15F;
            this.ghSubSubRubro.Name = "ghSubSubRubro";
            this.ghSubSubRubro.Format += new System.EventHandler(this.ghSubSubRubro_Format);
            // 
            // textBox18
            // 
            this.textBox18.DataField = "SubSubRubroNombre";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.01999998F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 6.970001F;
            // 
            // txtSubSubRubroId
            // 
            this.txtSubSubRubroId.DataField = "SubSubRubroId";
            this.txtSubSubRubroId.Height = 0.14F;
            this.txtSubSubRubroId.Left = 0.01999998F;
            this.txtSubSubRubroId.Name = "txtSubSubRubroId";
            this.txtSubSubRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtSubSubRubroId.Text = null;
            this.txtSubSubRubroId.Top = 1.088F;
            this.txtSubSubRubroId.Visible = false;
            this.txtSubSubRubroId.Width = 5.001F;
            // 
            // gfSubSubRubro
            // 
            this.gfSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox1,
                this.txtSubSubRubroImporte01,
                this.txtSubSubRubroImporte02,
                this.txtSubSubRubroImporte03,
                this.txtSubSubRubroImporte04,
                this.LineaSubSubRubroImporte01,
                this.LineaSubSubRubroImporte02,
                this.LineaSubSubRubroImporte04,
                this.LineaSubSubRubroImporte03});
            this.gfSubSubRubro.Height = 0.25F;
            this.gfSubSubRubro.Name = "gfSubSubRubro";
            this.gfSubSubRubro.Format += new System.EventHandler(this.gfSubSubRubro_Format);
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "= \"Total \" + SubSubRubroNombre + \":\"";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.01F;
            this.textBox1.Width = 2.919F;
            // 
            // txtSubSubRubroImporte01
            // 
            this.txtSubSubRubroImporte01.Height = 0.14F;
            this.txtSubSubRubroImporte01.Left = 3F;
            this.txtSubSubRubroImporte01.Name = "txtSubSubRubroImporte01";
            this.txtSubSubRubroImporte01.OutputFormat = resources.GetString("txtSubSubRubroImporte01.OutputFormat");
            this.txtSubSubRubroImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubSubRubroImporte01.Text = null;
            this.txtSubSubRubroImporte01.Top = 0.01F;
            this.txtSubSubRubroImporte01.Width = 0.96F;
            // 
            // txtSubSubRubroImporte02
            // 
            this.txtSubSubRubroImporte02.Height = 0.14F;
            this.txtSubSubRubroImporte02.Left = 4.01F;
            this.txtSubSubRubroImporte02.Name = "txtSubSubRubroImporte02";
            this.txtSubSubRubroImporte02.OutputFormat = resources.GetString("txtSubSubRubroImporte02.OutputFormat");
            this.txtSubSubRubroImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubSubRubroImporte02.Text = null;
            this.txtSubSubRubroImporte02.Top = 0.01F;
            this.txtSubSubRubroImporte02.Width = 0.96F;
            // 
            // txtSubSubRubroImporte03
            // 
            this.txtSubSubRubroImporte03.Height = 0.14F;
            this.txtSubSubRubroImporte03.Left = 5.02F;
            this.txtSubSubRubroImporte03.Name = "txtSubSubRubroImporte03";
            this.txtSubSubRubroImporte03.OutputFormat = resources.GetString("txtSubSubRubroImporte03.OutputFormat");
            this.txtSubSubRubroImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubSubRubroImporte03.Text = null;
            this.txtSubSubRubroImporte03.Top = 0.01F;
            this.txtSubSubRubroImporte03.Width = 0.96F;
            // 
            // txtSubSubRubroImporte04
            // 
            this.txtSubSubRubroImporte04.Height = 0.14F;
            this.txtSubSubRubroImporte04.Left = 6.030001F;
            this.txtSubSubRubroImporte04.Name = "txtSubSubRubroImporte04";
            this.txtSubSubRubroImporte04.OutputFormat = resources.GetString("txtSubSubRubroImporte04.OutputFormat");
            this.txtSubSubRubroImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSubSubRubroImporte04.Text = null;
            this.txtSubSubRubroImporte04.Top = 0.01F;
            this.txtSubSubRubroImporte04.Width = 0.96F;
            // 
            // LineaSubSubRubroImporte01
            // 
            this.LineaSubSubRubroImporte01.Height = 0F;
            this.LineaSubSubRubroImporte01.Left = 3.178999F;
            this.LineaSubSubRubroImporte01.LineWeight = 1F;
            this.LineaSubSubRubroImporte01.Name = "LineaSubSubRubroImporte01";
            this.LineaSubSubRubroImporte01.Top = 0.01F;
            this.LineaSubSubRubroImporte01.Width = 0.7810001F;
            this.LineaSubSubRubroImporte01.X1 = 3.178999F;
            this.LineaSubSubRubroImporte01.X2 = 3.959999F;
            this.LineaSubSubRubroImporte01.Y1 = 0.01F;
            this.LineaSubSubRubroImporte01.Y2 = 0.01F;
            // 
            // LineaSubSubRubroImporte02
            // 
            this.LineaSubSubRubroImporte02.Height = 0F;
            this.LineaSubSubRubroImporte02.Left = 4.189F;
            this.LineaSubSubRubroImporte02.LineWeight = 1F;
            this.LineaSubSubRubroImporte02.Name = "LineaSubSubRubroImporte02";
            this.LineaSubSubRubroImporte02.Top = 0.01F;
            this.LineaSubSubRubroImporte02.Width = 0.7809997F;
            this.LineaSubSubRubroImporte02.X1 = 4.189F;
            this.LineaSubSubRubroImporte02.X2 = 4.97F;
            this.LineaSubSubRubroImporte02.Y1 = 0.01F;
            this.LineaSubSubRubroImporte02.Y2 = 0.01F;
            // 
            // LineaSubSubRubroImporte04
            // 
            this.LineaSubSubRubroImporte04.Height = 0F;
            this.LineaSubSubRubroImporte04.Left = 6.209001F;
            this.LineaSubSubRubroImporte04.LineWeight = 1F;
            this.LineaSubSubRubroImporte04.Name = "LineaSubSubRubroImporte04";
            this.LineaSubSubRubroImporte04.Top = 0.01F;
            this.LineaSubSubRubroImporte04.Width = 0.7809987F;
            this.LineaSubSubRubroImporte04.X1 = 6.209001F;
            this.LineaSubSubRubroImporte04.X2 = 6.99F;
            this.LineaSubSubRubroImporte04.Y1 = 0.01F;
            this.LineaSubSubRubroImporte04.Y2 = 0.01F;
            // 
            // LineaSubSubRubroImporte03
            // 
            this.LineaSubSubRubroImporte03.Height = 0F;
            this.LineaSubSubRubroImporte03.Left = 5.199F;
            this.LineaSubSubRubroImporte03.LineWeight = 1F;
            this.LineaSubSubRubroImporte03.Name = "LineaSubSubRubroImporte03";
            this.LineaSubSubRubroImporte03.Top = 0.01F;
            this.LineaSubSubRubroImporte03.Width = 0.7810001F;
            this.LineaSubSubRubroImporte03.X1 = 5.199F;
            this.LineaSubSubRubroImporte03.X2 = 5.98F;
            this.LineaSubSubRubroImporte03.Y1 = 0.01F;
            this.LineaSubSubRubroImporte03.Y2 = 0.01F;
            // 
            // txtCuentaContableNaturaleza
            // 
            this.txtCuentaContableNaturaleza.CanGrow = false;
            this.txtCuentaContableNaturaleza.CanShrink = true;
            this.txtCuentaContableNaturaleza.DataField = "CuentaContableNaturaleza";
            this.txtCuentaContableNaturaleza.Height = 0.14F;
            this.txtCuentaContableNaturaleza.Left = 0.02F;
            this.txtCuentaContableNaturaleza.Name = "txtCuentaContableNaturaleza";
            this.txtCuentaContableNaturaleza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableNaturaleza.Text = null;
            this.txtCuentaContableNaturaleza.Top = 1.4775F;
            this.txtCuentaContableNaturaleza.Visible = false;
            this.txtCuentaContableNaturaleza.Width = 2.919F;
            // 
            // rptBalanceComparativo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghRubro);
            this.Sections.Add(this.ghSubRubro);
            this.Sections.Add(this.ghSubSubRubro);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSubSubRubro);
            this.Sections.Add(this.gfSubRubro);
            this.Sections.Add(this.gfRubro);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNaturaleza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
