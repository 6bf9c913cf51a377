namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptKardexResumenPorConceptoSolo
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventario;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTipoMovimiento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoMovimiento;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox TextBox5;
        private DataDynamics.ActiveReports.TextBox TextBox4;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox txtConceptoEntradaSalida;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox TextBox3;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtCuentaInventario;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox TextBox12;
        private DataDynamics.ActiveReports.TextBox TextBox11;
        private DataDynamics.ActiveReports.TextBox TextBox9;
        private DataDynamics.ActiveReports.TextBox TextBox8;
        private DataDynamics.ActiveReports.TextBox TextBox13;
        private DataDynamics.ActiveReports.TextBox TextBox6;
        private DataDynamics.ActiveReports.TextBox TextBox7;
        private DataDynamics.ActiveReports.TextBox TextBox10;
        private DataDynamics.ActiveReports.TextBox TextBox14;
        private DataDynamics.ActiveReports.TextBox txtsubtotEntradasArticulo;
        private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaArticulo;
        private DataDynamics.ActiveReports.TextBox txtArticuloF;
        private DataDynamics.ActiveReports.TextBox txtsubtotSalidasArticulo;
        private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaCuenta;
        private DataDynamics.ActiveReports.TextBox TextBox24;
        private DataDynamics.ActiveReports.TextBox txtCuentaF;
        private DataDynamics.ActiveReports.TextBox txtsubtotSalidasCuenta;
        private DataDynamics.ActiveReports.TextBox txtsubtotEntradasCuenta;
        private DataDynamics.ActiveReports.TextBox txtSucursalF;
        private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaSucursal;
        private DataDynamics.ActiveReports.TextBox TextBox16;
        private DataDynamics.ActiveReports.TextBox txtsubtotEntradasSucursal;
        private DataDynamics.ActiveReports.TextBox txtsubtotSalidasSucursal;
        private DataDynamics.ActiveReports.TextBox txtEmpresaF;
        private DataDynamics.ActiveReports.TextBox txtsubtotEntradasEmpresa;
        private DataDynamics.ActiveReports.TextBox TextBox15;
        private DataDynamics.ActiveReports.TextBox txtsubtotSalidasEmpresa;
        private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaEmpresa;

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptKardexResumenPorConceptoSolo));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.TextBox12 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox11 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox9 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox8 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox13 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox7 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox10 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaF = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotEntradasEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.TextBox15 = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotSalidasEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtsubTotExistenciaEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalF = new DataDynamics.ActiveReports.TextBox();
            this.txtsubTotExistenciaSucursal = new DataDynamics.ActiveReports.TextBox();
            this.TextBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotEntradasSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotSalidasSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtsubTotExistenciaCuenta = new DataDynamics.ActiveReports.TextBox();
            this.TextBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaF = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotSalidasCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotEntradasCuenta = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.TextBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotEntradasArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtsubTotExistenciaArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloF = new DataDynamics.ActiveReports.TextBox();
            this.txtsubtotSalidasArticulo = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderTipoMovimiento = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterTipoMovimiento = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.TextBox5 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoEntradaSalida = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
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
            this.TextBox12,
            this.TextBox11,
            this.TextBox9,
            this.TextBox8,
            this.TextBox13,
            this.TextBox6,
            this.TextBox7,
            this.TextBox10});
            this.detail.Height = 0.151F;
            this.detail.Name = "detail";
            // 
            // TextBox12
            // 
            this.TextBox12.CanShrink = true;
            this.TextBox12.DataField = "CantidadSalida";
            this.TextBox12.Height = 0.151F;
            this.TextBox12.Left = 3.934996F;
            this.TextBox12.Name = "TextBox12";
            this.TextBox12.OutputFormat = resources.GetString("TextBox12.OutputFormat");
            this.TextBox12.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.TextBox12.Text = "Salidas";
            this.TextBox12.Top = 0F;
            this.TextBox12.Width = 0.827F;
            // 
            // TextBox11
            // 
            this.TextBox11.CanShrink = true;
            this.TextBox11.DataField = "CantidadEntrada";
            this.TextBox11.Height = 0.151F;
            this.TextBox11.Left = 3.067996F;
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.OutputFormat = resources.GetString("TextBox11.OutputFormat");
            this.TextBox11.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.TextBox11.Text = "Entradas";
            this.TextBox11.Top = 0F;
            this.TextBox11.Width = 0.827F;
            // 
            // TextBox9
            // 
            this.TextBox9.CanShrink = true;
            this.TextBox9.DataField = "ConceptoES.Clave";
            this.TextBox9.Height = 0.151F;
            this.TextBox9.Left = 0F;
            this.TextBox9.Name = "TextBox9";
            this.TextBox9.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.TextBox9.Text = "Concepto";
            this.TextBox9.Top = 0F;
            this.TextBox9.Width = 0.5769956F;
            // 
            // TextBox8
            // 
            this.TextBox8.CanShrink = true;
            this.TextBox8.Height = 0.151F;
            this.TextBox8.Left = 8.122994F;
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.TextBox8.Text = ".";
            this.TextBox8.Top = 0F;
            this.TextBox8.Width = 0.0439992F;
            // 
            // TextBox13
            // 
            this.TextBox13.CanShrink = true;
            this.TextBox13.DataField = "ImporteEntrada";
            this.TextBox13.Height = 0.151F;
            this.TextBox13.Left = 5.094F;
            this.TextBox13.Name = "TextBox13";
            this.TextBox13.OutputFormat = resources.GetString("TextBox13.OutputFormat");
            this.TextBox13.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.TextBox13.Text = "Importe Entradas";
            this.TextBox13.Top = 0F;
            this.TextBox13.Width = 1.269F;
            // 
            // TextBox6
            // 
            this.TextBox6.CanShrink = true;
            this.TextBox6.DataField = "ConceptoES.Nombre";
            this.TextBox6.Height = 0.151F;
            this.TextBox6.Left = 0.6119949F;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.TextBox6.Text = "Descripción";
            this.TextBox6.Top = 0F;
            this.TextBox6.Width = 1.954F;
            // 
            // TextBox7
            // 
            this.TextBox7.CanShrink = true;
            this.TextBox7.DataField = "ImporteSalida";
            this.TextBox7.Height = 0.151F;
            this.TextBox7.Left = 6.429F;
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.OutputFormat = resources.GetString("TextBox7.OutputFormat");
            this.TextBox7.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.TextBox7.Text = "Importe Salidas";
            this.TextBox7.Top = 0F;
            this.TextBox7.Width = 1.294F;
            // 
            // TextBox10
            // 
            this.TextBox10.CanShrink = true;
            this.TextBox10.DataField = "TipoMovimiento";
            this.TextBox10.Height = 0.151F;
            this.TextBox10.Left = 2.700996F;
            this.TextBox10.Name = "TextBox10";
            this.TextBox10.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.TextBox10.Text = "Tipo";
            this.TextBox10.Top = 0F;
            this.TextBox10.Width = 0.2849997F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox37,
            this.txtClaveEmpresa,
            this.textBox17,
            this.txtNombreEmpresa});
            this.groupHeaderEmpresa.Height = 0.14F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // textBox37
            // 
            this.textBox37.CanGrow = false;
            this.textBox37.Height = 0.125F;
            this.textBox37.Left = 0F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox37.Text = "Empresa:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.798F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanGrow = false;
            this.txtClaveEmpresa.DataField = "EmpresaClave";
            this.txtClaveEmpresa.Height = 0.12F;
            this.txtClaveEmpresa.Left = 0.878F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 0F;
            this.txtClaveEmpresa.Width = 0.323F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 8.27F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = ".";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.0439992F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanGrow = false;
            this.txtNombreEmpresa.DataField = "Empresa.Nombre";
            this.txtNombreEmpresa.Height = 0.125F;
            this.txtNombreEmpresa.Left = 1.254F;
            this.txtNombreEmpresa.MultiLine = false;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0F;
            this.txtNombreEmpresa.Width = 6.996F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaF,
            this.txtsubtotEntradasEmpresa,
            this.TextBox15,
            this.txtsubtotSalidasEmpresa,
            this.txtsubTotExistenciaEmpresa});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // txtEmpresaF
            // 
            this.txtEmpresaF.CanGrow = false;
            this.txtEmpresaF.DataField = "EmpresaClave";
            this.txtEmpresaF.Height = 0.12F;
            this.txtEmpresaF.Left = 0F;
            this.txtEmpresaF.Name = "txtEmpresaF";
            this.txtEmpresaF.OutputFormat = resources.GetString("txtEmpresaF.OutputFormat");
            this.txtEmpresaF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmpresaF.Text = "123";
            this.txtEmpresaF.Top = 0F;
            this.txtEmpresaF.Width = 0.323F;
            // 
            // txtsubtotEntradasEmpresa
            // 
            this.txtsubtotEntradasEmpresa.CanGrow = false;
            this.txtsubtotEntradasEmpresa.DataField = "CantidadEntrada";
            this.txtsubtotEntradasEmpresa.Height = 0.125F;
            this.txtsubtotEntradasEmpresa.Left = 3.264999F;
            this.txtsubtotEntradasEmpresa.Name = "txtsubtotEntradasEmpresa";
            this.txtsubtotEntradasEmpresa.OutputFormat = resources.GetString("txtsubtotEntradasEmpresa.OutputFormat");
            this.txtsubtotEntradasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotEntradasEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtsubtotEntradasEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotEntradasEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotEntradasEmpresa.Text = "999.999.99";
            this.txtsubtotEntradasEmpresa.Top = 0F;
            this.txtsubtotEntradasEmpresa.Width = 0.827F;
            // 
            // TextBox15
            // 
            this.TextBox15.CanGrow = false;
            this.TextBox15.DataField = "ImporteSalida";
            this.TextBox15.Height = 0.125F;
            this.TextBox15.Left = 6.429F;
            this.TextBox15.Name = "TextBox15";
            this.TextBox15.OutputFormat = resources.GetString("TextBox15.OutputFormat");
            this.TextBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.TextBox15.SummaryGroup = "groupHeaderEmpresa";
            this.TextBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.TextBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.TextBox15.Text = "99,999,999.99";
            this.TextBox15.Top = 0F;
            this.TextBox15.Width = 1.294F;
            // 
            // txtsubtotSalidasEmpresa
            // 
            this.txtsubtotSalidasEmpresa.CanGrow = false;
            this.txtsubtotSalidasEmpresa.DataField = "CantidadSalida";
            this.txtsubtotSalidasEmpresa.Height = 0.125F;
            this.txtsubtotSalidasEmpresa.Left = 4.131999F;
            this.txtsubtotSalidasEmpresa.Name = "txtsubtotSalidasEmpresa";
            this.txtsubtotSalidasEmpresa.OutputFormat = resources.GetString("txtsubtotSalidasEmpresa.OutputFormat");
            this.txtsubtotSalidasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotSalidasEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtsubtotSalidasEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotSalidasEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotSalidasEmpresa.Text = "999,999.99";
            this.txtsubtotSalidasEmpresa.Top = 0F;
            this.txtsubtotSalidasEmpresa.Width = 0.827F;
            // 
            // txtsubTotExistenciaEmpresa
            // 
            this.txtsubTotExistenciaEmpresa.CanGrow = false;
            this.txtsubTotExistenciaEmpresa.DataField = "ImporteEntrada";
            this.txtsubTotExistenciaEmpresa.Height = 0.125F;
            this.txtsubTotExistenciaEmpresa.Left = 5.094F;
            this.txtsubTotExistenciaEmpresa.Name = "txtsubTotExistenciaEmpresa";
            this.txtsubTotExistenciaEmpresa.OutputFormat = resources.GetString("txtsubTotExistenciaEmpresa.OutputFormat");
            this.txtsubTotExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubTotExistenciaEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtsubTotExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubTotExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubTotExistenciaEmpresa.Text = "99,999,999.99";
            this.txtsubTotExistenciaEmpresa.Top = 0F;
            this.txtsubTotExistenciaEmpresa.Width = 1.269F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreSucursal,
            this.textBox19,
            this.txtClaveSucursal,
            this.textBox36});
            this.groupHeaderSucursal.Height = 0.14F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            this.groupHeaderSucursal.Visible = false;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.CanGrow = false;
            this.txtNombreSucursal.DataField = "Sucursal.Nombre";
            this.txtNombreSucursal.Height = 0.125F;
            this.txtNombreSucursal.Left = 1.254F;
            this.txtNombreSucursal.MultiLine = false;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0F;
            this.txtNombreSucursal.Width = 6.996F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.27F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.0439992F;
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanGrow = false;
            this.txtClaveSucursal.DataField = "SucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 0.878F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.323F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox36.Text = "Sucursal:";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.798F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalF,
            this.txtsubTotExistenciaSucursal,
            this.TextBox16,
            this.txtsubtotEntradasSucursal,
            this.txtsubtotSalidasSucursal});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            // 
            // txtSucursalF
            // 
            this.txtSucursalF.CanGrow = false;
            this.txtSucursalF.DataField = "SucursalClave";
            this.txtSucursalF.Height = 0.125F;
            this.txtSucursalF.Left = 0F;
            this.txtSucursalF.Name = "txtSucursalF";
            this.txtSucursalF.OutputFormat = resources.GetString("txtSucursalF.OutputFormat");
            this.txtSucursalF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSucursalF.Text = "123";
            this.txtSucursalF.Top = 0F;
            this.txtSucursalF.Width = 0.323F;
            // 
            // txtsubTotExistenciaSucursal
            // 
            this.txtsubTotExistenciaSucursal.CanGrow = false;
            this.txtsubTotExistenciaSucursal.DataField = "ImporteEntrada";
            this.txtsubTotExistenciaSucursal.Height = 0.125F;
            this.txtsubTotExistenciaSucursal.Left = 5.094F;
            this.txtsubTotExistenciaSucursal.Name = "txtsubTotExistenciaSucursal";
            this.txtsubTotExistenciaSucursal.OutputFormat = resources.GetString("txtsubTotExistenciaSucursal.OutputFormat");
            this.txtsubTotExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubTotExistenciaSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtsubTotExistenciaSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubTotExistenciaSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubTotExistenciaSucursal.Text = "99,999,999.99";
            this.txtsubTotExistenciaSucursal.Top = 0F;
            this.txtsubTotExistenciaSucursal.Width = 1.269F;
            // 
            // TextBox16
            // 
            this.TextBox16.CanGrow = false;
            this.TextBox16.DataField = "ImporteSalida";
            this.TextBox16.Height = 0.125F;
            this.TextBox16.Left = 6.429F;
            this.TextBox16.Name = "TextBox16";
            this.TextBox16.OutputFormat = resources.GetString("TextBox16.OutputFormat");
            this.TextBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.TextBox16.SummaryGroup = "groupHeaderSucursal";
            this.TextBox16.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.TextBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.TextBox16.Text = "99,999,999.99";
            this.TextBox16.Top = 0F;
            this.TextBox16.Width = 1.294F;
            // 
            // txtsubtotEntradasSucursal
            // 
            this.txtsubtotEntradasSucursal.CanGrow = false;
            this.txtsubtotEntradasSucursal.DataField = "CantidadEntrada";
            this.txtsubtotEntradasSucursal.Height = 0.125F;
            this.txtsubtotEntradasSucursal.Left = 3.265F;
            this.txtsubtotEntradasSucursal.Name = "txtsubtotEntradasSucursal";
            this.txtsubtotEntradasSucursal.OutputFormat = resources.GetString("txtsubtotEntradasSucursal.OutputFormat");
            this.txtsubtotEntradasSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotEntradasSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtsubtotEntradasSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotEntradasSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotEntradasSucursal.Text = "999.999.99";
            this.txtsubtotEntradasSucursal.Top = 0F;
            this.txtsubtotEntradasSucursal.Width = 0.827F;
            // 
            // txtsubtotSalidasSucursal
            // 
            this.txtsubtotSalidasSucursal.CanGrow = false;
            this.txtsubtotSalidasSucursal.DataField = "CantidadSalida";
            this.txtsubtotSalidasSucursal.Height = 0.125F;
            this.txtsubtotSalidasSucursal.Left = 4.132001F;
            this.txtsubtotSalidasSucursal.Name = "txtsubtotSalidasSucursal";
            this.txtsubtotSalidasSucursal.OutputFormat = resources.GetString("txtsubtotSalidasSucursal.OutputFormat");
            this.txtsubtotSalidasSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotSalidasSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtsubtotSalidasSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotSalidasSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotSalidasSucursal.Text = "999,999.99";
            this.txtsubtotSalidasSucursal.Top = 0F;
            this.txtsubtotSalidasSucursal.Width = 0.827F;
            // 
            // groupHeaderCuentaInventario
            // 
            this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.txtCuentaInventario,
            this.textBox20,
            this.textBox21});
            this.groupHeaderCuentaInventario.Height = 0.15F;
            this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
            this.groupHeaderCuentaInventario.Visible = false;
            // 
            // textBox22
            // 
            this.textBox22.CanGrow = false;
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox22.Text = "Cuenta:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.798F;
            // 
            // txtCuentaInventario
            // 
            this.txtCuentaInventario.CanGrow = false;
            this.txtCuentaInventario.DataField = "CuentaClave";
            this.txtCuentaInventario.Height = 0.15F;
            this.txtCuentaInventario.Left = 0.878F;
            this.txtCuentaInventario.Name = "txtCuentaInventario";
            this.txtCuentaInventario.OutputFormat = resources.GetString("txtCuentaInventario.OutputFormat");
            this.txtCuentaInventario.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.txtCuentaInventario.Text = "5120";
            this.txtCuentaInventario.Top = 0F;
            this.txtCuentaInventario.Width = 0.323F;
            // 
            // textBox20
            // 
            this.textBox20.CanGrow = false;
            this.textBox20.DataField = "CuentaInventario.Nombre";
            this.textBox20.Height = 0.15F;
            this.textBox20.Left = 1.254F;
            this.textBox20.MultiLine = false;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 0";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 6.996F;
            // 
            // textBox21
            // 
            this.textBox21.CanGrow = false;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.27F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // groupFooterCuentaInventario
            // 
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtsubTotExistenciaCuenta,
            this.TextBox24,
            this.txtCuentaF,
            this.txtsubtotSalidasCuenta,
            this.txtsubtotEntradasCuenta});
            this.groupFooterCuentaInventario.Height = 0.25F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Visible = false;
            // 
            // txtsubTotExistenciaCuenta
            // 
            this.txtsubTotExistenciaCuenta.CanGrow = false;
            this.txtsubTotExistenciaCuenta.DataField = "ImporteEntrada";
            this.txtsubTotExistenciaCuenta.Height = 0.125F;
            this.txtsubTotExistenciaCuenta.Left = 5.094F;
            this.txtsubTotExistenciaCuenta.Name = "txtsubTotExistenciaCuenta";
            this.txtsubTotExistenciaCuenta.OutputFormat = resources.GetString("txtsubTotExistenciaCuenta.OutputFormat");
            this.txtsubTotExistenciaCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubTotExistenciaCuenta.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtsubTotExistenciaCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubTotExistenciaCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubTotExistenciaCuenta.Text = "99,999,999.99";
            this.txtsubTotExistenciaCuenta.Top = 0F;
            this.txtsubTotExistenciaCuenta.Width = 1.269F;
            // 
            // TextBox24
            // 
            this.TextBox24.CanGrow = false;
            this.TextBox24.DataField = "ImporteSalida";
            this.TextBox24.Height = 0.125F;
            this.TextBox24.Left = 6.429F;
            this.TextBox24.Name = "TextBox24";
            this.TextBox24.OutputFormat = resources.GetString("TextBox24.OutputFormat");
            this.TextBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.TextBox24.SummaryGroup = "groupHeaderCuentaInventario";
            this.TextBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.TextBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.TextBox24.Text = "99,999,999.99";
            this.TextBox24.Top = 0F;
            this.TextBox24.Width = 1.294F;
            // 
            // txtCuentaF
            // 
            this.txtCuentaF.CanGrow = false;
            this.txtCuentaF.DataField = "CuentaClave";
            this.txtCuentaF.Height = 0.15F;
            this.txtCuentaF.Left = 0F;
            this.txtCuentaF.Name = "txtCuentaF";
            this.txtCuentaF.OutputFormat = resources.GetString("txtCuentaF.OutputFormat");
            this.txtCuentaF.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.txtCuentaF.Text = "5120";
            this.txtCuentaF.Top = 0F;
            this.txtCuentaF.Width = 0.323F;
            // 
            // txtsubtotSalidasCuenta
            // 
            this.txtsubtotSalidasCuenta.CanGrow = false;
            this.txtsubtotSalidasCuenta.DataField = "CantidadSalida";
            this.txtsubtotSalidasCuenta.Height = 0.125F;
            this.txtsubtotSalidasCuenta.Left = 4.132001F;
            this.txtsubtotSalidasCuenta.Name = "txtsubtotSalidasCuenta";
            this.txtsubtotSalidasCuenta.OutputFormat = resources.GetString("txtsubtotSalidasCuenta.OutputFormat");
            this.txtsubtotSalidasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotSalidasCuenta.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtsubtotSalidasCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotSalidasCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotSalidasCuenta.Text = "999,999.99";
            this.txtsubtotSalidasCuenta.Top = 0F;
            this.txtsubtotSalidasCuenta.Width = 0.827F;
            // 
            // txtsubtotEntradasCuenta
            // 
            this.txtsubtotEntradasCuenta.CanGrow = false;
            this.txtsubtotEntradasCuenta.DataField = "CantidadEntrada";
            this.txtsubtotEntradasCuenta.Height = 0.125F;
            this.txtsubtotEntradasCuenta.Left = 3.265F;
            this.txtsubtotEntradasCuenta.Name = "txtsubtotEntradasCuenta";
            this.txtsubtotEntradasCuenta.OutputFormat = resources.GetString("txtsubtotEntradasCuenta.OutputFormat");
            this.txtsubtotEntradasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotEntradasCuenta.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtsubtotEntradasCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotEntradasCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotEntradasCuenta.Text = "999.999.99";
            this.txtsubtotEntradasCuenta.Top = 0F;
            this.txtsubtotEntradasCuenta.Width = 0.827F;
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArticuloServicio,
            this.textBox27,
            this.textBox25,
            this.textBox26});
            this.groupHeaderArticulo.Height = 0.14F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            this.groupHeaderArticulo.Visible = false;
            // 
            // txtArticuloServicio
            // 
            this.txtArticuloServicio.CanGrow = false;
            this.txtArticuloServicio.DataField = "ArticuloClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0.838F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtArticuloServicio.Text = null;
            this.txtArticuloServicio.Top = 0F;
            this.txtArticuloServicio.Width = 1.127F;
            // 
            // textBox27
            // 
            this.textBox27.CanGrow = false;
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 0F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox27.Text = "Artículo/Serv.:";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.798F;
            // 
            // textBox25
            // 
            this.textBox25.CanGrow = false;
            this.textBox25.DataField = "ArticuloServicio.Nombre";
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 2.026F;
            this.textBox25.MultiLine = false;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 3.823001F;
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 8.29F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.0439992F;
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox14,
            this.txtsubtotEntradasArticulo,
            this.txtsubTotExistenciaArticulo,
            this.txtArticuloF,
            this.txtsubtotSalidasArticulo});
            this.groupFooterArticulo.Height = 0.25F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            this.groupFooterArticulo.Visible = false;
            // 
            // TextBox14
            // 
            this.TextBox14.CanGrow = false;
            this.TextBox14.DataField = "ImporteSalida";
            this.TextBox14.Height = 0.125F;
            this.TextBox14.Left = 6.429F;
            this.TextBox14.Name = "TextBox14";
            this.TextBox14.OutputFormat = resources.GetString("TextBox14.OutputFormat");
            this.TextBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.TextBox14.SummaryGroup = "groupHeaderArticulo";
            this.TextBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.TextBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.TextBox14.Text = "99,999,999.99";
            this.TextBox14.Top = 0F;
            this.TextBox14.Width = 1.294F;
            // 
            // txtsubtotEntradasArticulo
            // 
            this.txtsubtotEntradasArticulo.CanGrow = false;
            this.txtsubtotEntradasArticulo.DataField = "CantidadEntrada";
            this.txtsubtotEntradasArticulo.Height = 0.125F;
            this.txtsubtotEntradasArticulo.Left = 3.305F;
            this.txtsubtotEntradasArticulo.Name = "txtsubtotEntradasArticulo";
            this.txtsubtotEntradasArticulo.OutputFormat = resources.GetString("txtsubtotEntradasArticulo.OutputFormat");
            this.txtsubtotEntradasArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotEntradasArticulo.SummaryGroup = "groupHeaderArticulo";
            this.txtsubtotEntradasArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotEntradasArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotEntradasArticulo.Text = "999.999.99";
            this.txtsubtotEntradasArticulo.Top = 0F;
            this.txtsubtotEntradasArticulo.Width = 0.827F;
            // 
            // txtsubTotExistenciaArticulo
            // 
            this.txtsubTotExistenciaArticulo.CanGrow = false;
            this.txtsubTotExistenciaArticulo.DataField = "ImporteEntrada";
            this.txtsubTotExistenciaArticulo.Height = 0.125F;
            this.txtsubTotExistenciaArticulo.Left = 5.094F;
            this.txtsubTotExistenciaArticulo.Name = "txtsubTotExistenciaArticulo";
            this.txtsubTotExistenciaArticulo.OutputFormat = resources.GetString("txtsubTotExistenciaArticulo.OutputFormat");
            this.txtsubTotExistenciaArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubTotExistenciaArticulo.SummaryGroup = "groupHeaderArticulo";
            this.txtsubTotExistenciaArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubTotExistenciaArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubTotExistenciaArticulo.Text = "99,999,999.99";
            this.txtsubTotExistenciaArticulo.Top = 0F;
            this.txtsubTotExistenciaArticulo.Width = 1.269F;
            // 
            // txtArticuloF
            // 
            this.txtArticuloF.CanGrow = false;
            this.txtArticuloF.DataField = "ArticuloClave";
            this.txtArticuloF.Height = 0.125F;
            this.txtArticuloF.Left = 0F;
            this.txtArticuloF.Name = "txtArticuloF";
            this.txtArticuloF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtArticuloF.Text = null;
            this.txtArticuloF.Top = 0F;
            this.txtArticuloF.Width = 1.127F;
            // 
            // txtsubtotSalidasArticulo
            // 
            this.txtsubtotSalidasArticulo.CanGrow = false;
            this.txtsubtotSalidasArticulo.DataField = "CantidadSalida";
            this.txtsubtotSalidasArticulo.Height = 0.125F;
            this.txtsubtotSalidasArticulo.Left = 4.172001F;
            this.txtsubtotSalidasArticulo.Name = "txtsubtotSalidasArticulo";
            this.txtsubtotSalidasArticulo.OutputFormat = resources.GetString("txtsubtotSalidasArticulo.OutputFormat");
            this.txtsubtotSalidasArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtsubtotSalidasArticulo.SummaryGroup = "groupHeaderArticulo";
            this.txtsubtotSalidasArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtsubtotSalidasArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtsubtotSalidasArticulo.Text = "999,999.99";
            this.txtsubtotSalidasArticulo.Top = 0F;
            this.txtsubtotSalidasArticulo.Width = 0.827F;
            // 
            // groupHeaderTipoMovimiento
            // 
            this.groupHeaderTipoMovimiento.DataField = "TipoMovimiento";
            this.groupHeaderTipoMovimiento.Height = 0.1333333F;
            this.groupHeaderTipoMovimiento.Name = "groupHeaderTipoMovimiento";
            // 
            // groupFooterTipoMovimiento
            // 
            this.groupFooterTipoMovimiento.Height = 0.07500001F;
            this.groupFooterTipoMovimiento.Name = "groupFooterTipoMovimiento";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox5,
            this.TextBox4,
            this.textBox18,
            this.lblSubtotal,
            this.txtConceptoEntradaSalida,
            this.textBox23,
            this.TextBox3,
            this.lblArticuloServicioDescripcion});
            this.groupHeaderEtiquetas.Height = 0.151F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // TextBox5
            // 
            this.TextBox5.CanShrink = true;
            this.TextBox5.Height = 0.151F;
            this.TextBox5.Left = 2.700996F;
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.TextBox5.Text = "Tipo";
            this.TextBox5.Top = 0F;
            this.TextBox5.Width = 0.2849997F;
            // 
            // TextBox4
            // 
            this.TextBox4.CanShrink = true;
            this.TextBox4.Height = 0.151F;
            this.TextBox4.Left = 5.094F;
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
            this.TextBox4.Text = "Importe Entradas";
            this.TextBox4.Top = 0F;
            this.TextBox4.Width = 1.269F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.151F;
            this.textBox18.Left = 8.122994F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.0439992F;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.151F;
            this.lblSubtotal.Left = 3.067996F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
            this.lblSubtotal.Text = "Entradas";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 0.827F;
            // 
            // txtConceptoEntradaSalida
            // 
            this.txtConceptoEntradaSalida.CanShrink = true;
            this.txtConceptoEntradaSalida.Height = 0.151F;
            this.txtConceptoEntradaSalida.Left = 0F;
            this.txtConceptoEntradaSalida.Name = "txtConceptoEntradaSalida";
            this.txtConceptoEntradaSalida.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.txtConceptoEntradaSalida.Text = "Concepto";
            this.txtConceptoEntradaSalida.Top = 0F;
            this.txtConceptoEntradaSalida.Width = 0.5769956F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.151F;
            this.textBox23.Left = 3.934996F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
            this.textBox23.Text = "Salidas";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.827F;
            // 
            // TextBox3
            // 
            this.TextBox3.CanShrink = true;
            this.TextBox3.Height = 0.151F;
            this.TextBox3.Left = 6.429F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
            this.TextBox3.Text = "Importe Salidas";
            this.TextBox3.Top = 0F;
            this.TextBox3.Width = 1.294F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 0.6119949F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0F;
            this.lblArticuloServicioDescripcion.Width = 1.954F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // rptKardexResumenPorConceptoSolo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.516667F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuentaInventario);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.groupHeaderTipoMovimiento);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterTipoMovimiento);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
