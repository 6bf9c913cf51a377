#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Report of movements by source and subsequent document.
    /// </summary>
    public partial class rptVerificadordeMovimientosPorDocumentoOrigenDestino {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox txtTotalRegistrosSucursal;
        private DataDynamics.ActiveReports.TextBox lblTotalSucursal;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;

        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadordeMovimientosPorDocumentoOrigenDestino));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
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
            this.textBox12,
            this.textBox13,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox32,
            this.textBox34});
            this.detail.Height = 0.125F;
            this.detail.Name = "detail";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox9,
            this.textBox7,
            this.textBox14,
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox10,
            this.textBox11,
            this.textBox5,
            this.textBox2,
            this.textBox6,
            this.textBox31,
            this.textBox33});
            this.groupHeaderEtiquetas.Height = 0.338F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.169F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Fecha de";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.8560001F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.169F;
            this.textBox9.Left = 0.9299998F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Tipo de Comprobante";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.932F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.169F;
            this.textBox7.Left = 2.929F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Docto/Origen/Fuente";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1.4F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.169F;
            this.textBox14.Left = 5.861F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Cantidad";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 1.308F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.169F;
            this.textBox1.Left = 4.392F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Doctos/SubSecuentes";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.4F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.169F;
            this.textBox3.Left = 0F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Emision";
            this.textBox3.Top = 0.169F;
            this.textBox3.Width = 0.856F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.169F;
            this.textBox4.Left = 0.9299998F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Clave";
            this.textBox4.Top = 0.169F;
            this.textBox4.Width = 0.3320004F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.169F;
            this.textBox10.Left = 2.929F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Serie";
            this.textBox10.Top = 0.169F;
            this.textBox10.Width = 0.3750001F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.169F;
            this.textBox11.Left = 5.861F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Origen";
            this.textBox11.Top = 0.169F;
            this.textBox11.Width = 0.626F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox20,
            this.textBox21,
            this.textBox22});
            this.groupHeaderSucursal.Height = 0.151F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Height = 0F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // groupHeaderCuenta
            // 
            this.groupHeaderCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26});
            this.groupHeaderCuenta.Height = 0.151F;
            this.groupHeaderCuenta.Name = "groupHeaderCuenta";
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Height = 0F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox30});
            this.groupHeaderArticulo.Height = 0.151F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalRegistrosSucursal,
            this.lblTotalSucursal,
            this.textBox35,
            this.textBox36});
            this.groupFooterArticulo.Height = 0.2426667F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "SucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 0.882F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.DataField = "SucursalNombre";
            this.textBox20.Height = 0.125F;
            this.textBox20.Left = 1.16F;
            this.textBox20.MultiLine = false;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 6.116F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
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
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "Sucursal:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.812F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "SucursalClave";
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 0.615F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "1160";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.5009999F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "SucursalNombre";
            this.textBox24.Height = 0.125F;
            this.textBox24.Left = 1.16F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 6.116F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 7.690014F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 3.72529E-09F;
            this.textBox25.Width = 0.0439992F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.151F;
            this.textBox26.Left = 0F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = "Cuenta:";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.565F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "SucursalClave";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 0.615F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "1234567890123456789012345";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.134F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "SucursalNombre";
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 1.788F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 5.488F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.690014F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = ".";
            this.textBox29.Top = 3.72529E-09F;
            this.textBox29.Width = 0.0439992F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.151F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = "Articulo:";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.565F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.169F;
            this.textBox5.Left = 3.336F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Folio";
            this.textBox5.Top = 0.169F;
            this.textBox5.Width = 0.993F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.169F;
            this.textBox2.Left = 4.392F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Serie";
            this.textBox2.Top = 0.169F;
            this.textBox2.Width = 0.3750001F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.169F;
            this.textBox6.Left = 4.799F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Folio";
            this.textBox6.Top = 0.169F;
            this.textBox6.Width = 0.993F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "FechaEmision";
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 0F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.856F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "TipoComprobanteClave";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 0.9299999F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.3320001F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "DoctoOrigenSerie";
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 2.929F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.3750001F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "CantidadOrigen";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 5.861F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.626F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "DoctoOrigenFolio";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 3.336F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.993F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "DoctoSubSecuenteSerie";
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 4.392F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.3750001F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "DoctoSubSecuenteFolio";
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 4.799F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.993F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.169F;
            this.textBox31.Left = 1.33F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = "Nombre";
            this.textBox31.Top = 0.169F;
            this.textBox31.Width = 1.532F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "TipoComprobanteNombre";
            this.textBox32.Height = 0.125F;
            this.textBox32.Left = 1.33F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 1.532F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.169F;
            this.textBox33.Left = 6.543F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox33.Text = "SubSecue";
            this.textBox33.Top = 0.169F;
            this.textBox33.Width = 0.626F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "CantidadSubSecuente";
            this.textBox34.Height = 0.125F;
            this.textBox34.Left = 6.543F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.626F;
            // 
            // txtTotalRegistrosSucursal
            // 
            this.txtTotalRegistrosSucursal.CanShrink = true;
            this.txtTotalRegistrosSucursal.DataField = "ArticuloClave";
            this.txtTotalRegistrosSucursal.Height = 0.125F;
            this.txtTotalRegistrosSucursal.Left = 1.806F;
            this.txtTotalRegistrosSucursal.Name = "txtTotalRegistrosSucursal";
            this.txtTotalRegistrosSucursal.OutputFormat = resources.GetString("txtTotalRegistrosSucursal.OutputFormat");
            this.txtTotalRegistrosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalRegistrosSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosSucursal.SummaryGroup = "groupHeaderArticulo";
            this.txtTotalRegistrosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosSucursal.Text = "123";
            this.txtTotalRegistrosSucursal.Top = 0F;
            this.txtTotalRegistrosSucursal.Width = 0.4170001F;
            // 
            // lblTotalSucursal
            // 
            this.lblTotalSucursal.CanShrink = true;
            this.lblTotalSucursal.Height = 0.125F;
            this.lblTotalSucursal.Left = 0F;
            this.lblTotalSucursal.Name = "lblTotalSucursal";
            this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalSucursal.Text = "Registros Articulo:";
            this.lblTotalSucursal.Top = 0F;
            this.lblTotalSucursal.Width = 1.41F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "CantidadSubSecuente";
            this.textBox35.Height = 0.125F;
            this.textBox35.Left = 6.543F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.626F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "CantidadOrigen";
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 5.861F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeaderArticulo";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.626F;
            // 
            // rptVerificadordeMovimientosPorDocumentoOrigenDestino
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.104F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuenta);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

#pragma warning restore 1591
