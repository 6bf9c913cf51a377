namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptEstadoResultados
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptEstadoResultados));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteActual = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteValue = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteActualValue = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtMesActual = new DataDynamics.ActiveReports.TextBox();
            this.txtMesPeriodo = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtResultadoActualImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtResultadoImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.rbPiePagina = new DataDynamics.ActiveReports.RichTextBox();
            this.ghRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.txtRubroNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroId = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.gfRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
            this.lr1 = new DataDynamics.ActiveReports.Line();
            this.lr11 = new DataDynamics.ActiveReports.Line();
            this.lr2 = new DataDynamics.ActiveReports.Line();
            this.lr22 = new DataDynamics.ActiveReports.Line();
            this.lr111 = new DataDynamics.ActiveReports.Line();
            this.lr222 = new DataDynamics.ActiveReports.Line();
            this.lr4 = new DataDynamics.ActiveReports.Line();
            this.lr44 = new DataDynamics.ActiveReports.Line();
            this.lr444 = new DataDynamics.ActiveReports.Line();
            this.lr5 = new DataDynamics.ActiveReports.Line();
            this.lr55 = new DataDynamics.ActiveReports.Line();
            this.lr555 = new DataDynamics.ActiveReports.Line();
            this.ghSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSubRubroNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.gfSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualSubRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualSubRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
            this.lsr1 = new DataDynamics.ActiveReports.Line();
            this.lsr11 = new DataDynamics.ActiveReports.Line();
            this.lsr2 = new DataDynamics.ActiveReports.Line();
            this.lsr22 = new DataDynamics.ActiveReports.Line();
            this.lsr111 = new DataDynamics.ActiveReports.Line();
            this.lsr222 = new DataDynamics.ActiveReports.Line();
            this.lsr4 = new DataDynamics.ActiveReports.Line();
            this.lsr44 = new DataDynamics.ActiveReports.Line();
            this.lsr444 = new DataDynamics.ActiveReports.Line();
            this.lsr5 = new DataDynamics.ActiveReports.Line();
            this.lsr55 = new DataDynamics.ActiveReports.Line();
            this.lsr555 = new DataDynamics.ActiveReports.Line();
            this.ghSubSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSubSubSubRubroNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.gfSubSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSubSubRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualSubSubRubro = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubSubRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalActualSubSubRubroValue = new DataDynamics.ActiveReports.TextBox();
            this.lssr1 = new DataDynamics.ActiveReports.Line();
            this.lssr11 = new DataDynamics.ActiveReports.Line();
            this.lssr2 = new DataDynamics.ActiveReports.Line();
            this.lssr22 = new DataDynamics.ActiveReports.Line();
            this.lssr111 = new DataDynamics.ActiveReports.Line();
            this.lssr222 = new DataDynamics.ActiveReports.Line();
            this.lssr4 = new DataDynamics.ActiveReports.Line();
            this.lssr44 = new DataDynamics.ActiveReports.Line();
            this.lssr444 = new DataDynamics.ActiveReports.Line();
            this.lssr5 = new DataDynamics.ActiveReports.Line();
            this.lssr55 = new DataDynamics.ActiveReports.Line();
            this.lssr555 = new DataDynamics.ActiveReports.Line();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteActualValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentajeActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentajeActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentajeActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubRubroNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentajeActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaContableNombre,
            this.txtImporte,
            this.txtImporteActual,
            this.txtImporteValue,
            this.txtImporteActualValue,
            this.textBox21,
            this.txtPorcentaje,
            this.txtPorcentajeActual});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.15F;
            this.txtCuentaContableNombre.Left = 0.84F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-size: 10pt";
            this.txtCuentaContableNombre.Text = null;
            this.txtCuentaContableNombre.Top = 0F;
            this.txtCuentaContableNombre.Width = 3.107F;
            // 
            // txtImporte
            // 
            this.txtImporte.Height = 0.15F;
            this.txtImporte.Left = 4.099F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-size: 10pt; text-align: right";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.167F;
            // 
            // txtImporteActual
            // 
            this.txtImporteActual.Height = 0.15F;
            this.txtImporteActual.Left = 5.841007F;
            this.txtImporteActual.Name = "txtImporteActual";
            this.txtImporteActual.OutputFormat = resources.GetString("txtImporteActual.OutputFormat");
            this.txtImporteActual.Style = "font-size: 10pt; text-align: right";
            this.txtImporteActual.Text = null;
            this.txtImporteActual.Top = 0F;
            this.txtImporteActual.Width = 1.167001F;
            // 
            // txtImporteValue
            // 
            this.txtImporteValue.DataField = "Importe";
            this.txtImporteValue.Height = 0.14F;
            this.txtImporteValue.Left = 5.581F;
            this.txtImporteValue.Name = "txtImporteValue";
            this.txtImporteValue.OutputFormat = resources.GetString("txtImporteValue.OutputFormat");
            this.txtImporteValue.Style = "font-size: 8pt; text-align: right";
            this.txtImporteValue.Text = null;
            this.txtImporteValue.Top = 0.9630001F;
            this.txtImporteValue.Visible = false;
            this.txtImporteValue.Width = 1.167F;
            // 
            // txtImporteActualValue
            // 
            this.txtImporteActualValue.DataField = "ImporteActual";
            this.txtImporteActualValue.Height = 0.14F;
            this.txtImporteActualValue.Left = 6.768F;
            this.txtImporteActualValue.Name = "txtImporteActualValue";
            this.txtImporteActualValue.OutputFormat = resources.GetString("txtImporteActualValue.OutputFormat");
            this.txtImporteActualValue.Style = "font-size: 8pt; text-align: right";
            this.txtImporteActualValue.Text = null;
            this.txtImporteActualValue.Top = 0.9630001F;
            this.txtImporteActualValue.Visible = false;
            this.txtImporteActualValue.Width = 1.167F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 7.503006F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: White; font-size: 10pt; font-weight: normal; text-align: left";
            this.textBox21.Text = "r";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.094F;
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.Height = 0.15F;
            this.txtPorcentaje.Left = 5.346007F;
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.OutputFormat = resources.GetString("txtPorcentaje.OutputFormat");
            this.txtPorcentaje.Style = "font-size: 10pt; text-align: right";
            this.txtPorcentaje.Text = null;
            this.txtPorcentaje.Top = 0F;
            this.txtPorcentaje.Width = 0.375F;
            // 
            // txtPorcentajeActual
            // 
            this.txtPorcentajeActual.Height = 0.15F;
            this.txtPorcentajeActual.Left = 7.088006F;
            this.txtPorcentajeActual.Name = "txtPorcentajeActual";
            this.txtPorcentajeActual.OutputFormat = resources.GetString("txtPorcentajeActual.OutputFormat");
            this.txtPorcentajeActual.Style = "font-size: 10pt; text-align: right";
            this.txtPorcentajeActual.Text = null;
            this.txtPorcentajeActual.Top = 0F;
            this.txtPorcentajeActual.Width = 0.375F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtMesActual,
            this.txtMesPeriodo,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox3,
            this.textBox17,
            this.textBox30,
            this.textBox31});
            this.groupHeader1.Height = 0.5F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // txtMesActual
            // 
            this.txtMesActual.DataField = "RubroNombre";
            this.txtMesActual.Height = 0.15F;
            this.txtMesActual.Left = 5.841001F;
            this.txtMesActual.Name = "txtMesActual";
            this.txtMesActual.Style = "font-size: 10pt; font-weight: bold; text-align: center";
            this.txtMesActual.Text = null;
            this.txtMesActual.Top = 0F;
            this.txtMesActual.Width = 1.636F;
            // 
            // txtMesPeriodo
            // 
            this.txtMesPeriodo.DataField = "RubroNombre";
            this.txtMesPeriodo.Height = 0.15F;
            this.txtMesPeriodo.Left = 4.099F;
            this.txtMesPeriodo.Name = "txtMesPeriodo";
            this.txtMesPeriodo.Style = "font-size: 10pt; font-weight: bold; text-align: center";
            this.txtMesPeriodo.Text = null;
            this.txtMesPeriodo.Top = 0F;
            this.txtMesPeriodo.Width = 1.622F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.18F;
            this.textBox4.Left = 0.84F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 10pt; font-weight: normal";
            this.textBox4.Text = "C o n c e p t o";
            this.textBox4.Top = 0.18F;
            this.textBox4.Width = 3.107F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.18F;
            this.textBox5.Left = 5.841001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 10pt; font-weight: normal; text-align: right";
            this.textBox5.Text = "I m p o r t e";
            this.textBox5.Top = 0.18F;
            this.textBox5.Width = 1.167F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.18F;
            this.textBox6.Left = 4.099F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 10pt; font-weight: normal; text-align: right";
            this.textBox6.Text = "I m p o r t e";
            this.textBox6.Top = 0.18F;
            this.textBox6.Width = 1.167F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 7.503F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox3.Text = "r";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.09399998F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.18F;
            this.textBox17.Left = 7.503F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox17.Text = "r";
            this.textBox17.Top = 0.18F;
            this.textBox17.Width = 0.094F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.18F;
            this.textBox30.Left = 5.346F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-size: 10pt; font-weight: normal; text-align: right";
            this.textBox30.Text = "%";
            this.textBox30.Top = 0.18F;
            this.textBox30.Width = 0.3749998F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.18F;
            this.textBox31.Left = 7.087999F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-size: 10pt; font-weight: normal; text-align: right";
            this.textBox31.Text = "%";
            this.textBox31.Top = 0.18F;
            this.textBox31.Width = 0.3749997F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtResultadoActualImporte,
            this.txtResultadoImporte,
            this.textBox16,
            this.textBox25,
            this.txtTotalPorcentaje,
            this.txtTotalPorcentajeActual,
            this.line1,
            this.line3,
            this.line5,
            this.line6,
            this.line8,
            this.line2,
            this.line4,
            this.line7});
            this.groupFooter1.Height = 0.3099445F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // txtResultadoActualImporte
            // 
            this.txtResultadoActualImporte.Height = 0.15F;
            this.txtResultadoActualImporte.Left = 5.841001F;
            this.txtResultadoActualImporte.Name = "txtResultadoActualImporte";
            this.txtResultadoActualImporte.OutputFormat = resources.GetString("txtResultadoActualImporte.OutputFormat");
            this.txtResultadoActualImporte.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.txtResultadoActualImporte.Text = null;
            this.txtResultadoActualImporte.Top = 0.133F;
            this.txtResultadoActualImporte.Width = 1.167F;
            // 
            // txtResultadoImporte
            // 
            this.txtResultadoImporte.Height = 0.15F;
            this.txtResultadoImporte.Left = 4.099F;
            this.txtResultadoImporte.Name = "txtResultadoImporte";
            this.txtResultadoImporte.OutputFormat = resources.GetString("txtResultadoImporte.OutputFormat");
            this.txtResultadoImporte.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.txtResultadoImporte.Text = null;
            this.txtResultadoImporte.Top = 0.133F;
            this.txtResultadoImporte.Width = 1.167F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 0.84F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.textBox16.Text = "Resultado del Ejercicio:";
            this.textBox16.Top = 0.133F;
            this.textBox16.Width = 3.107F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 7.503001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox25.Text = "r";
            this.textBox25.Top = 0.133F;
            this.textBox25.Width = 0.09399986F;
            // 
            // txtTotalPorcentaje
            // 
            this.txtTotalPorcentaje.Height = 0.15F;
            this.txtTotalPorcentaje.Left = 5.346F;
            this.txtTotalPorcentaje.Name = "txtTotalPorcentaje";
            this.txtTotalPorcentaje.OutputFormat = resources.GetString("txtTotalPorcentaje.OutputFormat");
            this.txtTotalPorcentaje.Style = "font-size: 10pt; text-align: right";
            this.txtTotalPorcentaje.Text = null;
            this.txtTotalPorcentaje.Top = 0.133F;
            this.txtTotalPorcentaje.Width = 0.375F;
            // 
            // txtTotalPorcentajeActual
            // 
            this.txtTotalPorcentajeActual.Height = 0.15F;
            this.txtTotalPorcentajeActual.Left = 7.088001F;
            this.txtTotalPorcentajeActual.Name = "txtTotalPorcentajeActual";
            this.txtTotalPorcentajeActual.OutputFormat = resources.GetString("txtTotalPorcentajeActual.OutputFormat");
            this.txtTotalPorcentajeActual.Style = "font-size: 10pt; text-align: right";
            this.txtTotalPorcentajeActual.Text = null;
            this.txtTotalPorcentajeActual.Top = 0.133F;
            this.txtTotalPorcentajeActual.Width = 0.375F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.099F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.283F;
            this.line1.Width = 1.167001F;
            this.line1.X1 = 4.099F;
            this.line1.X2 = 5.266001F;
            this.line1.Y1 = 0.283F;
            this.line1.Y2 = 0.283F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.099F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.303F;
            this.line3.Width = 1.167001F;
            this.line3.X1 = 4.099F;
            this.line3.X2 = 5.266001F;
            this.line3.Y1 = 0.303F;
            this.line3.Y2 = 0.303F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 5.841001F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.303F;
            this.line5.Width = 1.167F;
            this.line5.X1 = 5.841001F;
            this.line5.X2 = 7.008001F;
            this.line5.Y1 = 0.303F;
            this.line5.Y2 = 0.303F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.841001F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.283F;
            this.line6.Width = 1.167F;
            this.line6.X1 = 5.841001F;
            this.line6.X2 = 7.008001F;
            this.line6.Y1 = 0.283F;
            this.line6.Y2 = 0.283F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 5.346F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.283F;
            this.line8.Width = 0.375F;
            this.line8.X1 = 5.346F;
            this.line8.X2 = 5.721F;
            this.line8.Y1 = 0.283F;
            this.line8.Y2 = 0.283F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 5.346F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.303F;
            this.line2.Width = 0.375F;
            this.line2.X1 = 5.346F;
            this.line2.X2 = 5.721F;
            this.line2.Y1 = 0.303F;
            this.line2.Y2 = 0.303F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 7.088F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.303F;
            this.line4.Width = 0.375F;
            this.line4.X1 = 7.088F;
            this.line4.X2 = 7.463F;
            this.line4.Y1 = 0.303F;
            this.line4.Y2 = 0.303F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 7.088F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.283F;
            this.line7.Width = 0.375F;
            this.line7.X1 = 7.088F;
            this.line7.X2 = 7.463F;
            this.line7.Y1 = 0.283F;
            this.line7.Y2 = 0.283F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.rbPiePagina});
            this.reportFooter1.Height = 0.229F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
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
            this.rbPiePagina.Width = 7.801001F;
            // 
            // ghRubro
            // 
            this.ghRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtRubroNombre,
            this.txtRubroId,
            this.textBox18});
            this.ghRubro.DataField = "RubroId";
            this.ghRubro.Height = 0.05F;
            this.ghRubro.Name = "ghRubro";
            this.ghRubro.Format += new System.EventHandler(this.ghRubro_Format);
            // 
            // txtRubroNombre
            // 
            this.txtRubroNombre.DataField = "RubroNombre";
            this.txtRubroNombre.Height = 0.14F;
            this.txtRubroNombre.Left = 0.91F;
            this.txtRubroNombre.Name = "txtRubroNombre";
            this.txtRubroNombre.Style = "font-size: 8pt";
            this.txtRubroNombre.Text = null;
            this.txtRubroNombre.Top = 0.11F;
            this.txtRubroNombre.Width = 2.149F;
            // 
            // txtRubroId
            // 
            this.txtRubroId.DataField = "RubroId";
            this.txtRubroId.Height = 0.14F;
            this.txtRubroId.Left = 0.02F;
            this.txtRubroId.Name = "txtRubroId";
            this.txtRubroId.Style = "font-size: 8pt";
            this.txtRubroId.Text = null;
            this.txtRubroId.Top = 0.546F;
            this.txtRubroId.Visible = false;
            this.txtRubroId.Width = 5.522F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 3.079F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0.11F;
            this.textBox18.Width = 0.094F;
            // 
            // gfRubro
            // 
            this.gfRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.txtTotalRubro,
            this.txtTotalActualRubro,
            this.txtTotalRubroValue,
            this.txtTotalActualRubroValue,
            this.textBox24,
            this.txtRubroPorcentaje,
            this.txtRubroPorcentajeActual,
            this.lr1,
            this.lr11,
            this.lr2,
            this.lr22,
            this.lr111,
            this.lr222,
            this.lr4,
            this.lr44,
            this.lr444,
            this.lr5,
            this.lr55,
            this.lr555});
            this.gfRubro.Height = 0.6F;
            this.gfRubro.Name = "gfRubro";
            this.gfRubro.Format += new System.EventHandler(this.gfRubro_Format);
            // 
            // textBox11
            // 
            this.textBox11.DataField = "RubroNombre";
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0.84F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 10pt; text-align: right";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.1F;
            this.textBox11.Width = 3.107F;
            // 
            // txtTotalRubro
            // 
            this.txtTotalRubro.Height = 0.15F;
            this.txtTotalRubro.Left = 4.098995F;
            this.txtTotalRubro.Name = "txtTotalRubro";
            this.txtTotalRubro.OutputFormat = resources.GetString("txtTotalRubro.OutputFormat");
            this.txtTotalRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalRubro.Text = null;
            this.txtTotalRubro.Top = 0.1F;
            this.txtTotalRubro.Width = 1.167F;
            // 
            // txtTotalActualRubro
            // 
            this.txtTotalActualRubro.Height = 0.15F;
            this.txtTotalActualRubro.Left = 5.841001F;
            this.txtTotalActualRubro.Name = "txtTotalActualRubro";
            this.txtTotalActualRubro.OutputFormat = resources.GetString("txtTotalActualRubro.OutputFormat");
            this.txtTotalActualRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalActualRubro.Text = null;
            this.txtTotalActualRubro.Top = 0.1F;
            this.txtTotalActualRubro.Width = 1.167F;
            // 
            // txtTotalRubroValue
            // 
            this.txtTotalRubroValue.DataField = "Importe";
            this.txtTotalRubroValue.Height = 0.14F;
            this.txtTotalRubroValue.Left = 5.581F;
            this.txtTotalRubroValue.Name = "txtTotalRubroValue";
            this.txtTotalRubroValue.OutputFormat = resources.GetString("txtTotalRubroValue.OutputFormat");
            this.txtTotalRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalRubroValue.SummaryGroup = "ghRubro";
            this.txtTotalRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRubroValue.Text = null;
            this.txtTotalRubroValue.Top = 1.213F;
            this.txtTotalRubroValue.Visible = false;
            this.txtTotalRubroValue.Width = 1.167F;
            // 
            // txtTotalActualRubroValue
            // 
            this.txtTotalActualRubroValue.DataField = "ImporteActual";
            this.txtTotalActualRubroValue.Height = 0.14F;
            this.txtTotalActualRubroValue.Left = 6.768F;
            this.txtTotalActualRubroValue.Name = "txtTotalActualRubroValue";
            this.txtTotalActualRubroValue.OutputFormat = resources.GetString("txtTotalActualRubroValue.OutputFormat");
            this.txtTotalActualRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalActualRubroValue.SummaryGroup = "ghRubro";
            this.txtTotalActualRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalActualRubroValue.Text = null;
            this.txtTotalActualRubroValue.Top = 1.213F;
            this.txtTotalActualRubroValue.Visible = false;
            this.txtTotalActualRubroValue.Width = 1.167F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 7.503001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox24.Text = "r";
            this.textBox24.Top = 0.1F;
            this.textBox24.Width = 0.09399986F;
            // 
            // txtRubroPorcentaje
            // 
            this.txtRubroPorcentaje.Height = 0.15F;
            this.txtRubroPorcentaje.Left = 5.346001F;
            this.txtRubroPorcentaje.Name = "txtRubroPorcentaje";
            this.txtRubroPorcentaje.OutputFormat = resources.GetString("txtRubroPorcentaje.OutputFormat");
            this.txtRubroPorcentaje.Style = "font-size: 10pt; text-align: right";
            this.txtRubroPorcentaje.Text = null;
            this.txtRubroPorcentaje.Top = 0.1F;
            this.txtRubroPorcentaje.Width = 0.375F;
            // 
            // txtRubroPorcentajeActual
            // 
            this.txtRubroPorcentajeActual.Height = 0.15F;
            this.txtRubroPorcentajeActual.Left = 7.088001F;
            this.txtRubroPorcentajeActual.Name = "txtRubroPorcentajeActual";
            this.txtRubroPorcentajeActual.OutputFormat = resources.GetString("txtRubroPorcentajeActual.OutputFormat");
            this.txtRubroPorcentajeActual.Style = "font-size: 10pt; text-align: right";
            this.txtRubroPorcentajeActual.Text = null;
            this.txtRubroPorcentajeActual.Top = 0.1F;
            this.txtRubroPorcentajeActual.Width = 0.375F;
            // 
            // lr1
            // 
            this.lr1.Height = 0F;
            this.lr1.Left = 4.098995F;
            this.lr1.LineWeight = 1F;
            this.lr1.Name = "lr1";
            this.lr1.Top = 0.26F;
            this.lr1.Width = 1.167007F;
            this.lr1.X1 = 4.098995F;
            this.lr1.X2 = 5.266002F;
            this.lr1.Y1 = 0.26F;
            this.lr1.Y2 = 0.26F;
            // 
            // lr11
            // 
            this.lr11.Height = 0F;
            this.lr11.Left = 4.098995F;
            this.lr11.LineWeight = 1F;
            this.lr11.Name = "lr11";
            this.lr11.Top = 0.28F;
            this.lr11.Width = 1.167007F;
            this.lr11.X1 = 4.098995F;
            this.lr11.X2 = 5.266002F;
            this.lr11.Y1 = 0.28F;
            this.lr11.Y2 = 0.28F;
            // 
            // lr2
            // 
            this.lr2.Height = 0F;
            this.lr2.Left = 5.841001F;
            this.lr2.LineWeight = 1F;
            this.lr2.Name = "lr2";
            this.lr2.Top = 0.26F;
            this.lr2.Width = 1.167001F;
            this.lr2.X1 = 5.841001F;
            this.lr2.X2 = 7.008002F;
            this.lr2.Y1 = 0.26F;
            this.lr2.Y2 = 0.26F;
            // 
            // lr22
            // 
            this.lr22.Height = 0F;
            this.lr22.Left = 5.841001F;
            this.lr22.LineWeight = 1F;
            this.lr22.Name = "lr22";
            this.lr22.Top = 0.28F;
            this.lr22.Width = 1.167001F;
            this.lr22.X1 = 5.841001F;
            this.lr22.X2 = 7.008002F;
            this.lr22.Y1 = 0.28F;
            this.lr22.Y2 = 0.28F;
            // 
            // lr111
            // 
            this.lr111.Height = 0F;
            this.lr111.Left = 4.098995F;
            this.lr111.LineWeight = 1F;
            this.lr111.Name = "lr111";
            this.lr111.Top = 0.1F;
            this.lr111.Width = 1.167007F;
            this.lr111.X1 = 4.098995F;
            this.lr111.X2 = 5.266002F;
            this.lr111.Y1 = 0.1F;
            this.lr111.Y2 = 0.1F;
            // 
            // lr222
            // 
            this.lr222.Height = 0F;
            this.lr222.Left = 5.841001F;
            this.lr222.LineWeight = 1F;
            this.lr222.Name = "lr222";
            this.lr222.Top = 0.1F;
            this.lr222.Width = 1.167001F;
            this.lr222.X1 = 5.841001F;
            this.lr222.X2 = 7.008002F;
            this.lr222.Y1 = 0.1F;
            this.lr222.Y2 = 0.1F;
            // 
            // lr4
            // 
            this.lr4.Height = 0F;
            this.lr4.Left = 5.346001F;
            this.lr4.LineWeight = 1F;
            this.lr4.Name = "lr4";
            this.lr4.Top = 0.1F;
            this.lr4.Width = 0.375001F;
            this.lr4.X1 = 5.346001F;
            this.lr4.X2 = 5.721002F;
            this.lr4.Y1 = 0.1F;
            this.lr4.Y2 = 0.1F;
            // 
            // lr44
            // 
            this.lr44.Height = 0F;
            this.lr44.Left = 5.346001F;
            this.lr44.LineWeight = 1F;
            this.lr44.Name = "lr44";
            this.lr44.Top = 0.26F;
            this.lr44.Width = 0.375001F;
            this.lr44.X1 = 5.346001F;
            this.lr44.X2 = 5.721002F;
            this.lr44.Y1 = 0.26F;
            this.lr44.Y2 = 0.26F;
            // 
            // lr444
            // 
            this.lr444.Height = 0F;
            this.lr444.Left = 5.346001F;
            this.lr444.LineWeight = 1F;
            this.lr444.Name = "lr444";
            this.lr444.Top = 0.28F;
            this.lr444.Width = 0.375001F;
            this.lr444.X1 = 5.346001F;
            this.lr444.X2 = 5.721002F;
            this.lr444.Y1 = 0.28F;
            this.lr444.Y2 = 0.28F;
            // 
            // lr5
            // 
            this.lr5.Height = 0F;
            this.lr5.Left = 7.088001F;
            this.lr5.LineWeight = 1F;
            this.lr5.Name = "lr5";
            this.lr5.Top = 0.1F;
            this.lr5.Width = 0.3750014F;
            this.lr5.X1 = 7.088001F;
            this.lr5.X2 = 7.463002F;
            this.lr5.Y1 = 0.1F;
            this.lr5.Y2 = 0.1F;
            // 
            // lr55
            // 
            this.lr55.Height = 0F;
            this.lr55.Left = 7.088001F;
            this.lr55.LineWeight = 1F;
            this.lr55.Name = "lr55";
            this.lr55.Top = 0.26F;
            this.lr55.Width = 0.3750014F;
            this.lr55.X1 = 7.088001F;
            this.lr55.X2 = 7.463002F;
            this.lr55.Y1 = 0.26F;
            this.lr55.Y2 = 0.26F;
            // 
            // lr555
            // 
            this.lr555.Height = 0F;
            this.lr555.Left = 7.088001F;
            this.lr555.LineWeight = 1F;
            this.lr555.Name = "lr555";
            this.lr555.Top = 0.28F;
            this.lr555.Width = 0.3750014F;
            this.lr555.X1 = 7.088001F;
            this.lr555.X2 = 7.463002F;
            this.lr555.Y1 = 0.28F;
            this.lr555.Y2 = 0.28F;
            // 
            // ghSubRubro
            // 
            this.ghSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubRubroNombre,
            this.txtSubRubroId,
            this.textBox19});
            this.ghSubRubro.DataField = "SubRubroId";
            this.ghSubRubro.Height = 0.05F;
            this.ghSubRubro.Name = "ghSubRubro";
            this.ghSubRubro.Format += new System.EventHandler(this.ghSubRubro_Format);
            // 
            // txtSubRubroNombre
            // 
            this.txtSubRubroNombre.DataField = "SubRubroNombre";
            this.txtSubRubroNombre.Height = 0.14F;
            this.txtSubRubroNombre.Left = 0.96F;
            this.txtSubRubroNombre.Name = "txtSubRubroNombre";
            this.txtSubRubroNombre.Style = "font-size: 8pt";
            this.txtSubRubroNombre.Text = null;
            this.txtSubRubroNombre.Top = 0.11F;
            this.txtSubRubroNombre.Width = 2.099F;
            // 
            // txtSubRubroId
            // 
            this.txtSubRubroId.DataField = "SubRubroId";
            this.txtSubRubroId.Height = 0.14F;
            this.txtSubRubroId.Left = 0.07F;
            this.txtSubRubroId.Name = "txtSubRubroId";
            this.txtSubRubroId.Style = "font-size: 8pt";
            this.txtSubRubroId.Text = null;
            this.txtSubRubroId.Top = 0.692F;
            this.txtSubRubroId.Visible = false;
            this.txtSubRubroId.Width = 5.472002F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 3.079F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox19.Text = "r";
            this.textBox19.Top = 0.11F;
            this.textBox19.Width = 0.094F;
            // 
            // gfSubRubro
            // 
            this.gfSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.txtTotalSubRubro,
            this.txtTotalActualSubRubro,
            this.txtTotalSubRubroValue,
            this.txtTotalActualSubRubroValue,
            this.textBox23,
            this.txtSubRubroPorcentaje,
            this.txtSubRubroPorcentajeActual,
            this.lsr1,
            this.lsr11,
            this.lsr2,
            this.lsr22,
            this.lsr111,
            this.lsr222,
            this.lsr4,
            this.lsr44,
            this.lsr444,
            this.lsr5,
            this.lsr55,
            this.lsr555});
            this.gfSubRubro.Height = 0.6F;
            this.gfSubRubro.Name = "gfSubRubro";
            this.gfSubRubro.Format += new System.EventHandler(this.gfSubRubro_Format);
            // 
            // textBox8
            // 
            this.textBox8.DataField = "SubRubroNombre";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 0.84F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 10pt; text-align: right";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.05F;
            this.textBox8.Width = 3.107F;
            // 
            // txtTotalSubRubro
            // 
            this.txtTotalSubRubro.Height = 0.15F;
            this.txtTotalSubRubro.Left = 4.098995F;
            this.txtTotalSubRubro.Name = "txtTotalSubRubro";
            this.txtTotalSubRubro.OutputFormat = resources.GetString("txtTotalSubRubro.OutputFormat");
            this.txtTotalSubRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalSubRubro.Text = null;
            this.txtTotalSubRubro.Top = 0.05F;
            this.txtTotalSubRubro.Width = 1.167F;
            // 
            // txtTotalActualSubRubro
            // 
            this.txtTotalActualSubRubro.Height = 0.15F;
            this.txtTotalActualSubRubro.Left = 5.841001F;
            this.txtTotalActualSubRubro.Name = "txtTotalActualSubRubro";
            this.txtTotalActualSubRubro.OutputFormat = resources.GetString("txtTotalActualSubRubro.OutputFormat");
            this.txtTotalActualSubRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalActualSubRubro.Text = null;
            this.txtTotalActualSubRubro.Top = 0.05F;
            this.txtTotalActualSubRubro.Width = 1.167F;
            // 
            // txtTotalSubRubroValue
            // 
            this.txtTotalSubRubroValue.DataField = "Importe";
            this.txtTotalSubRubroValue.Height = 0.14F;
            this.txtTotalSubRubroValue.Left = 2.959F;
            this.txtTotalSubRubroValue.Name = "txtTotalSubRubroValue";
            this.txtTotalSubRubroValue.OutputFormat = resources.GetString("txtTotalSubRubroValue.OutputFormat");
            this.txtTotalSubRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalSubRubroValue.SummaryGroup = "ghSubRubro";
            this.txtTotalSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSubRubroValue.Text = null;
            this.txtTotalSubRubroValue.Top = 0.9630001F;
            this.txtTotalSubRubroValue.Visible = false;
            this.txtTotalSubRubroValue.Width = 1.167F;
            // 
            // txtTotalActualSubRubroValue
            // 
            this.txtTotalActualSubRubroValue.DataField = "ImporteActual";
            this.txtTotalActualSubRubroValue.Height = 0.14F;
            this.txtTotalActualSubRubroValue.Left = 4.621F;
            this.txtTotalActualSubRubroValue.Name = "txtTotalActualSubRubroValue";
            this.txtTotalActualSubRubroValue.OutputFormat = resources.GetString("txtTotalActualSubRubroValue.OutputFormat");
            this.txtTotalActualSubRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalActualSubRubroValue.SummaryGroup = "ghSubRubro";
            this.txtTotalActualSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalActualSubRubroValue.Text = null;
            this.txtTotalActualSubRubroValue.Top = 0.9630001F;
            this.txtTotalActualSubRubroValue.Visible = false;
            this.txtTotalActualSubRubroValue.Width = 1.167F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 7.503001F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: White; font-size: 10pt; font-weight: normal; text-align: left";
            this.textBox23.Text = "r";
            this.textBox23.Top = 0.05F;
            this.textBox23.Width = 0.09399986F;
            // 
            // txtSubRubroPorcentaje
            // 
            this.txtSubRubroPorcentaje.Height = 0.15F;
            this.txtSubRubroPorcentaje.Left = 5.346001F;
            this.txtSubRubroPorcentaje.Name = "txtSubRubroPorcentaje";
            this.txtSubRubroPorcentaje.OutputFormat = resources.GetString("txtSubRubroPorcentaje.OutputFormat");
            this.txtSubRubroPorcentaje.Style = "font-size: 10pt; text-align: right";
            this.txtSubRubroPorcentaje.Text = null;
            this.txtSubRubroPorcentaje.Top = 0.05F;
            this.txtSubRubroPorcentaje.Width = 0.375F;
            // 
            // txtSubRubroPorcentajeActual
            // 
            this.txtSubRubroPorcentajeActual.Height = 0.15F;
            this.txtSubRubroPorcentajeActual.Left = 7.088001F;
            this.txtSubRubroPorcentajeActual.Name = "txtSubRubroPorcentajeActual";
            this.txtSubRubroPorcentajeActual.OutputFormat = resources.GetString("txtSubRubroPorcentajeActual.OutputFormat");
            this.txtSubRubroPorcentajeActual.Style = "font-size: 10pt; text-align: right";
            this.txtSubRubroPorcentajeActual.Text = null;
            this.txtSubRubroPorcentajeActual.Top = 0.05F;
            this.txtSubRubroPorcentajeActual.Width = 0.375F;
            // 
            // lsr1
            // 
            this.lsr1.Height = 0F;
            this.lsr1.Left = 4.098995F;
            this.lsr1.LineWeight = 1F;
            this.lsr1.Name = "lsr1";
            this.lsr1.Top = 0.28F;
            this.lsr1.Width = 1.167007F;
            this.lsr1.X1 = 4.098995F;
            this.lsr1.X2 = 5.266002F;
            this.lsr1.Y1 = 0.28F;
            this.lsr1.Y2 = 0.28F;
            // 
            // lsr11
            // 
            this.lsr11.Height = 0F;
            this.lsr11.Left = 4.098995F;
            this.lsr11.LineWeight = 1F;
            this.lsr11.Name = "lsr11";
            this.lsr11.Top = 0.3F;
            this.lsr11.Width = 1.167007F;
            this.lsr11.X1 = 4.098995F;
            this.lsr11.X2 = 5.266002F;
            this.lsr11.Y1 = 0.3F;
            this.lsr11.Y2 = 0.3F;
            // 
            // lsr2
            // 
            this.lsr2.Height = 0F;
            this.lsr2.Left = 5.841001F;
            this.lsr2.LineWeight = 1F;
            this.lsr2.Name = "lsr2";
            this.lsr2.Top = 0.28F;
            this.lsr2.Width = 1.167001F;
            this.lsr2.X1 = 5.841001F;
            this.lsr2.X2 = 7.008002F;
            this.lsr2.Y1 = 0.28F;
            this.lsr2.Y2 = 0.28F;
            // 
            // lsr22
            // 
            this.lsr22.Height = 0F;
            this.lsr22.Left = 5.841001F;
            this.lsr22.LineWeight = 1F;
            this.lsr22.Name = "lsr22";
            this.lsr22.Top = 0.3F;
            this.lsr22.Width = 1.167001F;
            this.lsr22.X1 = 5.841001F;
            this.lsr22.X2 = 7.008002F;
            this.lsr22.Y1 = 0.3F;
            this.lsr22.Y2 = 0.3F;
            // 
            // lsr111
            // 
            this.lsr111.Height = 0F;
            this.lsr111.Left = 4.098995F;
            this.lsr111.LineWeight = 1F;
            this.lsr111.Name = "lsr111";
            this.lsr111.Top = 0.05F;
            this.lsr111.Width = 1.167007F;
            this.lsr111.X1 = 4.098995F;
            this.lsr111.X2 = 5.266002F;
            this.lsr111.Y1 = 0.05F;
            this.lsr111.Y2 = 0.05F;
            // 
            // lsr222
            // 
            this.lsr222.Height = 0F;
            this.lsr222.Left = 5.841001F;
            this.lsr222.LineWeight = 1F;
            this.lsr222.Name = "lsr222";
            this.lsr222.Top = 0.05F;
            this.lsr222.Width = 1.167001F;
            this.lsr222.X1 = 5.841001F;
            this.lsr222.X2 = 7.008002F;
            this.lsr222.Y1 = 0.05F;
            this.lsr222.Y2 = 0.05F;
            // 
            // lsr4
            // 
            this.lsr4.Height = 0F;
            this.lsr4.Left = 5.346001F;
            this.lsr4.LineWeight = 1F;
            this.lsr4.Name = "lsr4";
            this.lsr4.Top = 0.05F;
            this.lsr4.Width = 0.375001F;
            this.lsr4.X1 = 5.346001F;
            this.lsr4.X2 = 5.721002F;
            this.lsr4.Y1 = 0.05F;
            this.lsr4.Y2 = 0.05F;
            // 
            // lsr44
            // 
            this.lsr44.Height = 0F;
            this.lsr44.Left = 5.346001F;
            this.lsr44.LineWeight = 1F;
            this.lsr44.Name = "lsr44";
            this.lsr44.Top = 0.28F;
            this.lsr44.Width = 0.375001F;
            this.lsr44.X1 = 5.346001F;
            this.lsr44.X2 = 5.721002F;
            this.lsr44.Y1 = 0.28F;
            this.lsr44.Y2 = 0.28F;
            // 
            // lsr444
            // 
            this.lsr444.Height = 0F;
            this.lsr444.Left = 5.346001F;
            this.lsr444.LineWeight = 1F;
            this.lsr444.Name = "lsr444";
            this.lsr444.Top = 0.3F;
            this.lsr444.Width = 0.375001F;
            this.lsr444.X1 = 5.346001F;
            this.lsr444.X2 = 5.721002F;
            this.lsr444.Y1 = 0.3F;
            this.lsr444.Y2 = 0.3F;
            // 
            // lsr5
            // 
            this.lsr5.Height = 0F;
            this.lsr5.Left = 7.088001F;
            this.lsr5.LineWeight = 1F;
            this.lsr5.Name = "lsr5";
            this.lsr5.Top = 0.05F;
            this.lsr5.Width = 0.3750014F;
            this.lsr5.X1 = 7.088001F;
            this.lsr5.X2 = 7.463002F;
            this.lsr5.Y1 = 0.05F;
            this.lsr5.Y2 = 0.05F;
            // 
            // lsr55
            // 
            this.lsr55.Height = 0F;
            this.lsr55.Left = 7.088001F;
            this.lsr55.LineWeight = 1F;
            this.lsr55.Name = "lsr55";
            this.lsr55.Top = 0.28F;
            this.lsr55.Width = 0.3750014F;
            this.lsr55.X1 = 7.088001F;
            this.lsr55.X2 = 7.463002F;
            this.lsr55.Y1 = 0.28F;
            this.lsr55.Y2 = 0.28F;
            // 
            // lsr555
            // 
            this.lsr555.Height = 0F;
            this.lsr555.Left = 7.088001F;
            this.lsr555.LineWeight = 1F;
            this.lsr555.Name = "lsr555";
            this.lsr555.Top = 0.3F;
            this.lsr555.Width = 0.3750014F;
            this.lsr555.X1 = 7.088001F;
            this.lsr555.X2 = 7.463002F;
            this.lsr555.Y1 = 0.3F;
            this.lsr555.Y2 = 0.3F;
            // 
            // ghSubSubRubro
            // 
            this.ghSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubSubSubRubroNombre,
            this.txtSubSubRubroId,
            this.textBox20});
            this.ghSubSubRubro.DataField = "SubSubRubroId";
            this.ghSubSubRubro.Height = 0.05F;
            this.ghSubSubRubro.Name = "ghSubSubRubro";
            this.ghSubSubRubro.Format += new System.EventHandler(this.ghSubSubRubro_Format);
            // 
            // txtSubSubSubRubroNombre
            // 
            this.txtSubSubSubRubroNombre.DataField = "SubSubRubroNombre";
            this.txtSubSubSubRubroNombre.Height = 0.14F;
            this.txtSubSubSubRubroNombre.Left = 1.01F;
            this.txtSubSubSubRubroNombre.Name = "txtSubSubSubRubroNombre";
            this.txtSubSubSubRubroNombre.Style = "font-size: 8pt";
            this.txtSubSubSubRubroNombre.Text = null;
            this.txtSubSubSubRubroNombre.Top = 0.271F;
            this.txtSubSubSubRubroNombre.Width = 2.049001F;
            // 
            // txtSubSubRubroId
            // 
            this.txtSubSubRubroId.DataField = "SubSubRubroId";
            this.txtSubSubRubroId.Height = 0.14F;
            this.txtSubSubRubroId.Left = 0.17F;
            this.txtSubSubRubroId.Name = "txtSubSubRubroId";
            this.txtSubSubRubroId.Style = "font-size: 8pt";
            this.txtSubSubRubroId.Text = null;
            this.txtSubSubRubroId.Top = 0.619F;
            this.txtSubSubRubroId.Visible = false;
            this.txtSubSubRubroId.Width = 5.372F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 3.079F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox20.Text = "r";
            this.textBox20.Top = 0.271F;
            this.textBox20.Width = 0.094F;
            // 
            // gfSubSubRubro
            // 
            this.gfSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSubSubRubro,
            this.txtSubSubRubroPorcentaje,
            this.txtTotalActualSubSubRubro,
            this.textBox22,
            this.txtSubSubRubroPorcentajeActual,
            this.textBox1,
            this.txtTotalSubSubRubroValue,
            this.txtTotalActualSubSubRubroValue,
            this.lssr1,
            this.lssr11,
            this.lssr2,
            this.lssr22,
            this.lssr111,
            this.lssr222,
            this.lssr4,
            this.lssr44,
            this.lssr444,
            this.lssr5,
            this.lssr55,
            this.lssr555});
            this.gfSubSubRubro.Height = 0.6F;
            this.gfSubSubRubro.Name = "gfSubSubRubro";
            this.gfSubSubRubro.Format += new System.EventHandler(this.gfSubSubRubro_Format);
            // 
            // txtTotalSubSubRubro
            // 
            this.txtTotalSubSubRubro.Height = 0.15F;
            this.txtTotalSubSubRubro.Left = 4.098995F;
            this.txtTotalSubSubRubro.Name = "txtTotalSubSubRubro";
            this.txtTotalSubSubRubro.OutputFormat = resources.GetString("txtTotalSubSubRubro.OutputFormat");
            this.txtTotalSubSubRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalSubSubRubro.Text = null;
            this.txtTotalSubSubRubro.Top = 0.07099999F;
            this.txtTotalSubSubRubro.Width = 1.167F;
            // 
            // txtSubSubRubroPorcentaje
            // 
            this.txtSubSubRubroPorcentaje.Height = 0.15F;
            this.txtSubSubRubroPorcentaje.Left = 5.346001F;
            this.txtSubSubRubroPorcentaje.Name = "txtSubSubRubroPorcentaje";
            this.txtSubSubRubroPorcentaje.OutputFormat = resources.GetString("txtSubSubRubroPorcentaje.OutputFormat");
            this.txtSubSubRubroPorcentaje.Style = "font-size: 10pt; text-align: right";
            this.txtSubSubRubroPorcentaje.Text = null;
            this.txtSubSubRubroPorcentaje.Top = 0.07099999F;
            this.txtSubSubRubroPorcentaje.Width = 0.375F;
            // 
            // txtTotalActualSubSubRubro
            // 
            this.txtTotalActualSubSubRubro.Height = 0.15F;
            this.txtTotalActualSubSubRubro.Left = 5.841001F;
            this.txtTotalActualSubSubRubro.Name = "txtTotalActualSubSubRubro";
            this.txtTotalActualSubSubRubro.OutputFormat = resources.GetString("txtTotalActualSubSubRubro.OutputFormat");
            this.txtTotalActualSubSubRubro.Style = "font-size: 10pt; text-align: right";
            this.txtTotalActualSubSubRubro.Text = null;
            this.txtTotalActualSubSubRubro.Top = 0.07099999F;
            this.txtTotalActualSubSubRubro.Width = 1.167001F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.15F;
            this.textBox22.Left = 7.503001F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: White; font-size: 10pt; font-weight: normal; text-align: left";
            this.textBox22.Text = "r";
            this.textBox22.Top = 0.071F;
            this.textBox22.Width = 0.094F;
            // 
            // txtSubSubRubroPorcentajeActual
            // 
            this.txtSubSubRubroPorcentajeActual.Height = 0.15F;
            this.txtSubSubRubroPorcentajeActual.Left = 7.088001F;
            this.txtSubSubRubroPorcentajeActual.Name = "txtSubSubRubroPorcentajeActual";
            this.txtSubSubRubroPorcentajeActual.OutputFormat = resources.GetString("txtSubSubRubroPorcentajeActual.OutputFormat");
            this.txtSubSubRubroPorcentajeActual.Style = "font-size: 10pt; text-align: right";
            this.txtSubSubRubroPorcentajeActual.Text = null;
            this.txtSubSubRubroPorcentajeActual.Top = 0.07099999F;
            this.txtSubSubRubroPorcentajeActual.Width = 0.375F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "SubSubRubroNombre";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0.84F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 10pt; text-align: right";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.071F;
            this.textBox1.Width = 3.107F;
            // 
            // txtTotalSubSubRubroValue
            // 
            this.txtTotalSubSubRubroValue.DataField = "Importe";
            this.txtTotalSubSubRubroValue.Height = 0.14F;
            this.txtTotalSubSubRubroValue.Left = 5.601F;
            this.txtTotalSubSubRubroValue.Name = "txtTotalSubSubRubroValue";
            this.txtTotalSubSubRubroValue.OutputFormat = resources.GetString("txtTotalSubSubRubroValue.OutputFormat");
            this.txtTotalSubSubRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalSubSubRubroValue.SummaryGroup = "ghSubSubRubro";
            this.txtTotalSubSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSubSubRubroValue.Text = null;
            this.txtTotalSubSubRubroValue.Top = 1.14F;
            this.txtTotalSubSubRubroValue.Visible = false;
            this.txtTotalSubSubRubroValue.Width = 1.167F;
            // 
            // txtTotalActualSubSubRubroValue
            // 
            this.txtTotalActualSubSubRubroValue.DataField = "ImporteActual";
            this.txtTotalActualSubSubRubroValue.Height = 0.14F;
            this.txtTotalActualSubSubRubroValue.Left = 6.768F;
            this.txtTotalActualSubSubRubroValue.Name = "txtTotalActualSubSubRubroValue";
            this.txtTotalActualSubSubRubroValue.OutputFormat = resources.GetString("txtTotalActualSubSubRubroValue.OutputFormat");
            this.txtTotalActualSubSubRubroValue.Style = "font-size: 8pt; text-align: right";
            this.txtTotalActualSubSubRubroValue.SummaryGroup = "ghSubSubRubro";
            this.txtTotalActualSubSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalActualSubSubRubroValue.Text = null;
            this.txtTotalActualSubSubRubroValue.Top = 1.14F;
            this.txtTotalActualSubSubRubroValue.Visible = false;
            this.txtTotalActualSubSubRubroValue.Width = 1.167F;
            // 
            // lssr1
            // 
            this.lssr1.Height = 0F;
            this.lssr1.Left = 4.098995F;
            this.lssr1.LineWeight = 1F;
            this.lssr1.Name = "lssr1";
            this.lssr1.Top = 0.301F;
            this.lssr1.Width = 1.167006F;
            this.lssr1.X1 = 4.098995F;
            this.lssr1.X2 = 5.266001F;
            this.lssr1.Y1 = 0.301F;
            this.lssr1.Y2 = 0.301F;
            // 
            // lssr11
            // 
            this.lssr11.Height = 0F;
            this.lssr11.Left = 4.098995F;
            this.lssr11.LineWeight = 1F;
            this.lssr11.Name = "lssr11";
            this.lssr11.Top = 0.321F;
            this.lssr11.Width = 1.167007F;
            this.lssr11.X1 = 4.098995F;
            this.lssr11.X2 = 5.266002F;
            this.lssr11.Y1 = 0.321F;
            this.lssr11.Y2 = 0.321F;
            // 
            // lssr2
            // 
            this.lssr2.Height = 0F;
            this.lssr2.Left = 5.841001F;
            this.lssr2.LineWeight = 1F;
            this.lssr2.Name = "lssr2";
            this.lssr2.Top = 0.301F;
            this.lssr2.Width = 1.167001F;
            this.lssr2.X1 = 5.841001F;
            this.lssr2.X2 = 7.008002F;
            this.lssr2.Y1 = 0.301F;
            this.lssr2.Y2 = 0.301F;
            // 
            // lssr22
            // 
            this.lssr22.Height = 0F;
            this.lssr22.Left = 5.841001F;
            this.lssr22.LineWeight = 1F;
            this.lssr22.Name = "lssr22";
            this.lssr22.Top = 0.321F;
            this.lssr22.Width = 1.167001F;
            this.lssr22.X1 = 5.841001F;
            this.lssr22.X2 = 7.008002F;
            this.lssr22.Y1 = 0.321F;
            this.lssr22.Y2 = 0.321F;
            // 
            // lssr111
            // 
            this.lssr111.Height = 0F;
            this.lssr111.Left = 4.098995F;
            this.lssr111.LineWeight = 1F;
            this.lssr111.Name = "lssr111";
            this.lssr111.Top = 0.07099999F;
            this.lssr111.Width = 1.167007F;
            this.lssr111.X1 = 4.098995F;
            this.lssr111.X2 = 5.266002F;
            this.lssr111.Y1 = 0.07099999F;
            this.lssr111.Y2 = 0.07099999F;
            // 
            // lssr222
            // 
            this.lssr222.Height = 0F;
            this.lssr222.Left = 5.841001F;
            this.lssr222.LineWeight = 1F;
            this.lssr222.Name = "lssr222";
            this.lssr222.Top = 0.07099999F;
            this.lssr222.Width = 1.167001F;
            this.lssr222.X1 = 5.841001F;
            this.lssr222.X2 = 7.008002F;
            this.lssr222.Y1 = 0.07099999F;
            this.lssr222.Y2 = 0.07099999F;
            // 
            // lssr4
            // 
            this.lssr4.Height = 0F;
            this.lssr4.Left = 5.346001F;
            this.lssr4.LineWeight = 1F;
            this.lssr4.Name = "lssr4";
            this.lssr4.Top = 0.07099999F;
            this.lssr4.Width = 0.375001F;
            this.lssr4.X1 = 5.346001F;
            this.lssr4.X2 = 5.721002F;
            this.lssr4.Y1 = 0.07099999F;
            this.lssr4.Y2 = 0.07099999F;
            // 
            // lssr44
            // 
            this.lssr44.Height = 0F;
            this.lssr44.Left = 5.346001F;
            this.lssr44.LineWeight = 1F;
            this.lssr44.Name = "lssr44";
            this.lssr44.Top = 0.301F;
            this.lssr44.Width = 0.375001F;
            this.lssr44.X1 = 5.346001F;
            this.lssr44.X2 = 5.721002F;
            this.lssr44.Y1 = 0.301F;
            this.lssr44.Y2 = 0.301F;
            // 
            // lssr444
            // 
            this.lssr444.Height = 0F;
            this.lssr444.Left = 5.346001F;
            this.lssr444.LineWeight = 1F;
            this.lssr444.Name = "lssr444";
            this.lssr444.Top = 0.321F;
            this.lssr444.Width = 0.375001F;
            this.lssr444.X1 = 5.346001F;
            this.lssr444.X2 = 5.721002F;
            this.lssr444.Y1 = 0.321F;
            this.lssr444.Y2 = 0.321F;
            // 
            // lssr5
            // 
            this.lssr5.Height = 0F;
            this.lssr5.Left = 7.088001F;
            this.lssr5.LineWeight = 1F;
            this.lssr5.Name = "lssr5";
            this.lssr5.Top = 0.07099999F;
            this.lssr5.Width = 0.3750014F;
            this.lssr5.X1 = 7.088001F;
            this.lssr5.X2 = 7.463002F;
            this.lssr5.Y1 = 0.07099999F;
            this.lssr5.Y2 = 0.07099999F;
            // 
            // lssr55
            // 
            this.lssr55.Height = 0F;
            this.lssr55.Left = 7.088001F;
            this.lssr55.LineWeight = 1F;
            this.lssr55.Name = "lssr55";
            this.lssr55.Top = 0.301F;
            this.lssr55.Width = 0.3750014F;
            this.lssr55.X1 = 7.088001F;
            this.lssr55.X2 = 7.463002F;
            this.lssr55.Y1 = 0.301F;
            this.lssr55.Y2 = 0.301F;
            // 
            // lssr555
            // 
            this.lssr555.Height = 0F;
            this.lssr555.Left = 7.088001F;
            this.lssr555.LineWeight = 1F;
            this.lssr555.Name = "lssr555";
            this.lssr555.Top = 0.321F;
            this.lssr555.Width = 0.3750014F;
            this.lssr555.X1 = 7.088001F;
            this.lssr555.X2 = 7.463002F;
            this.lssr555.Y1 = 0.321F;
            this.lssr555.Y2 = 0.321F;
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaNombre,
            this.textBox2,
            this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.25F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.15F;
            this.txtEmpresaNombre.Left = 0.247F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0.08000001F;
            this.txtEmpresaNombre.Width = 7.216F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "EmpresaClave";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 0.02000004F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.08000001F;
            this.textBox2.Width = 0.207F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.247F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.838F;
            this.txtEmpresaId.Visible = false;
            this.txtEmpresaId.Width = 1.29F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.txtSucursalNombre,
            this.textBox13,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.25F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox7
            // 
            this.textBox7.DataField = "EmpresaClave";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 0.02F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.08000001F;
            this.textBox7.Width = 0.207F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.15F;
            this.txtSucursalNombre.Left = 0.474F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0.08000001F;
            this.txtSucursalNombre.Width = 6.989F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "SucursalClave";
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.2469999F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.08000001F;
            this.textBox13.Width = 0.207F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.474F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 1.181F;
            this.txtSucursalId.Visible = false;
            this.txtSucursalId.Width = 0.9259999F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // rptEstadoResultados
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.14F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghRubro);
            this.Sections.Add(this.ghSubRubro);
            this.Sections.Add(this.ghSubSubRubro);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSubSubRubro);
            this.Sections.Add(this.gfSubRubro);
            this.Sections.Add(this.gfRubro);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteActualValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentajeActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentajeActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentajeActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubRubroNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentajeActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox txtCuentaContableNombre;
		private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.TextBox txtImporteActual;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.GroupHeader ghRubro;
		private DataDynamics.ActiveReports.TextBox txtRubroNombre;
		private DataDynamics.ActiveReports.TextBox txtRubroId;
        private DataDynamics.ActiveReports.GroupFooter gfRubro;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.RichTextBox rbPiePagina;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox txtTotalRubro;
		private DataDynamics.ActiveReports.TextBox txtTotalActualRubro;
		private DataDynamics.ActiveReports.TextBox txtMesActual;
		private DataDynamics.ActiveReports.TextBox txtResultadoActualImporte;
		private DataDynamics.ActiveReports.TextBox txtResultadoImporte;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.GroupHeader ghSubRubro;
		private DataDynamics.ActiveReports.TextBox txtSubRubroNombre;
		private DataDynamics.ActiveReports.TextBox txtSubRubroId;
		private DataDynamics.ActiveReports.TextBox txtMesPeriodo;
		private DataDynamics.ActiveReports.GroupFooter gfSubRubro;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtTotalSubRubro;
		private DataDynamics.ActiveReports.TextBox txtTotalActualSubRubro;
		private DataDynamics.ActiveReports.TextBox txtTotalSubRubroValue;
		private DataDynamics.ActiveReports.TextBox txtTotalActualSubRubroValue;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.GroupHeader ghSubSubRubro;
		private DataDynamics.ActiveReports.TextBox txtSubSubSubRubroNombre;
		private DataDynamics.ActiveReports.TextBox txtSubSubRubroId;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtImporteValue;
		private DataDynamics.ActiveReports.TextBox txtImporteActualValue;
		private DataDynamics.ActiveReports.TextBox txtTotalRubroValue;
		private DataDynamics.ActiveReports.TextBox txtTotalActualRubroValue;
		private DataDynamics.ActiveReports.GroupFooter gfSubSubRubro;
		private DataDynamics.ActiveReports.TextBox txtTotalSubSubRubro;
		private DataDynamics.ActiveReports.TextBox txtTotalActualSubSubRubro;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtTotalSubSubRubroValue;
		private DataDynamics.ActiveReports.TextBox txtTotalActualSubSubRubroValue;
		private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox txtEmpresaId;
		private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox txtPorcentaje;
		private DataDynamics.ActiveReports.TextBox txtPorcentajeActual;
		private DataDynamics.ActiveReports.TextBox txtRubroPorcentaje;
		private DataDynamics.ActiveReports.TextBox txtRubroPorcentajeActual;
		private DataDynamics.ActiveReports.TextBox txtSubRubroPorcentaje;
		private DataDynamics.ActiveReports.TextBox txtSubRubroPorcentajeActual;
		private DataDynamics.ActiveReports.TextBox txtSubSubRubroPorcentaje;
		private DataDynamics.ActiveReports.TextBox txtSubSubRubroPorcentajeActual;
		private DataDynamics.ActiveReports.TextBox txtTotalPorcentaje;
		private DataDynamics.ActiveReports.TextBox txtTotalPorcentajeActual;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox txtSucursalId;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line lr1;
        private DataDynamics.ActiveReports.Line lr11;
        private DataDynamics.ActiveReports.Line lr2;
        private DataDynamics.ActiveReports.Line lr22;
        private DataDynamics.ActiveReports.Line lr111;
        private DataDynamics.ActiveReports.Line lr222;
        private DataDynamics.ActiveReports.Line lr4;
        private DataDynamics.ActiveReports.Line lr44;
        private DataDynamics.ActiveReports.Line lr444;
        private DataDynamics.ActiveReports.Line lr5;
        private DataDynamics.ActiveReports.Line lr55;
        private DataDynamics.ActiveReports.Line lr555;
        private DataDynamics.ActiveReports.Line lsr1;
        private DataDynamics.ActiveReports.Line lsr11;
        private DataDynamics.ActiveReports.Line lsr2;
        private DataDynamics.ActiveReports.Line lsr22;
        private DataDynamics.ActiveReports.Line lsr111;
        private DataDynamics.ActiveReports.Line lsr222;
        private DataDynamics.ActiveReports.Line lsr4;
        private DataDynamics.ActiveReports.Line lsr44;
        private DataDynamics.ActiveReports.Line lsr444;
        private DataDynamics.ActiveReports.Line lsr5;
        private DataDynamics.ActiveReports.Line lsr55;
        private DataDynamics.ActiveReports.Line lsr555;
        private DataDynamics.ActiveReports.Line lssr1;
        private DataDynamics.ActiveReports.Line lssr11;
        private DataDynamics.ActiveReports.Line lssr2;
        private DataDynamics.ActiveReports.Line lssr22;
        private DataDynamics.ActiveReports.Line lssr111;
        private DataDynamics.ActiveReports.Line lssr222;
        private DataDynamics.ActiveReports.Line lssr4;
        private DataDynamics.ActiveReports.Line lssr44;
        private DataDynamics.ActiveReports.Line lssr444;
        private DataDynamics.ActiveReports.Line lssr5;
        private DataDynamics.ActiveReports.Line lssr55;
        private DataDynamics.ActiveReports.Line lssr555;
	}
}
