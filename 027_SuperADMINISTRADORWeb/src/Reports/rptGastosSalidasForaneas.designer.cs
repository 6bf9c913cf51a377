namespace SuperADMINISTRADOR.Web.Reports {
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    /// <summary>
    /// Summary description for rptGastosSalidasForaneas.
    /// </summary>
    public partial class rptGastosSalidasForaneas : DataDynamics.ActiveReports.ActiveReport {
        private void InitializeComponent() {
            global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(rptGastosSalidasForaneas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtHeaderFolioSalida = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEntrada = new DataDynamics.ActiveReports.GroupHeader();
            this.gfEntrada = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txtSalidaFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtSalidaFecha = new DataDynamics.ActiveReports.TextBox();
            this.txtChoferClave = new DataDynamics.ActiveReports.TextBox();
            this.txtChoferNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtDestinoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEntradaFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtEntradaFecha = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtPresupuesto = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGastos = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtDiferencia = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidaFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidaFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntradaFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntradaFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox20,
            this.textBox23});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderFolioSalida,
            this.textBox1,
            this.textBox6,
            this.textBox2,
            this.textBox3,
            this.textBox5,
            this.textBox7,
            this.textBox8,
            this.textBox17,
            this.textBox18});
            this.ghTitulos.Height = 0.3F;
            this.ghTitulos.Name = "ghTitulos";
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.txtEmpresaNombre,
            this.textBox30});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.2F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox9,
            this.textBox10,
            this.line3});
            this.reportFooter1.Height = 0.2F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // txtHeaderFolioSalida
            // 
            this.txtHeaderFolioSalida.Height = 0.14F;
            this.txtHeaderFolioSalida.Left = 0.02F;
            this.txtHeaderFolioSalida.Name = "txtHeaderFolioSalida";
            this.txtHeaderFolioSalida.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtHeaderFolioSalida.Text = "Fol. Salida";
            this.txtHeaderFolioSalida.Top = 0F;
            this.txtHeaderFolioSalida.Width = 0.613F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.6530001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox1.Text = "Salida";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.9780002F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 3.282F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox6.Text = "Chofer";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.5710001F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 3.873F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox2.Text = "Nombre";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 2.446F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 6.357F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox3.Text = "Destino";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.998F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 1.651F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox5.Text = "Fol. Entrada";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.6130002F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 2.284F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox7.Text = "Entrada";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.978F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 8.375F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox8.Text = "r";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.08099914F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox26,
            this.textBox25,
            this.textBox16});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.2F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // ghEntrada
            // 
            this.ghEntrada.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSalidaFolio,
            this.txtSalidaFecha,
            this.txtChoferClave,
            this.txtChoferNombre,
            this.txtDestinoNombre,
            this.txtEntradaFolio,
            this.txtEntradaFecha,
            this.textBox15,
            this.line1});
            this.ghEntrada.DataField = "EntradaId";
            this.ghEntrada.Height = 0.15F;
            this.ghEntrada.Name = "ghEntrada";
            // 
            // gfEntrada
            // 
            this.gfEntrada.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox21,
            this.txtPresupuesto,
            this.textBox27,
            this.txtTotalGastos,
            this.textBox29,
            this.txtDiferencia,
            this.textBox31,
            this.textBox32,
            this.line2});
            this.gfEntrada.Height = 0.8F;
            this.gfEntrada.Name = "gfEntrada";
            this.gfEntrada.Format += new System.EventHandler(this.gfEntrada_Format);
            // 
            // textBox22
            // 
            this.textBox22.DataField = "EmpresaClave";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 0.02000007F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.248F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.288F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.273F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.581F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox30.Text = "A";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.1140001F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "EmpresaClave";
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 0.01999998F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.248F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "SucursalClave";
            this.textBox26.Height = 0.15F;
            this.textBox26.Left = 0.288F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.248F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "SucursalNombre";
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 0.5560001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 7.005F;
            // 
            // txtSalidaFolio
            // 
            this.txtSalidaFolio.DataField = "SalidaFolio";
            this.txtSalidaFolio.Height = 0.14F;
            this.txtSalidaFolio.Left = 0.01999992F;
            this.txtSalidaFolio.Name = "txtSalidaFolio";
            this.txtSalidaFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtSalidaFolio.Top = 0F;
            this.txtSalidaFolio.Width = 0.613F;
            // 
            // txtSalidaFecha
            // 
            this.txtSalidaFecha.DataField = "SalidaFecha";
            this.txtSalidaFecha.Height = 0.14F;
            this.txtSalidaFecha.Left = 0.6530001F;
            this.txtSalidaFecha.Name = "txtSalidaFecha";
            this.txtSalidaFecha.OutputFormat = resources.GetString("txtSalidaFecha.OutputFormat");
            this.txtSalidaFecha.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtSalidaFecha.Top = 0F;
            this.txtSalidaFecha.Width = 0.978F;
            // 
            // txtChoferClave
            // 
            this.txtChoferClave.DataField = "ChoferClave";
            this.txtChoferClave.Height = 0.14F;
            this.txtChoferClave.Left = 3.282F;
            this.txtChoferClave.Name = "txtChoferClave";
            this.txtChoferClave.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtChoferClave.Top = 0F;
            this.txtChoferClave.Width = 0.5710001F;
            // 
            // txtChoferNombre
            // 
            this.txtChoferNombre.DataField = "ChoferNombre";
            this.txtChoferNombre.Height = 0.14F;
            this.txtChoferNombre.Left = 3.873F;
            this.txtChoferNombre.Name = "txtChoferNombre";
            this.txtChoferNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtChoferNombre.Top = 0F;
            this.txtChoferNombre.Width = 2.446F;
            // 
            // txtDestinoNombre
            // 
            this.txtDestinoNombre.DataField = "DestinoNombre";
            this.txtDestinoNombre.Height = 0.14F;
            this.txtDestinoNombre.Left = 6.357F;
            this.txtDestinoNombre.Name = "txtDestinoNombre";
            this.txtDestinoNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtDestinoNombre.Top = 0F;
            this.txtDestinoNombre.Width = 1.998F;
            // 
            // txtEntradaFolio
            // 
            this.txtEntradaFolio.DataField = "EntradaFolio";
            this.txtEntradaFolio.Height = 0.14F;
            this.txtEntradaFolio.Left = 1.651F;
            this.txtEntradaFolio.Name = "txtEntradaFolio";
            this.txtEntradaFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtEntradaFolio.Top = 0F;
            this.txtEntradaFolio.Width = 0.6130002F;
            // 
            // txtEntradaFecha
            // 
            this.txtEntradaFecha.DataField = "EntradaFecha";
            this.txtEntradaFecha.Height = 0.14F;
            this.txtEntradaFecha.Left = 2.284F;
            this.txtEntradaFecha.Name = "txtEntradaFecha";
            this.txtEntradaFecha.OutputFormat = resources.GetString("txtEntradaFecha.OutputFormat");
            this.txtEntradaFecha.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtEntradaFecha.Top = 0F;
            this.txtEntradaFecha.Width = 0.978F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.374999F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox15.Text = "r";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.08099917F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.581F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox16.Text = "A";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.1140001F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 3.282F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox17.Text = "Importe";
            this.textBox17.Top = 0.16F;
            this.textBox17.Width = 0.7579998F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.6530001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox18.Text = "Concepto";
            this.textBox18.Top = 0.16F;
            this.textBox18.Width = 2.609F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "ConceptoNombre";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.6530001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox19.Top = -7.450581E-09F;
            this.textBox19.Width = 2.609F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Importe";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 3.282F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.758F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0.01999998F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.335001F;
            this.line2.X1 = 0.01999998F;
            this.line2.X2 = 8.355F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 0.6530001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox21.Text = "Presupuesto:";
            this.textBox21.Top = 0.16F;
            this.textBox21.Width = 2.609F;
            // 
            // txtPresupuesto
            // 
            this.txtPresupuesto.DataField = "SalidaPresupuesto";
            this.txtPresupuesto.Height = 0.14F;
            this.txtPresupuesto.Left = 3.282F;
            this.txtPresupuesto.Name = "txtPresupuesto";
            this.txtPresupuesto.OutputFormat = resources.GetString("txtPresupuesto.OutputFormat");
            this.txtPresupuesto.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPresupuesto.Top = 0.16F;
            this.txtPresupuesto.Width = 0.758F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 0.6530001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox27.Text = "Total Gastos:";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 2.609F;
            // 
            // txtTotalGastos
            // 
            this.txtTotalGastos.DataField = "Importe";
            this.txtTotalGastos.Height = 0.14F;
            this.txtTotalGastos.Left = 3.282F;
            this.txtTotalGastos.Name = "txtTotalGastos";
            this.txtTotalGastos.OutputFormat = resources.GetString("txtTotalGastos.OutputFormat");
            this.txtTotalGastos.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtTotalGastos.SummaryGroup = "ghEntrada";
            this.txtTotalGastos.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.txtTotalGastos.Top = 0F;
            this.txtTotalGastos.Width = 0.758F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.6530001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox29.Text = "Diferencia:";
            this.textBox29.Top = 0.32F;
            this.textBox29.Width = 2.609F;
            // 
            // txtDiferencia
            // 
            this.txtDiferencia.Height = 0.14F;
            this.txtDiferencia.Left = 3.281999F;
            this.txtDiferencia.Name = "txtDiferencia";
            this.txtDiferencia.OutputFormat = resources.GetString("txtDiferencia.OutputFormat");
            this.txtDiferencia.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtDiferencia.Top = 0.32F;
            this.txtDiferencia.Width = 0.758F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 4.06F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox23.Text = "r";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.08099917F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 4.06F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox28.Text = "r";
            this.textBox28.Top = 0.16F;
            this.textBox28.Width = 0.08099917F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 4.06F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox31.Text = "r";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.08099917F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 4.06F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox32.Text = "r";
            this.textBox32.Top = 0.32F;
            this.textBox32.Width = 0.08099917F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.01999998F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.15F;
            this.line1.Width = 8.335001F;
            this.line1.X1 = 0.01999998F;
            this.line1.X2 = 8.355F;
            this.line1.Y1 = 0.15F;
            this.line1.Y2 = 0.15F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.6530001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox4.Text = "Total Gastos:";
            this.textBox4.Top = 0.05F;
            this.textBox4.Width = 2.609F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Importe";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 3.282F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Top = 0.05F;
            this.textBox9.Width = 0.758F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.06F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.05F;
            this.textBox10.Width = 0.08099917F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 0.02F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.05F;
            this.line3.Width = 8.335001F;
            this.line3.X1 = 0.02F;
            this.line3.X2 = 8.355001F;
            this.line3.Y1 = 0.05F;
            this.line3.Y2 = 0.05F;
            // 
            // rptGastosSalidasForaneas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.510417F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghEntrada);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfEntrada);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                        "l; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidaFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidaFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntradaFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntradaFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.TextBox txtHeaderFolioSalida;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghEntrada;
        private DataDynamics.ActiveReports.GroupFooter gfEntrada;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txtSalidaFolio;
        private DataDynamics.ActiveReports.TextBox txtSalidaFecha;
        private DataDynamics.ActiveReports.TextBox txtChoferClave;
        private DataDynamics.ActiveReports.TextBox txtChoferNombre;
        private DataDynamics.ActiveReports.TextBox txtDestinoNombre;
        private DataDynamics.ActiveReports.TextBox txtEntradaFolio;
        private DataDynamics.ActiveReports.TextBox txtEntradaFecha;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtPresupuesto;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtTotalGastos;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtDiferencia;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.Line line3;
    }
}
