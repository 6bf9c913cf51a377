namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptListadoParaTomaInventarioFisico.
    /// </summary>
    partial class rptListadoParaTomaInventarioFisico
    {
		private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.Detail detail = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox txtClaveArticulo;
		private DataDynamics.ActiveReports.TextBox txtDescripcionArticulo;
		private DataDynamics.ActiveReports.TextBox txtUnidadMedida;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal = null;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventario = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario = null;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas = null;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderLinea = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterLineas = null;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.ReportHeader reportHeaderSubLinea = null;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1 = null;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea = null;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSublineas = null;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria = null;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria = null;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.Shape shape1;
		private DataDynamics.ActiveReports.Shape shape2;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.GroupFooter groupFooter4;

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptListadoParaTomaInventarioFisico));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtClaveArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtDescripcionArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedida = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter4 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLineas = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeaderSubLinea = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSublineas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.shape1 = new DataDynamics.ActiveReports.Shape();
            this.shape2 = new DataDynamics.ActiveReports.Shape();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.169F;
            this.textBox4.Left = 4.034F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline;" +
                " ddo-char-set: 1";
            this.textBox4.Text = "Conteo Físico";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.8900008F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.169F;
            this.textBox8.Left = -2.842171E-14F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Artículo";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.198001F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.169F;
            this.textBox9.Left = 1.228F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Descripción";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 2.75F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.169F;
            this.textBox13.Left = 4.984F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline;" +
                " text-justify: auto; ddo-char-set: 1";
            this.textBox13.Text = "Unidad";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.5160005F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveArticulo,
            this.txtDescripcionArticulo,
            this.txtUnidadMedida,
            this.shape1,
            this.shape2});
            this.detail.Height = 0.325F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtClaveArticulo
            // 
            this.txtClaveArticulo.DataField = "ArticuloClave";
            this.txtClaveArticulo.Height = 0.169F;
            this.txtClaveArticulo.Left = -2.384186E-07F;
            this.txtClaveArticulo.Name = "txtClaveArticulo";
            this.txtClaveArticulo.Style = "font-size: 8pt";
            this.txtClaveArticulo.Text = null;
            this.txtClaveArticulo.Top = 0F;
            this.txtClaveArticulo.Width = 1.198001F;
            // 
            // txtDescripcionArticulo
            // 
            this.txtDescripcionArticulo.CanGrow = false;
            this.txtDescripcionArticulo.DataField = "ArticuloNombre";
            this.txtDescripcionArticulo.Height = 0.169F;
            this.txtDescripcionArticulo.Left = 1.228F;
            this.txtDescripcionArticulo.Name = "txtDescripcionArticulo";
            this.txtDescripcionArticulo.Style = "font-size: 8pt";
            this.txtDescripcionArticulo.Text = null;
            this.txtDescripcionArticulo.Top = 0F;
            this.txtDescripcionArticulo.Width = 2.75F;
            // 
            // txtUnidadMedida
            // 
            this.txtUnidadMedida.DataField = "UnidadMedidaAbreviada";
            this.txtUnidadMedida.Height = 0.169F;
            this.txtUnidadMedida.Left = 4.984F;
            this.txtUnidadMedida.Name = "txtUnidadMedida";
            this.txtUnidadMedida.Style = "font-size: 8pt";
            this.txtUnidadMedida.Text = "Kg";
            this.txtUnidadMedida.Top = 0.056F;
            this.txtUnidadMedida.Width = 0.5160005F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.0104164F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox12});
            this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
            this.groupHeaderEmpresa.Height = 0.1273333F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // textBox1
            // 
            this.textBox1.DataField = "IdEmpresaNombre";
            this.textBox1.Height = 0.13F;
            this.textBox1.Left = 1.811F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 6.377001F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.13F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt";
            this.textBox2.Text = "Empresa:";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.198001F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "IdEmpresaClave";
            this.textBox12.Height = 0.13F;
            this.textBox12.Left = 1.248F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox12.Text = " ";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.5210001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox5,
            this.textBox14});
            this.groupHeaderSucursal.DataField = "IdSucursalClave";
            this.groupHeaderSucursal.Height = 0.125F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.13F;
            this.textBox3.Left = 0F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt";
            this.textBox3.Text = "Sucursal:";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.198001F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "IdSucursalNombre";
            this.textBox5.Height = 0.13F;
            this.textBox5.Left = 1.811F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 6.377F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "IdSucursalClave";
            this.textBox14.Height = 0.13F;
            this.textBox14.Left = 1.248F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox14.Text = " ";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.5210001F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Height = 0.01041667F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // groupHeaderCuentaInventario
            // 
            this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.textBox15});
            this.groupHeaderCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupHeaderCuentaInventario.Height = 0.1354167F;
            this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.13F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt";
            this.textBox6.Text = "Cuenta de Inventario:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.198001F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "IdCuentaInventarioNombre";
            this.textBox7.Height = 0.13F;
            this.textBox7.Left = 1.811F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 6.377F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "IdCuentaInventarioClave";
            this.textBox15.Height = 0.13F;
            this.textBox15.Left = 1.248F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox15.Text = " ";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.5210001F;
            // 
            // groupFooterCuentaInventario
            // 
            this.groupFooterCuentaInventario.Height = 0F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox4,
            this.textBox9,
            this.textBox13,
            this.textBox30});
            this.groupHeaderEtiquetas.Height = 0.169F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // groupFooter4
            // 
            this.groupFooter4.Height = 0F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // groupHeaderLinea
            // 
            this.groupHeaderLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.textBox17,
            this.textBox18});
            this.groupHeaderLinea.DataField = "LineaClave";
            this.groupHeaderLinea.Height = 0.1354167F;
            this.groupHeaderLinea.Name = "groupHeaderLinea";
            // 
            // textBox16
            // 
            this.textBox16.DataField = "LineaNombre";
            this.textBox16.Height = 0.13F;
            this.textBox16.Left = 1.811F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 6.377F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.13F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8pt";
            this.textBox17.Text = "Línea:";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.198001F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "LineaClave";
            this.textBox18.Height = 0.13F;
            this.textBox18.Left = 1.248F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox18.Text = " ";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.5210001F;
            // 
            // groupFooterLineas
            // 
            this.groupFooterLineas.Height = 0F;
            this.groupFooterLineas.Name = "groupFooterLineas";
            this.groupFooterLineas.Format += new System.EventHandler(this.groupFooterLineas_Format);
            // 
            // reportHeaderSubLinea
            // 
            this.reportHeaderSubLinea.Height = 0.25F;
            this.reportHeaderSubLinea.Name = "reportHeaderSubLinea";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupHeaderSubLinea
            // 
            this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox27,
            this.textBox28,
            this.textBox29});
            this.groupHeaderSubLinea.DataField = "LineaImpresion";
            this.groupHeaderSubLinea.Height = 0.269F;
            this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
            // 
            // textBox19
            // 
            this.textBox19.DataField = "LineaImpresionNombre";
            this.textBox19.Height = 0.13F;
            this.textBox19.Left = 1.811F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0.139F;
            this.textBox19.Width = 6.377F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "LineaImpresion";
            this.textBox20.Height = 0.13F;
            this.textBox20.Left = 1.248F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox20.Text = " ";
            this.textBox20.Top = 0.139F;
            this.textBox20.Width = 0.5210001F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.13F;
            this.textBox21.Left = 1.192093E-07F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 8pt";
            this.textBox21.Text = "SubLínea:";
            this.textBox21.Top = 0.139F;
            this.textBox21.Width = 1.198001F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "LineaNombre";
            this.textBox27.Height = 0.13F;
            this.textBox27.Left = 1.811F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 6.377F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.13F;
            this.textBox28.Left = 1.192093E-07F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 8pt";
            this.textBox28.Text = "Línea:";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.198001F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "LineaClave";
            this.textBox29.Height = 0.13F;
            this.textBox29.Left = 1.248F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = " ";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.5210001F;
            // 
            // groupFooterSublineas
            // 
            this.groupFooterSublineas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.textBox23});
            this.groupFooterSublineas.Height = 0.2291667F;
            this.groupFooterSublineas.Name = "groupFooterSublineas";
            this.groupFooterSublineas.Format += new System.EventHandler(this.groupFooterSublineas_Format);
            // 
            // textBox22
            // 
            this.textBox22.DataField = "LineaImpresion";
            this.textBox22.Height = 0.13F;
            this.textBox22.Left = 1.298F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox22.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox22.SummaryGroup = "groupHeaderSubLinea";
            this.textBox22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.textBox22.Text = " ";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5210001F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.13F;
            this.textBox23.Left = 0F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-size: 8pt";
            this.textBox23.Text = "Registros Lis/SLin:";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.198001F;
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox11,
            this.textBox24});
            this.groupHeaderCategoria.DataField = "CategoriaClave";
            this.groupHeaderCategoria.Height = 0.13F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            // 
            // textBox10
            // 
            this.textBox10.DataField = "CategoriaNombre";
            this.textBox10.Height = 0.13F;
            this.textBox10.Left = 1.811F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 6.377F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.13F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt";
            this.textBox11.Text = "Categoria:";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.198001F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "CategoriaClave";
            this.textBox24.Height = 0.13F;
            this.textBox24.Left = 1.248F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox24.Text = " ";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.5210001F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox25,
            this.textBox26});
            this.groupFooterCategoria.Height = 0.1875F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            // 
            // textBox25
            // 
            this.textBox25.DataField = "CategoriaClave";
            this.textBox25.Height = 0.13F;
            this.textBox25.Left = 1.298F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox25.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox25.SummaryGroup = "groupHeaderCategoria";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.textBox25.Text = " ";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.5210001F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.13F;
            this.textBox26.Left = 0F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 8pt";
            this.textBox26.Text = "Registros Categoria:";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.198001F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.292F;
            this.shape1.Left = 4.034F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = 10F;
            this.shape1.Top = 0F;
            this.shape1.Width = 0.8900003F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.292F;
            this.shape2.Left = 5.5F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = 9.999999F;
            this.shape2.Top = 0F;
            this.shape2.Width = 4.998F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.169F;
            this.textBox30.Left = 5.5F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline;" +
                " text-justify: auto; ddo-char-set: 1";
            this.textBox30.Text = "Observaciones/Series/Lotes/Pedimentos";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 4.998F;
            // 
            // rptListadoParaTomaInventarioFisico
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.53967F;
            this.Sections.Add(this.reportHeaderSubLinea);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuentaInventario);
            this.Sections.Add(this.groupHeaderLinea);
            this.Sections.Add(this.groupHeaderSubLinea);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSublineas);
            this.Sections.Add(this.groupFooterLineas);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptListadoParaTomaInventarioFisico_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rptListado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

    }
}
