namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalance.
    /// </summary>
    partial class rptBalance
    {
        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.GroupHeader ghAPC;
        private DataDynamics.ActiveReports.GroupFooter gfAPC;
        private DataDynamics.ActiveReports.SubReport subActivo;
        private DataDynamics.ActiveReports.SubReport subPasivo;
        private DataDynamics.ActiveReports.TextBox txtTotalPasivoCapital;
        private DataDynamics.ActiveReports.TextBox txtTotalActivo;
        private DataDynamics.ActiveReports.TextBox txtTituloTotalActivo;
        private DataDynamics.ActiveReports.TextBox txtTituloTotalPasivoCapital;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtTituloActivo;
        private DataDynamics.ActiveReports.TextBox txtTituloPasivoCapital;
        private DataDynamics.ActiveReports.GroupHeader ghCuentasOrden;
        private DataDynamics.ActiveReports.GroupFooter gfCuentasOrden;
        private DataDynamics.ActiveReports.SubReport subCOAcreedoras;
        private DataDynamics.ActiveReports.SubReport subCODeudoras;
        private DataDynamics.ActiveReports.RichTextBox rbPiePagina;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        #endregion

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBalance));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
			this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.rbPiePagina = new DataDynamics.ActiveReports.RichTextBox();
			this.ghAPC = new DataDynamics.ActiveReports.GroupHeader();
			this.txtTituloActivo = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloPasivoCapital = new DataDynamics.ActiveReports.TextBox();
			this.subActivo = new DataDynamics.ActiveReports.SubReport();
			this.subPasivo = new DataDynamics.ActiveReports.SubReport();
			this.txtTituloTotalActivo = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActivo = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloTotalPasivoCapital = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPasivoCapital = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.line9 = new DataDynamics.ActiveReports.Line();
			this.line10 = new DataDynamics.ActiveReports.Line();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.line13 = new DataDynamics.ActiveReports.Line();
			this.line14 = new DataDynamics.ActiveReports.Line();
			this.gfAPC = new DataDynamics.ActiveReports.GroupFooter();
			this.ghCuentasOrden = new DataDynamics.ActiveReports.GroupHeader();
			this.subCOAcreedoras = new DataDynamics.ActiveReports.SubReport();
			this.subCODeudoras = new DataDynamics.ActiveReports.SubReport();
			this.gfCuentasOrden = new DataDynamics.ActiveReports.GroupFooter();
			this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
			this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line4 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloActivo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloPasivoCapital)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloTotalActivo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActivo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloTotalPasivoCapital)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPasivoCapital)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// ghEmpresa
			// 
			this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaNombre,
            this.textBox2,
            this.txtEmpresaId});
			this.ghEmpresa.DataField = "EmpresaId";
			this.ghEmpresa.Height = 0.18F;
			this.ghEmpresa.Name = "ghEmpresa";
			this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.DataField = "EmpresaNombre";
			this.txtEmpresaNombre.Height = 0.15F;
			this.txtEmpresaNombre.Left = 0.3F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
			this.txtEmpresaNombre.Text = "EMPRESA DEMOSTRACION";
			this.txtEmpresaNombre.Top = 0F;
			this.txtEmpresaNombre.Width = 7.72F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "EmpresaClave";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 0.02000001F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
			this.textBox2.Text = "999";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.26F;
			// 
			// txtEmpresaId
			// 
			this.txtEmpresaId.DataField = "EmpresaId";
			this.txtEmpresaId.Height = 0.14F;
			this.txtEmpresaId.Left = 0.247F;
			this.txtEmpresaId.Name = "txtEmpresaId";
			this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none";
			this.txtEmpresaId.Text = null;
			this.txtEmpresaId.Top = 0.8380001F;
			this.txtEmpresaId.Visible = false;
			this.txtEmpresaId.Width = 1.29F;
			// 
			// gfEmpresa
			// 
			this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.rbPiePagina});
			this.gfEmpresa.Height = 0.229F;
			this.gfEmpresa.Name = "gfEmpresa";
			this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
			// 
			// rbPiePagina
			// 
			this.rbPiePagina.AutoReplaceFields = true;
			this.rbPiePagina.Font = new System.Drawing.Font("Arial", 10F);
			this.rbPiePagina.Height = 0.229F;
			this.rbPiePagina.Left = 0.02F;
			this.rbPiePagina.Name = "rbPiePagina";
			this.rbPiePagina.RTF = resources.GetString("rbPiePagina.RTF");
			this.rbPiePagina.Top = 0F;
			this.rbPiePagina.Width = 8F;
			// 
			// ghAPC
			// 
			this.ghAPC.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTituloActivo,
            this.txtTituloPasivoCapital,
            this.subActivo,
            this.subPasivo,
            this.txtTituloTotalActivo,
            this.txtTotalActivo,
            this.txtTituloTotalPasivoCapital,
            this.txtTotalPasivoCapital,
            this.textBox10,
            this.line9,
            this.line10,
            this.textBox12,
            this.textBox14,
            this.line13,
            this.line14,
            this.line1,
            this.line2,
            this.line3,
            this.line4});
			this.ghAPC.Height = 1.112944F;
			this.ghAPC.Name = "ghAPC";
			this.ghAPC.Format += new System.EventHandler(this.ghAPC_Format);
			// 
			// txtTituloActivo
			// 
			this.txtTituloActivo.Height = 0.15F;
			this.txtTituloActivo.Left = 0F;
			this.txtTituloActivo.Name = "txtTituloActivo";
			this.txtTituloActivo.Style = "font-size: 10pt";
			this.txtTituloActivo.Text = "A C T IV O";
			this.txtTituloActivo.Top = 0.2F;
			this.txtTituloActivo.Width = 4.5F;
			// 
			// txtTituloPasivoCapital
			// 
			this.txtTituloPasivoCapital.Height = 0.15F;
			this.txtTituloPasivoCapital.Left = 4.56F;
			this.txtTituloPasivoCapital.Name = "txtTituloPasivoCapital";
			this.txtTituloPasivoCapital.Style = "font-size: 10pt";
			this.txtTituloPasivoCapital.Text = "PASIVO Y CAPITAL";
			this.txtTituloPasivoCapital.Top = 0.2F;
			this.txtTituloPasivoCapital.Width = 3.781F;
			// 
			// subActivo
			// 
			this.subActivo.CloseBorder = false;
			this.subActivo.Height = 0.406F;
			this.subActivo.Left = 0F;
			this.subActivo.Name = "subActivo";
			this.subActivo.Report = null;
			this.subActivo.ReportName = "subActivo";
			this.subActivo.Top = 0.47F;
			this.subActivo.Width = 4.5F;
			// 
			// subPasivo
			// 
			this.subPasivo.CloseBorder = false;
			this.subPasivo.Height = 0.406F;
			this.subPasivo.Left = 4.56F;
			this.subPasivo.Name = "subPasivo";
			this.subPasivo.Report = null;
			this.subPasivo.ReportName = "subPasivoCapital";
			this.subPasivo.Top = 0.47F;
			this.subPasivo.Width = 4.5F;
			// 
			// txtTituloTotalActivo
			// 
			this.txtTituloTotalActivo.CanGrow = false;
			this.txtTituloTotalActivo.CanShrink = true;
			this.txtTituloTotalActivo.Height = 0.16F;
			this.txtTituloTotalActivo.Left = 0.01999952F;
			this.txtTituloTotalActivo.Name = "txtTituloTotalActivo";
			this.txtTituloTotalActivo.Style = "font-size: 10pt; text-align: right";
			this.txtTituloTotalActivo.Text = "Total A C T I V O:";
			this.txtTituloTotalActivo.Top = 0.9260001F;
			this.txtTituloTotalActivo.Width = 2.900001F;
			// 
			// txtTotalActivo
			// 
			this.txtTotalActivo.DataField = "Importe";
			this.txtTotalActivo.Height = 0.15F;
			this.txtTotalActivo.Left = 3.013F;
			this.txtTotalActivo.Name = "txtTotalActivo";
			this.txtTotalActivo.OutputFormat = resources.GetString("txtTotalActivo.OutputFormat");
			this.txtTotalActivo.Style = "font-size: 10pt; text-align: right";
			this.txtTotalActivo.Text = "0.00";
			this.txtTotalActivo.Top = 0.9260001F;
			this.txtTotalActivo.Width = 1.074F;
			// 
			// txtTituloTotalPasivoCapital
			// 
			this.txtTituloTotalPasivoCapital.CanGrow = false;
			this.txtTituloTotalPasivoCapital.CanShrink = true;
			this.txtTituloTotalPasivoCapital.DataField = "= \"Total \" + RubroNombre + \": \"";
			this.txtTituloTotalPasivoCapital.Height = 0.16F;
			this.txtTituloTotalPasivoCapital.Left = 4.56F;
			this.txtTituloTotalPasivoCapital.Name = "txtTituloTotalPasivoCapital";
			this.txtTituloTotalPasivoCapital.Style = "font-size: 10pt; text-align: right";
			this.txtTituloTotalPasivoCapital.Text = "Total PASIVO Y CAPITAL:";
			this.txtTituloTotalPasivoCapital.Top = 0.9260001F;
			this.txtTituloTotalPasivoCapital.Width = 2.9F;
			// 
			// txtTotalPasivoCapital
			// 
			this.txtTotalPasivoCapital.Height = 0.15F;
			this.txtTotalPasivoCapital.Left = 7.553001F;
			this.txtTotalPasivoCapital.Name = "txtTotalPasivoCapital";
			this.txtTotalPasivoCapital.OutputFormat = resources.GetString("txtTotalPasivoCapital.OutputFormat");
			this.txtTotalPasivoCapital.Style = "font-size: 10pt; text-align: right";
			this.txtTotalPasivoCapital.Text = "0.00";
			this.txtTotalPasivoCapital.Top = 0.9260001F;
			this.txtTotalPasivoCapital.Width = 1.074F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 8.960001F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "color: White; font-size: 8pt; text-align: left";
			this.textBox10.Text = "r";
			this.textBox10.Top = 0.9260001F;
			this.textBox10.Width = 0.08400014F;
			// 
			// line9
			// 
			this.line9.Height = 0F;
			this.line9.Left = 3.013F;
			this.line9.LineWeight = 1F;
			this.line9.Name = "line9";
			this.line9.Top = 1.086F;
			this.line9.Width = 1.073999F;
			this.line9.X1 = 3.013F;
			this.line9.X2 = 4.086999F;
			this.line9.Y1 = 1.086F;
			this.line9.Y2 = 1.086F;
			// 
			// line10
			// 
			this.line10.Height = 0F;
			this.line10.Left = 3.013F;
			this.line10.LineWeight = 1F;
			this.line10.Name = "line10";
			this.line10.Top = 1.106F;
			this.line10.Width = 1.073999F;
			this.line10.X1 = 3.013F;
			this.line10.X2 = 4.086999F;
			this.line10.Y1 = 1.106F;
			this.line10.Y2 = 1.106F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.15F;
			this.textBox12.Left = 4.127F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-size: 6.5pt; text-align: right; text-decoration: none";
			this.textBox12.Text = "100%";
			this.textBox12.Top = 0.9260001F;
			this.textBox12.Width = 0.273F;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.15F;
			this.textBox14.Left = 8.667002F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-size: 6.5pt; text-align: right; text-decoration: none";
			this.textBox14.Text = "100%";
			this.textBox14.Top = 0.9260001F;
			this.textBox14.Width = 0.273F;
			// 
			// line13
			// 
			this.line13.Height = 0F;
			this.line13.Left = 4.127F;
			this.line13.LineWeight = 1F;
			this.line13.Name = "line13";
			this.line13.Top = 1.086F;
			this.line13.Width = 0.2730002F;
			this.line13.X1 = 4.127F;
			this.line13.X2 = 4.4F;
			this.line13.Y1 = 1.086F;
			this.line13.Y2 = 1.086F;
			// 
			// line14
			// 
			this.line14.Height = 0F;
			this.line14.Left = 4.127F;
			this.line14.LineWeight = 1F;
			this.line14.Name = "line14";
			this.line14.Top = 1.106F;
			this.line14.Width = 0.2730002F;
			this.line14.X1 = 4.127F;
			this.line14.X2 = 4.4F;
			this.line14.Y1 = 1.106F;
			this.line14.Y2 = 1.106F;
			// 
			// gfAPC
			// 
			this.gfAPC.Height = 0F;
			this.gfAPC.Name = "gfAPC";
			// 
			// ghCuentasOrden
			// 
			this.ghCuentasOrden.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subCOAcreedoras,
            this.subCODeudoras});
			this.ghCuentasOrden.Height = 0.806F;
			this.ghCuentasOrden.Name = "ghCuentasOrden";
			// 
			// subCOAcreedoras
			// 
			this.subCOAcreedoras.CloseBorder = false;
			this.subCOAcreedoras.Height = 0.406F;
			this.subCOAcreedoras.Left = 4.52F;
			this.subCOAcreedoras.Name = "subCOAcreedoras";
			this.subCOAcreedoras.Report = null;
			this.subCOAcreedoras.ReportName = "subCOAcreedoras";
			this.subCOAcreedoras.Top = 0.4F;
			this.subCOAcreedoras.Width = 4.5F;
			// 
			// subCODeudoras
			// 
			this.subCODeudoras.CloseBorder = false;
			this.subCODeudoras.Height = 0.406F;
			this.subCODeudoras.Left = 0F;
			this.subCODeudoras.Name = "subCODeudoras";
			this.subCODeudoras.Report = null;
			this.subCODeudoras.ReportName = "subCODeudoras";
			this.subCODeudoras.Top = 0.4F;
			this.subCODeudoras.Width = 4.5F;
			// 
			// gfCuentasOrden
			// 
			this.gfCuentasOrden.Height = 0F;
			this.gfCuentasOrden.Name = "gfCuentasOrden";
			// 
			// ghSucursal
			// 
			this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.txtSucursalId});
			this.ghSucursal.DataField = "SucursalId";
			this.ghSucursal.Height = 0.18F;
			this.ghSucursal.Name = "ghSucursal";
			this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
			// 
			// textBox1
			// 
			this.textBox1.DataField = "SucursalNombre";
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 0.58F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
			this.textBox1.Text = "SUCURSAL DEMOSTRACION";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 7.440001F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "EmpresaClave";
			this.textBox3.Height = 0.15F;
			this.textBox3.Left = 0.02000003F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
			this.textBox3.Text = "999";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.26F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "SucursalClave";
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 0.3F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
			this.textBox4.Text = "999";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.26F;
			// 
			// txtSucursalId
			// 
			this.txtSucursalId.DataField = "SucursalId";
			this.txtSucursalId.Height = 0.14F;
			this.txtSucursalId.Left = 0.267F;
			this.txtSucursalId.Name = "txtSucursalId";
			this.txtSucursalId.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
			this.txtSucursalId.Text = null;
			this.txtSucursalId.Top = 0.7130001F;
			this.txtSucursalId.Visible = false;
			this.txtSucursalId.Width = 1.27F;
			// 
			// gfSucursal
			// 
			this.gfSucursal.Height = 0F;
			this.gfSucursal.Name = "gfSucursal";
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 7.553001F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 1.086F;
			this.line1.Width = 1.073998F;
			this.line1.X1 = 7.553001F;
			this.line1.X2 = 8.626999F;
			this.line1.Y1 = 1.086F;
			this.line1.Y2 = 1.086F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 7.553001F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 1.106F;
			this.line2.Width = 1.073998F;
			this.line2.X1 = 7.553001F;
			this.line2.X2 = 8.626999F;
			this.line2.Y1 = 1.106F;
			this.line2.Y2 = 1.106F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 8.667001F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 1.086F;
			this.line3.Width = 0.2729998F;
			this.line3.X1 = 8.667001F;
			this.line3.X2 = 8.940001F;
			this.line3.Y1 = 1.086F;
			this.line3.Y2 = 1.086F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 8.667001F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 1.106F;
			this.line4.Width = 0.2729998F;
			this.line4.X1 = 8.667001F;
			this.line4.X2 = 8.940001F;
			this.line4.Y1 = 1.106F;
			this.line4.Y2 = 1.106F;
			// 
			// rptBalance
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 9.14F;
			this.Sections.Add(this.ghEmpresa);
			this.Sections.Add(this.ghSucursal);
			this.Sections.Add(this.ghAPC);
			this.Sections.Add(this.ghCuentasOrden);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.gfCuentasOrden);
			this.Sections.Add(this.gfAPC);
			this.Sections.Add(this.gfSucursal);
			this.Sections.Add(this.gfEmpresa);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; fon" +
            "t-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloActivo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloPasivoCapital)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloTotalActivo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActivo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloTotalPasivoCapital)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPasivoCapital)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
