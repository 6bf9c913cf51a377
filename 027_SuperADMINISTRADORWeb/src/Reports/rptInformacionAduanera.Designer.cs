namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptInformacionAduanera
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.ReportHeader reportHeader;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox lblMiinimo;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox txtlblExistenciaConver1;
        private DataDynamics.ActiveReports.TextBox txtLblUnidadMedidaConver1;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtNombreCuenta;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtCategoriaClave;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtNombreCategoria;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox txtLineaClave;
        private DataDynamics.ActiveReports.TextBox txtLineaNombre;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox txtSLineaClave;
        private DataDynamics.ActiveReports.TextBox txtSubLineaNombre;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox txtArticuloClave;
        private DataDynamics.ActiveReports.TextBox txtNombreArticulo;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubsubLinea;
        private DataDynamics.ActiveReports.TextBox txtSSLineaClave;
        private DataDynamics.ActiveReports.TextBox txtSubSubLineaNombre;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubSubLinea;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubSubSubLinea;
        private DataDynamics.ActiveReports.TextBox txtSSSLineaClave;
        private DataDynamics.ActiveReports.TextBox txtSubSubSubLineaNombre;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubSubSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtCuentaClave;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox lblTotalCategoria;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveCategoria;
        private DataDynamics.ActiveReports.TextBox txtCantidadCategoria;
        private DataDynamics.ActiveReports.TextBox lblTotalArticulo;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveArticulo;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadArticulo;
        private DataDynamics.ActiveReports.TextBox lblTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadEmpresa;
        private DataDynamics.ActiveReports.TextBox lblTotalSucursal;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveSucursal;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadSucursal;
        private DataDynamics.ActiveReports.TextBox lblTotalCuenta;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveCuenta;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadCuenta;
        private DataDynamics.ActiveReports.TextBox lblTotalLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadSLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalSSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveSSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadSSLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalSSSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveSSSLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterCantidadSSSLinea;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptInformacionAduanera));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.lblMiinimo = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtlblExistenciaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtLblUnidadMedidaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCategoriaClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCategoria = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLineaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSLineaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreArticulo = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSubsubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSSLineaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubLineaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSubSubSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSSSLineaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubSubLineaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubSubSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadCategoria = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadArticulo = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadLinea = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadSLinea = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveSSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadSSSLinea = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadCuenta = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterCantidadEmpresa = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiinimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLineaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSLineaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubLineaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSSLineaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubLineaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSSSLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadEmpresa)).BeginInit();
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
            this.textBox23,
            this.textBox33,
            this.textBox35,
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.textBox4});
            this.detail.Height = 0.167F;
            this.detail.Name = "detail";
            // 
            // textBox23
            // 
            this.textBox23.CanGrow = false;
            this.textBox23.DataField = "DocuSerie";
            this.textBox23.Height = 0.151F;
            this.textBox23.Left = 0.636F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "EMC";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.3240001F;
            // 
            // textBox33
            // 
            this.textBox33.CanGrow = false;
            this.textBox33.DataField = "ConcClave";
            this.textBox33.Height = 0.151F;
            this.textBox33.Left = 2.015002F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = "999";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.2159998F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.DataField = "NumeroPedimento";
            this.textBox35.Height = 0.151F;
            this.textBox35.Left = 7.279F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox35.Text = "09233644 9000996";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.171F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.502001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.0439992F;
            // 
            // textBox39
            // 
            this.textBox39.CanGrow = false;
            this.textBox39.DataField = "FechaPedimento";
            this.textBox39.Height = 0.151F;
            this.textBox39.Left = 4.076F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox39.Text = "31122014";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.6609998F;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = "Aduana";
            this.textBox40.Height = 0.151F;
            this.textBox40.Left = 4.729F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox40.Text = "Nogales";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.9320002F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "AgenciaAduanal";
            this.textBox42.Height = 0.151F;
            this.textBox42.Left = 5.67F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox42.Text = "AGENCIA ADUANAL EJEMPLO";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.593F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.DataField = "MovInv";
            this.textBox43.Height = 0.151F;
            this.textBox43.Left = 1.548F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; text-justify: distribute; ddo-char-set: 1";
            this.textBox43.Text = "2222111";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.44F;
            // 
            // textBox44
            // 
            this.textBox44.CanGrow = false;
            this.textBox44.DataField = "ConcNombre";
            this.textBox44.Height = 0.151F;
            this.textBox44.Left = 2.273F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; text-justify: distribute; ddo-char-set: 1";
            this.textBox44.Text = "Factura Proveedor\r\n";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 1.19F;
            // 
            // textBox45
            // 
            this.textBox45.CanGrow = false;
            this.textBox45.DataField = "Fecha";
            this.textBox45.Height = 0.151F;
            this.textBox45.Left = 5.960464E-08F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox45.Text = "10041966";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.613F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.DataField = "DocuNumero";
            this.textBox46.Height = 0.151F;
            this.textBox46.Left = 0.9710002F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox46.Text = "12346789";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.561F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "Cantidad";
            this.textBox4.Height = 0.151F;
            this.textBox4.Left = 3.471F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; text-justify: distribute; ddo-char-set: 1";
            this.textBox4.Text = "9,999.99";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.5919998F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.lblMiinimo,
            this.textBox18,
            this.textBox31,
            this.txtlblExistenciaConver1,
            this.txtLblUnidadMedidaConver1,
            this.textBox41,
            this.textBox2,
            this.textBox3,
            this.textBox36,
            this.textBox37,
            this.textBox6,
            this.textBox8,
            this.textBox10,
            this.textBox1});
            this.groupHeaderEtiquetas.Height = 0.271F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.151F;
            this.textBox24.Left = 2.015002F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cto";
            this.textBox24.Top = 0.12F;
            this.textBox24.Width = 0.2159998F;
            // 
            // lblMiinimo
            // 
            this.lblMiinimo.CanShrink = true;
            this.lblMiinimo.Height = 0.151F;
            this.lblMiinimo.Left = 7.279F;
            this.lblMiinimo.Name = "lblMiinimo";
            this.lblMiinimo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblMiinimo.Text = "Pedimento";
            this.lblMiinimo.Top = 0.12F;
            this.lblMiinimo.Width = 1.181F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.449997F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0.12F;
            this.textBox18.Width = 0.0439992F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.151F;
            this.textBox31.Left = 4.126F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = "Fecha";
            this.textBox31.Top = 0.12F;
            this.textBox31.Width = 0.6030006F;
            // 
            // txtlblExistenciaConver1
            // 
            this.txtlblExistenciaConver1.CanShrink = true;
            this.txtlblExistenciaConver1.Height = 0.151F;
            this.txtlblExistenciaConver1.Left = 4.737F;
            this.txtlblExistenciaConver1.Name = "txtlblExistenciaConver1";
            this.txtlblExistenciaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtlblExistenciaConver1.Text = "Aduana";
            this.txtlblExistenciaConver1.Top = 0.12F;
            this.txtlblExistenciaConver1.Width = 0.9240004F;
            // 
            // txtLblUnidadMedidaConver1
            // 
            this.txtLblUnidadMedidaConver1.CanShrink = true;
            this.txtLblUnidadMedidaConver1.Height = 0.151F;
            this.txtLblUnidadMedidaConver1.Left = 5.670001F;
            this.txtLblUnidadMedidaConver1.MultiLine = false;
            this.txtLblUnidadMedidaConver1.Name = "txtLblUnidadMedidaConver1";
            this.txtLblUnidadMedidaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtLblUnidadMedidaConver1.Text = "Agencia Aduanal";
            this.txtLblUnidadMedidaConver1.Top = 0.12F;
            this.txtLblUnidadMedidaConver1.Width = 1.592999F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.151F;
            this.textBox41.Left = 1.548F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; text-justify: distribute; ddo-char-set: 1";
            this.textBox41.Text = "Mov/Inv";
            this.textBox41.Top = 0.12F;
            this.textBox41.Width = 0.4400001F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.151F;
            this.textBox2.Left = 0.636F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Serie";
            this.textBox2.Top = 0.12F;
            this.textBox2.Width = 0.3240001F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.151F;
            this.textBox3.Left = 2.273F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; text-justify: distribute; ddo-char-set: 1";
            this.textBox3.Text = "Descripción";
            this.textBox3.Top = 0.12F;
            this.textBox3.Width = 1.19F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.151F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = "Fecha";
            this.textBox36.Top = 0.12F;
            this.textBox36.Width = 0.613F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.151F;
            this.textBox37.Left = 0.9710001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = "Folio";
            this.textBox37.Top = 0.12F;
            this.textBox37.Width = 0.561F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 8.457996F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = ".";
            this.textBox6.Top = 1.490116E-08F;
            this.textBox6.Width = 0.0439992F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.151F;
            this.textBox8.Left = 4.126F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox8.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - P e d i m e  n t o  - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 4.324F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.151F;
            this.textBox10.Left = 0F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; text-justify: distribute; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = -1.490116E-08F;
            this.textBox10.Width = 4.116F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = 3.463F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Cantidad";
            this.textBox1.Top = 0.12F;
            this.textBox1.Width = 0.6530004F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.txtClaveEmpresa,
            this.textBox11,
            this.textBox5});
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0.151F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanShrink = true;
            this.txtNombreEmpresa.DataField = "EmpresaNombre";
            this.txtNombreEmpresa.Height = 0.125F;
            this.txtNombreEmpresa.Left = 1.544F;
            this.txtNombreEmpresa.MultiLine = false;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 3.72529E-09F;
            this.txtNombreEmpresa.Width = 6.116F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "EmpresaClave";
            this.txtClaveEmpresa.Height = 0.125F;
            this.txtClaveEmpresa.Left = 1.228F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 3.72529E-09F;
            this.txtClaveEmpresa.Width = 0.272F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 7.690014F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 3.72529E-09F;
            this.textBox11.Width = 0.0439992F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.151F;
            this.textBox5.Left = 0F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "Empresa:";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.812F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalEmpresa,
            this.txtFooterClaveEmpresa,
            this.txtFooterCantidadEmpresa});
            this.groupFooterEmpresa.Height = 0.1666667F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.txtNombreSucursal,
            this.textBox12,
            this.textBox7});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.151F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "SucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 1.266F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.CanShrink = true;
            this.txtNombreSucursal.DataField = "SucursalNombre";
            this.txtNombreSucursal.Height = 0.125F;
            this.txtNombreSucursal.Left = 1.544F;
            this.txtNombreSucursal.MultiLine = false;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 3.72529E-09F;
            this.txtNombreSucursal.Width = 6.116F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 7.690014F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = ".";
            this.textBox12.Top = 3.72529E-09F;
            this.textBox12.Width = 0.0439992F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.151F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Sucursal:";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.812F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSucursal,
            this.txtFooterClaveSucursal,
            this.txtFooterCantidadSucursal});
            this.groupFooterSucursal.Height = 0.275F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // groupHeaderCuenta
            // 
            this.groupHeaderCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCuenta,
            this.txtCuentaClave,
            this.textBox26,
            this.textBox14});
            this.groupHeaderCuenta.DataField = "CuenClave";
            this.groupHeaderCuenta.Height = 0.171F;
            this.groupHeaderCuenta.Name = "groupHeaderCuenta";
            // 
            // txtNombreCuenta
            // 
            this.txtNombreCuenta.CanShrink = true;
            this.txtNombreCuenta.DataField = "CuenNombre";
            this.txtNombreCuenta.Height = 0.14F;
            this.txtNombreCuenta.Left = 1.544F;
            this.txtNombreCuenta.MultiLine = false;
            this.txtNombreCuenta.Name = "txtNombreCuenta";
            this.txtNombreCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreCuenta.Text = null;
            this.txtNombreCuenta.Top = 0F;
            this.txtNombreCuenta.Width = 6.116F;
            // 
            // txtCuentaClave
            // 
            this.txtCuentaClave.CanShrink = true;
            this.txtCuentaClave.DataField = "CuenClave";
            this.txtCuentaClave.Height = 0.14F;
            this.txtCuentaClave.Left = 1.155F;
            this.txtCuentaClave.Name = "txtCuentaClave";
            this.txtCuentaClave.OutputFormat = resources.GetString("txtCuentaClave.OutputFormat");
            this.txtCuentaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCuentaClave.Text = "5120";
            this.txtCuentaClave.Top = 0F;
            this.txtCuentaClave.Width = 0.345F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.125F;
            this.textBox26.Left = 7.690001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.0439992F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.812F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCuenta,
            this.txtFooterClaveCuenta,
            this.txtFooterCantidadCuenta});
            this.groupFooterCuenta.Height = 0.2416667F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCategoriaClave,
            this.textBox29,
            this.txtNombreCategoria,
            this.textBox34});
            this.groupHeaderCategoria.DataField = "CatClave";
            this.groupHeaderCategoria.Height = 0.151F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            // 
            // txtCategoriaClave
            // 
            this.txtCategoriaClave.CanShrink = true;
            this.txtCategoriaClave.DataField = "CatClave";
            this.txtCategoriaClave.Height = 0.125F;
            this.txtCategoriaClave.Left = 0.96F;
            this.txtCategoriaClave.Name = "txtCategoriaClave";
            this.txtCategoriaClave.OutputFormat = resources.GetString("txtCategoriaClave.OutputFormat");
            this.txtCategoriaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCategoriaClave.Text = "5120";
            this.txtCategoriaClave.Top = 0F;
            this.txtCategoriaClave.Width = 0.54F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.151F;
            this.textBox29.Left = 0F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox29.Text = "Categoria:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.812F;
            // 
            // txtNombreCategoria
            // 
            this.txtNombreCategoria.CanShrink = true;
            this.txtNombreCategoria.DataField = "CatNombre";
            this.txtNombreCategoria.Height = 0.125F;
            this.txtNombreCategoria.Left = 1.574F;
            this.txtNombreCategoria.MultiLine = false;
            this.txtNombreCategoria.Name = "txtNombreCategoria";
            this.txtNombreCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreCategoria.Text = null;
            this.txtNombreCategoria.Top = 0F;
            this.txtNombreCategoria.Width = 6.116F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.125F;
            this.textBox34.Left = 7.734F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 3.72529E-09F;
            this.textBox34.Width = 0.0439992F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCategoria,
            this.txtFooterClaveCategoria,
            this.txtCantidadCategoria});
            this.groupFooterCategoria.Height = 0.1583333F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            // 
            // groupHeaderLinea
            // 
            this.groupHeaderLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLineaClave,
            this.txtLineaNombre,
            this.textBox13,
            this.textBox20});
            this.groupHeaderLinea.Height = 0.151F;
            this.groupHeaderLinea.Name = "groupHeaderLinea";
            // 
            // txtLineaClave
            // 
            this.txtLineaClave.CanShrink = true;
            this.txtLineaClave.Height = 0.125F;
            this.txtLineaClave.Left = 0.96F;
            this.txtLineaClave.Name = "txtLineaClave";
            this.txtLineaClave.OutputFormat = resources.GetString("txtLineaClave.OutputFormat");
            this.txtLineaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtLineaClave.Text = "5120";
            this.txtLineaClave.Top = 0F;
            this.txtLineaClave.Width = 0.54F;
            // 
            // txtLineaNombre
            // 
            this.txtLineaNombre.CanShrink = true;
            this.txtLineaNombre.Height = 0.125F;
            this.txtLineaNombre.Left = 1.544F;
            this.txtLineaNombre.MultiLine = false;
            this.txtLineaNombre.Name = "txtLineaNombre";
            this.txtLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtLineaNombre.Text = null;
            this.txtLineaNombre.Top = 3.72529E-09F;
            this.txtLineaNombre.Width = 6.116F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 7.690014F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 7.450583E-09F;
            this.textBox13.Width = 0.0439992F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.151F;
            this.textBox20.Left = 0F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = "Linea:";
            this.textBox20.Top = 3.72529E-09F;
            this.textBox20.Width = 0.812F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalLinea,
            this.txtFooterClaveLinea,
            this.txtFooterCantidadLinea});
            this.groupFooterLinea.Height = 0.225F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupHeaderSubLinea
            // 
            this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSLineaClave,
            this.txtSubLineaNombre,
            this.textBox19,
            this.textBox28});
            this.groupHeaderSubLinea.Height = 0.151F;
            this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
            this.groupHeaderSubLinea.Format += new System.EventHandler(this.groupHeaderSubLinea_Format);
            // 
            // txtSLineaClave
            // 
            this.txtSLineaClave.CanShrink = true;
            this.txtSLineaClave.Height = 0.125F;
            this.txtSLineaClave.Left = 0.96F;
            this.txtSLineaClave.Name = "txtSLineaClave";
            this.txtSLineaClave.OutputFormat = resources.GetString("txtSLineaClave.OutputFormat");
            this.txtSLineaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSLineaClave.Text = "5120";
            this.txtSLineaClave.Top = 0F;
            this.txtSLineaClave.Width = 0.54F;
            // 
            // txtSubLineaNombre
            // 
            this.txtSubLineaNombre.CanShrink = true;
            this.txtSubLineaNombre.Height = 0.125F;
            this.txtSubLineaNombre.Left = 1.544F;
            this.txtSubLineaNombre.MultiLine = false;
            this.txtSubLineaNombre.Name = "txtSubLineaNombre";
            this.txtSubLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtSubLineaNombre.Text = null;
            this.txtSubLineaNombre.Top = 0F;
            this.txtSubLineaNombre.Width = 6.116F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 7.690014F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 3.72529E-09F;
            this.textBox19.Width = 0.0439992F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.151F;
            this.textBox28.Left = 0F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox28.Text = "SubLinea:";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.812F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSLinea,
            this.txtFooterClaveSLinea,
            this.txtFooterCantidadSLinea});
            this.groupFooterSubLinea.Height = 0.1833333F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArticuloClave,
            this.txtNombreArticulo,
            this.textBox21,
            this.textBox22});
            this.groupHeaderArticulo.DataField = "ArtSerClave";
            this.groupHeaderArticulo.Height = 0.151F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            this.groupHeaderArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
            // 
            // txtArticuloClave
            // 
            this.txtArticuloClave.CanShrink = true;
            this.txtArticuloClave.DataField = "ArtSerClave";
            this.txtArticuloClave.Height = 0.125F;
            this.txtArticuloClave.Left = 0.9710001F;
            this.txtArticuloClave.Name = "txtArticuloClave";
            this.txtArticuloClave.OutputFormat = resources.GetString("txtArticuloClave.OutputFormat");
            this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtArticuloClave.Text = "090002";
            this.txtArticuloClave.Top = 0F;
            this.txtArticuloClave.Width = 1.115F;
            // 
            // txtNombreArticulo
            // 
            this.txtNombreArticulo.CanShrink = true;
            this.txtNombreArticulo.DataField = "ArtSerNombre";
            this.txtNombreArticulo.Height = 0.125F;
            this.txtNombreArticulo.Left = 2.075F;
            this.txtNombreArticulo.MultiLine = false;
            this.txtNombreArticulo.Name = "txtNombreArticulo";
            this.txtNombreArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreArticulo.Text = null;
            this.txtNombreArticulo.Top = 0F;
            this.txtNombreArticulo.Width = 5.585F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 7.690014F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 3.72529E-09F;
            this.textBox21.Width = 0.0439992F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.151F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox22.Text = "Artículo:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.812F;
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalArticulo,
            this.txtFooterClaveArticulo,
            this.txtFooterCantidadArticulo});
            this.groupFooterArticulo.Height = 0.1416667F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            // 
            // groupHeaderSubsubLinea
            // 
            this.groupHeaderSubsubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSSLineaClave,
            this.txtSubSubLineaNombre,
            this.textBox49,
            this.textBox50});
            this.groupHeaderSubsubLinea.Height = 0.151F;
            this.groupHeaderSubsubLinea.Name = "groupHeaderSubsubLinea";
            // 
            // txtSSLineaClave
            // 
            this.txtSSLineaClave.CanShrink = true;
            this.txtSSLineaClave.Height = 0.125F;
            this.txtSSLineaClave.Left = 0.96F;
            this.txtSSLineaClave.Name = "txtSSLineaClave";
            this.txtSSLineaClave.OutputFormat = resources.GetString("txtSSLineaClave.OutputFormat");
            this.txtSSLineaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSSLineaClave.Text = "5120";
            this.txtSSLineaClave.Top = 0F;
            this.txtSSLineaClave.Width = 0.54F;
            // 
            // txtSubSubLineaNombre
            // 
            this.txtSubSubLineaNombre.CanShrink = true;
            this.txtSubSubLineaNombre.Height = 0.125F;
            this.txtSubSubLineaNombre.Left = 1.544F;
            this.txtSubSubLineaNombre.MultiLine = false;
            this.txtSubSubLineaNombre.Name = "txtSubSubLineaNombre";
            this.txtSubSubLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtSubSubLineaNombre.Text = null;
            this.txtSubSubLineaNombre.Top = 0F;
            this.txtSubSubLineaNombre.Width = 6.116F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.Height = 0.125F;
            this.textBox49.Left = 7.690014F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox49.Text = ".";
            this.textBox49.Top = 3.72529E-09F;
            this.textBox49.Width = 0.0439992F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.151F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox50.Text = "SSubLinea:";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.812F;
            // 
            // groupFooterSubSubLinea
            // 
            this.groupFooterSubSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSSLinea,
            this.txtFooterClaveSSLinea,
            this.txtFooterCantidadSSLinea});
            this.groupFooterSubSubLinea.Height = 0.2F;
            this.groupFooterSubSubLinea.Name = "groupFooterSubSubLinea";
            // 
            // groupHeaderSubSubSubLinea
            // 
            this.groupHeaderSubSubSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSSSLineaClave,
            this.txtSubSubSubLineaNombre,
            this.textBox53,
            this.textBox54});
            this.groupHeaderSubSubSubLinea.Height = 0.151F;
            this.groupHeaderSubSubSubLinea.Name = "groupHeaderSubSubSubLinea";
            // 
            // txtSSSLineaClave
            // 
            this.txtSSSLineaClave.CanShrink = true;
            this.txtSSSLineaClave.Height = 0.125F;
            this.txtSSSLineaClave.Left = 0.96F;
            this.txtSSSLineaClave.Name = "txtSSSLineaClave";
            this.txtSSSLineaClave.OutputFormat = resources.GetString("txtSSSLineaClave.OutputFormat");
            this.txtSSSLineaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSSSLineaClave.Text = "5120";
            this.txtSSSLineaClave.Top = 0F;
            this.txtSSSLineaClave.Width = 0.54F;
            // 
            // txtSubSubSubLineaNombre
            // 
            this.txtSubSubSubLineaNombre.CanShrink = true;
            this.txtSubSubSubLineaNombre.Height = 0.125F;
            this.txtSubSubSubLineaNombre.Left = 1.548F;
            this.txtSubSubSubLineaNombre.MultiLine = false;
            this.txtSubSubSubLineaNombre.Name = "txtSubSubSubLineaNombre";
            this.txtSubSubSubLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtSubSubSubLineaNombre.Text = null;
            this.txtSubSubSubLineaNombre.Top = 0F;
            this.txtSubSubSubLineaNombre.Width = 6.116F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.Height = 0.125F;
            this.textBox53.Left = 7.690014F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox53.Text = ".";
            this.textBox53.Top = 3.72529E-09F;
            this.textBox53.Width = 0.0439992F;
            // 
            // textBox54
            // 
            this.textBox54.CanShrink = true;
            this.textBox54.Height = 0.151F;
            this.textBox54.Left = 0F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox54.Text = "SSSubLinea:";
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.812F;
            // 
            // groupFooterSubSubSubLinea
            // 
            this.groupFooterSubSubSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSSSLinea,
            this.txtFooterClaveSSSLinea,
            this.txtFooterCantidadSSSLinea});
            this.groupFooterSubSubSubLinea.Height = 0.175F;
            this.groupFooterSubSubSubLinea.Name = "groupFooterSubSubSubLinea";
            // 
            // lblTotalCategoria
            // 
            this.lblTotalCategoria.CanShrink = true;
            this.lblTotalCategoria.Height = 0.125F;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Total Categoria:";
            this.lblTotalCategoria.Top = 0F;
            this.lblTotalCategoria.Width = 0.943F;
            // 
            // txtFooterClaveCategoria
            // 
            this.txtFooterClaveCategoria.CanShrink = true;
            this.txtFooterClaveCategoria.DataField = "CatClave";
            this.txtFooterClaveCategoria.Height = 0.125F;
            this.txtFooterClaveCategoria.Left = 0.96F;
            this.txtFooterClaveCategoria.Name = "txtFooterClaveCategoria";
            this.txtFooterClaveCategoria.OutputFormat = resources.GetString("txtFooterClaveCategoria.OutputFormat");
            this.txtFooterClaveCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveCategoria.Text = "1";
            this.txtFooterClaveCategoria.Top = 0F;
            this.txtFooterClaveCategoria.Width = 0.54F;
            // 
            // txtCantidadCategoria
            // 
            this.txtCantidadCategoria.DataField = "Cantidad";
            this.txtCantidadCategoria.Height = 0.125F;
            this.txtCantidadCategoria.Left = 3.307F;
            this.txtCantidadCategoria.Name = "txtCantidadCategoria";
            this.txtCantidadCategoria.OutputFormat = resources.GetString("txtCantidadCategoria.OutputFormat");
            this.txtCantidadCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCantidadCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadCategoria.Text = "999.999.99";
            this.txtCantidadCategoria.Top = 0F;
            this.txtCantidadCategoria.Width = 0.7690001F;
            // 
            // lblTotalArticulo
            // 
            this.lblTotalArticulo.CanShrink = true;
            this.lblTotalArticulo.Height = 0.125F;
            this.lblTotalArticulo.Left = 0F;
            this.lblTotalArticulo.Name = "lblTotalArticulo";
            this.lblTotalArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalArticulo.Text = "Total Artículo:";
            this.lblTotalArticulo.Top = 0F;
            this.lblTotalArticulo.Width = 0.943F;
            // 
            // txtFooterClaveArticulo
            // 
            this.txtFooterClaveArticulo.CanShrink = true;
            this.txtFooterClaveArticulo.DataField = "ArtSerClave";
            this.txtFooterClaveArticulo.Height = 0.125F;
            this.txtFooterClaveArticulo.Left = 0.96F;
            this.txtFooterClaveArticulo.Name = "txtFooterClaveArticulo";
            this.txtFooterClaveArticulo.OutputFormat = resources.GetString("txtFooterClaveArticulo.OutputFormat");
            this.txtFooterClaveArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveArticulo.Text = "1";
            this.txtFooterClaveArticulo.Top = 0F;
            this.txtFooterClaveArticulo.Width = 0.54F;
            // 
            // txtFooterCantidadArticulo
            // 
            this.txtFooterCantidadArticulo.DataField = "Cantidad";
            this.txtFooterCantidadArticulo.Height = 0.125F;
            this.txtFooterCantidadArticulo.Left = 3.307F;
            this.txtFooterCantidadArticulo.Name = "txtFooterCantidadArticulo";
            this.txtFooterCantidadArticulo.OutputFormat = resources.GetString("txtFooterCantidadArticulo.OutputFormat");
            this.txtFooterCantidadArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadArticulo.SummaryGroup = "groupHeaderArticulo";
            this.txtFooterCantidadArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadArticulo.Text = "999.999.99";
            this.txtFooterCantidadArticulo.Top = 0F;
            this.txtFooterCantidadArticulo.Width = 0.769F;
            // 
            // lblTotalLinea
            // 
            this.lblTotalLinea.CanShrink = true;
            this.lblTotalLinea.Height = 0.125F;
            this.lblTotalLinea.Left = 0F;
            this.lblTotalLinea.Name = "lblTotalLinea";
            this.lblTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalLinea.Text = "Total Linea:";
            this.lblTotalLinea.Top = 0F;
            this.lblTotalLinea.Width = 0.943F;
            // 
            // txtFooterClaveLinea
            // 
            this.txtFooterClaveLinea.CanShrink = true;
            this.txtFooterClaveLinea.Height = 0.125F;
            this.txtFooterClaveLinea.Left = 0.96F;
            this.txtFooterClaveLinea.Name = "txtFooterClaveLinea";
            this.txtFooterClaveLinea.OutputFormat = resources.GetString("txtFooterClaveLinea.OutputFormat");
            this.txtFooterClaveLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveLinea.Text = "1";
            this.txtFooterClaveLinea.Top = 0F;
            this.txtFooterClaveLinea.Width = 0.54F;
            // 
            // txtFooterCantidadLinea
            // 
            this.txtFooterCantidadLinea.DataField = "Cantidad";
            this.txtFooterCantidadLinea.Height = 0.125F;
            this.txtFooterCantidadLinea.Left = 3.307F;
            this.txtFooterCantidadLinea.Name = "txtFooterCantidadLinea";
            this.txtFooterCantidadLinea.OutputFormat = resources.GetString("txtFooterCantidadLinea.OutputFormat");
            this.txtFooterCantidadLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadLinea.SummaryGroup = "groupHeaderLinea";
            this.txtFooterCantidadLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadLinea.Text = "999.999.99";
            this.txtFooterCantidadLinea.Top = 0F;
            this.txtFooterCantidadLinea.Width = 0.769F;
            // 
            // lblTotalSLinea
            // 
            this.lblTotalSLinea.CanShrink = true;
            this.lblTotalSLinea.Height = 0.125F;
            this.lblTotalSLinea.Left = 0F;
            this.lblTotalSLinea.Name = "lblTotalSLinea";
            this.lblTotalSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalSLinea.Text = "Total SLinea:";
            this.lblTotalSLinea.Top = 0F;
            this.lblTotalSLinea.Width = 0.943F;
            // 
            // txtFooterClaveSLinea
            // 
            this.txtFooterClaveSLinea.CanShrink = true;
            this.txtFooterClaveSLinea.Height = 0.125F;
            this.txtFooterClaveSLinea.Left = 0.96F;
            this.txtFooterClaveSLinea.Name = "txtFooterClaveSLinea";
            this.txtFooterClaveSLinea.OutputFormat = resources.GetString("txtFooterClaveSLinea.OutputFormat");
            this.txtFooterClaveSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveSLinea.Text = "1";
            this.txtFooterClaveSLinea.Top = 0F;
            this.txtFooterClaveSLinea.Width = 0.54F;
            // 
            // txtFooterCantidadSLinea
            // 
            this.txtFooterCantidadSLinea.DataField = "Cantidad";
            this.txtFooterCantidadSLinea.Height = 0.125F;
            this.txtFooterCantidadSLinea.Left = 3.307F;
            this.txtFooterCantidadSLinea.Name = "txtFooterCantidadSLinea";
            this.txtFooterCantidadSLinea.OutputFormat = resources.GetString("txtFooterCantidadSLinea.OutputFormat");
            this.txtFooterCantidadSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadSLinea.SummaryGroup = "groupHeaderSubLinea";
            this.txtFooterCantidadSLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadSLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadSLinea.Text = "999.999.99";
            this.txtFooterCantidadSLinea.Top = 0F;
            this.txtFooterCantidadSLinea.Width = 0.769F;
            // 
            // lblTotalSSLinea
            // 
            this.lblTotalSSLinea.CanShrink = true;
            this.lblTotalSSLinea.Height = 0.125F;
            this.lblTotalSSLinea.Left = 0F;
            this.lblTotalSSLinea.Name = "lblTotalSSLinea";
            this.lblTotalSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalSSLinea.Text = "Total SSLinea:";
            this.lblTotalSSLinea.Top = 0F;
            this.lblTotalSSLinea.Width = 0.943F;
            // 
            // txtFooterClaveSSLinea
            // 
            this.txtFooterClaveSSLinea.CanShrink = true;
            this.txtFooterClaveSSLinea.Height = 0.125F;
            this.txtFooterClaveSSLinea.Left = 0.96F;
            this.txtFooterClaveSSLinea.Name = "txtFooterClaveSSLinea";
            this.txtFooterClaveSSLinea.OutputFormat = resources.GetString("txtFooterClaveSSLinea.OutputFormat");
            this.txtFooterClaveSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveSSLinea.Text = "1";
            this.txtFooterClaveSSLinea.Top = 0F;
            this.txtFooterClaveSSLinea.Width = 0.54F;
            // 
            // txtFooterCantidadSSLinea
            // 
            this.txtFooterCantidadSSLinea.DataField = "Cantidad";
            this.txtFooterCantidadSSLinea.Height = 0.125F;
            this.txtFooterCantidadSSLinea.Left = 3.307F;
            this.txtFooterCantidadSSLinea.Name = "txtFooterCantidadSSLinea";
            this.txtFooterCantidadSSLinea.OutputFormat = resources.GetString("txtFooterCantidadSSLinea.OutputFormat");
            this.txtFooterCantidadSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadSSLinea.SummaryGroup = "groupHeaderSubsubLinea";
            this.txtFooterCantidadSSLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadSSLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadSSLinea.Text = "999.999.99";
            this.txtFooterCantidadSSLinea.Top = 0F;
            this.txtFooterCantidadSSLinea.Width = 0.769F;
            // 
            // lblTotalSSSLinea
            // 
            this.lblTotalSSSLinea.CanShrink = true;
            this.lblTotalSSSLinea.Height = 0.125F;
            this.lblTotalSSSLinea.Left = 0F;
            this.lblTotalSSSLinea.Name = "lblTotalSSSLinea";
            this.lblTotalSSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalSSSLinea.Text = "Total SSSLinea:";
            this.lblTotalSSSLinea.Top = 0F;
            this.lblTotalSSSLinea.Width = 0.943F;
            // 
            // txtFooterClaveSSSLinea
            // 
            this.txtFooterClaveSSSLinea.CanShrink = true;
            this.txtFooterClaveSSSLinea.Height = 0.125F;
            this.txtFooterClaveSSSLinea.Left = 0.96F;
            this.txtFooterClaveSSSLinea.Name = "txtFooterClaveSSSLinea";
            this.txtFooterClaveSSSLinea.OutputFormat = resources.GetString("txtFooterClaveSSSLinea.OutputFormat");
            this.txtFooterClaveSSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveSSSLinea.Text = "1";
            this.txtFooterClaveSSSLinea.Top = 0F;
            this.txtFooterClaveSSSLinea.Width = 0.54F;
            // 
            // txtFooterCantidadSSSLinea
            // 
            this.txtFooterCantidadSSSLinea.DataField = "Cantidad";
            this.txtFooterCantidadSSSLinea.Height = 0.125F;
            this.txtFooterCantidadSSSLinea.Left = 3.307F;
            this.txtFooterCantidadSSSLinea.Name = "txtFooterCantidadSSSLinea";
            this.txtFooterCantidadSSSLinea.OutputFormat = resources.GetString("txtFooterCantidadSSSLinea.OutputFormat");
            this.txtFooterCantidadSSSLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadSSSLinea.SummaryGroup = "groupHeaderSubSubSubLinea";
            this.txtFooterCantidadSSSLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadSSSLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadSSSLinea.Text = "999.999.99";
            this.txtFooterCantidadSSSLinea.Top = 0F;
            this.txtFooterCantidadSSSLinea.Width = 0.769F;
            // 
            // lblTotalCuenta
            // 
            this.lblTotalCuenta.CanShrink = true;
            this.lblTotalCuenta.Height = 0.125F;
            this.lblTotalCuenta.Left = 0F;
            this.lblTotalCuenta.Name = "lblTotalCuenta";
            this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalCuenta.Text = "Total Cuenta:";
            this.lblTotalCuenta.Top = 0F;
            this.lblTotalCuenta.Width = 0.943F;
            // 
            // txtFooterClaveCuenta
            // 
            this.txtFooterClaveCuenta.CanShrink = true;
            this.txtFooterClaveCuenta.DataField = "CuenClave";
            this.txtFooterClaveCuenta.Height = 0.125F;
            this.txtFooterClaveCuenta.Left = 0.96F;
            this.txtFooterClaveCuenta.Name = "txtFooterClaveCuenta";
            this.txtFooterClaveCuenta.OutputFormat = resources.GetString("txtFooterClaveCuenta.OutputFormat");
            this.txtFooterClaveCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveCuenta.Text = "1";
            this.txtFooterClaveCuenta.Top = 0F;
            this.txtFooterClaveCuenta.Width = 0.54F;
            // 
            // txtFooterCantidadCuenta
            // 
            this.txtFooterCantidadCuenta.DataField = "Cantidad";
            this.txtFooterCantidadCuenta.Height = 0.125F;
            this.txtFooterCantidadCuenta.Left = 3.307F;
            this.txtFooterCantidadCuenta.Name = "txtFooterCantidadCuenta";
            this.txtFooterCantidadCuenta.OutputFormat = resources.GetString("txtFooterCantidadCuenta.OutputFormat");
            this.txtFooterCantidadCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadCuenta.SummaryGroup = "groupHeaderCuenta";
            this.txtFooterCantidadCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadCuenta.Text = "999.999.99";
            this.txtFooterCantidadCuenta.Top = 0F;
            this.txtFooterCantidadCuenta.Width = 0.769F;
            // 
            // lblTotalSucursal
            // 
            this.lblTotalSucursal.CanShrink = true;
            this.lblTotalSucursal.Height = 0.125F;
            this.lblTotalSucursal.Left = 0F;
            this.lblTotalSucursal.Name = "lblTotalSucursal";
            this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalSucursal.Text = "Total Sucursal:";
            this.lblTotalSucursal.Top = 0F;
            this.lblTotalSucursal.Width = 0.943F;
            // 
            // txtFooterClaveSucursal
            // 
            this.txtFooterClaveSucursal.CanShrink = true;
            this.txtFooterClaveSucursal.DataField = "SucursalClave";
            this.txtFooterClaveSucursal.Height = 0.125F;
            this.txtFooterClaveSucursal.Left = 0.9710001F;
            this.txtFooterClaveSucursal.Name = "txtFooterClaveSucursal";
            this.txtFooterClaveSucursal.OutputFormat = resources.GetString("txtFooterClaveSucursal.OutputFormat");
            this.txtFooterClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveSucursal.Text = "1";
            this.txtFooterClaveSucursal.Top = 0F;
            this.txtFooterClaveSucursal.Width = 0.54F;
            // 
            // txtFooterCantidadSucursal
            // 
            this.txtFooterCantidadSucursal.DataField = "Cantidad";
            this.txtFooterCantidadSucursal.Height = 0.125F;
            this.txtFooterCantidadSucursal.Left = 3.307F;
            this.txtFooterCantidadSucursal.Name = "txtFooterCantidadSucursal";
            this.txtFooterCantidadSucursal.OutputFormat = resources.GetString("txtFooterCantidadSucursal.OutputFormat");
            this.txtFooterCantidadSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtFooterCantidadSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadSucursal.Text = "999.999.99";
            this.txtFooterCantidadSucursal.Top = 0F;
            this.txtFooterCantidadSucursal.Width = 0.769F;
            // 
            // lblTotalEmpresa
            // 
            this.lblTotalEmpresa.CanShrink = true;
            this.lblTotalEmpresa.Height = 0.125F;
            this.lblTotalEmpresa.Left = 0F;
            this.lblTotalEmpresa.Name = "lblTotalEmpresa";
            this.lblTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalEmpresa.Text = "Total Empresa:";
            this.lblTotalEmpresa.Top = 0F;
            this.lblTotalEmpresa.Width = 0.943F;
            // 
            // txtFooterClaveEmpresa
            // 
            this.txtFooterClaveEmpresa.CanShrink = true;
            this.txtFooterClaveEmpresa.DataField = "EmpresaClave";
            this.txtFooterClaveEmpresa.Height = 0.125F;
            this.txtFooterClaveEmpresa.Left = 0.96F;
            this.txtFooterClaveEmpresa.Name = "txtFooterClaveEmpresa";
            this.txtFooterClaveEmpresa.OutputFormat = resources.GetString("txtFooterClaveEmpresa.OutputFormat");
            this.txtFooterClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterClaveEmpresa.Text = "1";
            this.txtFooterClaveEmpresa.Top = 0F;
            this.txtFooterClaveEmpresa.Width = 0.54F;
            // 
            // txtFooterCantidadEmpresa
            // 
            this.txtFooterCantidadEmpresa.DataField = "Cantidad";
            this.txtFooterCantidadEmpresa.Height = 0.125F;
            this.txtFooterCantidadEmpresa.Left = 3.307F;
            this.txtFooterCantidadEmpresa.Name = "txtFooterCantidadEmpresa";
            this.txtFooterCantidadEmpresa.OutputFormat = resources.GetString("txtFooterCantidadEmpresa.OutputFormat");
            this.txtFooterCantidadEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtFooterCantidadEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtFooterCantidadEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFooterCantidadEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFooterCantidadEmpresa.Text = "999.999.99";
            this.txtFooterCantidadEmpresa.Top = 0F;
            this.txtFooterCantidadEmpresa.Width = 0.769F;
            // 
            // rptInformacionAduanera
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.858333F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuenta);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.groupHeaderLinea);
            this.Sections.Add(this.groupHeaderSubLinea);
            this.Sections.Add(this.groupHeaderSubsubLinea);
            this.Sections.Add(this.groupHeaderSubSubSubLinea);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterSubSubSubLinea);
            this.Sections.Add(this.groupFooterSubSubLinea);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptInformacionAduanera_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rptInformacionAduanera_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiinimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLineaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSLineaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubLineaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSSLineaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubLineaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSSSLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterCantidadEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
