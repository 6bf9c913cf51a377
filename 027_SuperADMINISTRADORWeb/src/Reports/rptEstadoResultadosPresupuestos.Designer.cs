namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadoResultadosPresupuestos : DataDynamics.ActiveReports.ActiveReport
	{
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptEstadoResultadosPresupuestos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteActual = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteValue = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteActualValue = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.txtPorcentaje = new DataDynamics.ActiveReports.TextBox();
			this.txtPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
			this.txtImportePresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteVariacion = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteActualPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteActualVariacion = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteValuePresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteActualValuePresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.txtMesPeriodo = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtMesActual = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.txtResultadoActualImportePresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtResultadoActualImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtResultadoActualImporteVariacion = new DataDynamics.ActiveReports.TextBox();
			this.txtResultadoImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPorcentaje = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
			this.lre002 = new DataDynamics.ActiveReports.Line();
			this.lre102 = new DataDynamics.ActiveReports.Line();
			this.lre107 = new DataDynamics.ActiveReports.Line();
			this.lre007 = new DataDynamics.ActiveReports.Line();
			this.lre004 = new DataDynamics.ActiveReports.Line();
			this.lre104 = new DataDynamics.ActiveReports.Line();
			this.lre108 = new DataDynamics.ActiveReports.Line();
			this.lre008 = new DataDynamics.ActiveReports.Line();
			this.txtResultadoImportePresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtResultadoImporteVariacion = new DataDynamics.ActiveReports.TextBox();
			this.lre001 = new DataDynamics.ActiveReports.Line();
			this.lre101 = new DataDynamics.ActiveReports.Line();
			this.lre003 = new DataDynamics.ActiveReports.Line();
			this.lre103 = new DataDynamics.ActiveReports.Line();
			this.lre106 = new DataDynamics.ActiveReports.Line();
			this.lre006 = new DataDynamics.ActiveReports.Line();
			this.lre105 = new DataDynamics.ActiveReports.Line();
			this.lre005 = new DataDynamics.ActiveReports.Line();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.rbPiePagina = new DataDynamics.ActiveReports.RichTextBox();
			this.ghRubro = new DataDynamics.ActiveReports.GroupHeader();
			this.txtRubroNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtRubroId = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.gfRubro = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.lr005 = new DataDynamics.ActiveReports.Line();
			this.txtTotalActualRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalRubro = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualRubro = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalRubroValue = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualRubroValue = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.txtRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
			this.txtRubroPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
			this.lr003 = new DataDynamics.ActiveReports.Line();
			this.lr004 = new DataDynamics.ActiveReports.Line();
			this.lr013 = new DataDynamics.ActiveReports.Line();
			this.lr014 = new DataDynamics.ActiveReports.Line();
			this.lr102 = new DataDynamics.ActiveReports.Line();
			this.lr107 = new DataDynamics.ActiveReports.Line();
			this.lr104 = new DataDynamics.ActiveReports.Line();
			this.lr007 = new DataDynamics.ActiveReports.Line();
			this.lr008 = new DataDynamics.ActiveReports.Line();
			this.lr108 = new DataDynamics.ActiveReports.Line();
			this.lr015 = new DataDynamics.ActiveReports.Line();
			this.lr016 = new DataDynamics.ActiveReports.Line();
			this.txtTotalRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.lr106 = new DataDynamics.ActiveReports.Line();
			this.lr105 = new DataDynamics.ActiveReports.Line();
			this.lr011 = new DataDynamics.ActiveReports.Line();
			this.lr012 = new DataDynamics.ActiveReports.Line();
			this.lr009 = new DataDynamics.ActiveReports.Line();
			this.lr010 = new DataDynamics.ActiveReports.Line();
			this.lr001 = new DataDynamics.ActiveReports.Line();
			this.lr002 = new DataDynamics.ActiveReports.Line();
			this.lr006 = new DataDynamics.ActiveReports.Line();
			this.lr103 = new DataDynamics.ActiveReports.Line();
			this.lr101 = new DataDynamics.ActiveReports.Line();
			this.ghSubRubro = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSubRubroNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtSubRubroId = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.gfSubRubro = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalActualSubRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualSubRubro = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualSubRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubRubro = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubRubroValue = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualSubRubroValue = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.txtSubRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
			this.txtSubRubroPorcentajeActual = new DataDynamics.ActiveReports.TextBox();
			this.lsr003 = new DataDynamics.ActiveReports.Line();
			this.lsr004 = new DataDynamics.ActiveReports.Line();
			this.lsr013 = new DataDynamics.ActiveReports.Line();
			this.lsr014 = new DataDynamics.ActiveReports.Line();
			this.lsr102 = new DataDynamics.ActiveReports.Line();
			this.lsr107 = new DataDynamics.ActiveReports.Line();
			this.lsr104 = new DataDynamics.ActiveReports.Line();
			this.lsr007 = new DataDynamics.ActiveReports.Line();
			this.lsr008 = new DataDynamics.ActiveReports.Line();
			this.lsr108 = new DataDynamics.ActiveReports.Line();
			this.lsr015 = new DataDynamics.ActiveReports.Line();
			this.lsr016 = new DataDynamics.ActiveReports.Line();
			this.txtTotalSubRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.lsr101 = new DataDynamics.ActiveReports.Line();
			this.lsr001 = new DataDynamics.ActiveReports.Line();
			this.lsr002 = new DataDynamics.ActiveReports.Line();
			this.lsr005 = new DataDynamics.ActiveReports.Line();
			this.lsr006 = new DataDynamics.ActiveReports.Line();
			this.lsr103 = new DataDynamics.ActiveReports.Line();
			this.lsr106 = new DataDynamics.ActiveReports.Line();
			this.lsr105 = new DataDynamics.ActiveReports.Line();
			this.lsr011 = new DataDynamics.ActiveReports.Line();
			this.lsr012 = new DataDynamics.ActiveReports.Line();
			this.lsr009 = new DataDynamics.ActiveReports.Line();
			this.lsr010 = new DataDynamics.ActiveReports.Line();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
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
			this.lssr003 = new DataDynamics.ActiveReports.Line();
			this.lssr004 = new DataDynamics.ActiveReports.Line();
			this.lssr011 = new DataDynamics.ActiveReports.Line();
			this.lssr012 = new DataDynamics.ActiveReports.Line();
			this.lssr102 = new DataDynamics.ActiveReports.Line();
			this.lssr106 = new DataDynamics.ActiveReports.Line();
			this.lssr104 = new DataDynamics.ActiveReports.Line();
			this.lssr007 = new DataDynamics.ActiveReports.Line();
			this.lssr008 = new DataDynamics.ActiveReports.Line();
			this.lssr108 = new DataDynamics.ActiveReports.Line();
			this.lssr015 = new DataDynamics.ActiveReports.Line();
			this.lssr016 = new DataDynamics.ActiveReports.Line();
			this.txtTotalSubSubRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubSubRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.lssr001 = new DataDynamics.ActiveReports.Line();
			this.lssr002 = new DataDynamics.ActiveReports.Line();
			this.lssr005 = new DataDynamics.ActiveReports.Line();
			this.lssr006 = new DataDynamics.ActiveReports.Line();
			this.lssr101 = new DataDynamics.ActiveReports.Line();
			this.lssr103 = new DataDynamics.ActiveReports.Line();
			this.txtTotalActualSubSubRubroPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActualSubSubRubroVariacion = new DataDynamics.ActiveReports.TextBox();
			this.lssr009 = new DataDynamics.ActiveReports.Line();
			this.lssr010 = new DataDynamics.ActiveReports.Line();
			this.lssr013 = new DataDynamics.ActiveReports.Line();
			this.lssr014 = new DataDynamics.ActiveReports.Line();
			this.lssr105 = new DataDynamics.ActiveReports.Line();
			this.lssr107 = new DataDynamics.ActiveReports.Line();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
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
			((System.ComponentModel.ISupportInitialize)(this.txtImportePresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteValuePresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualValuePresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMesPeriodo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImportePresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporteVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentaje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentajeActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImportePresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporteVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentajeActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentajeActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroVariacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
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
            this.txtPorcentajeActual,
            this.txtImportePresupuesto,
            this.txtImporteVariacion,
            this.txtImporteActualPresupuesto,
            this.txtImporteActualVariacion,
            this.txtImporteValuePresupuesto,
            this.txtImporteActualValuePresupuesto});
			this.detail.Height = 0.14F;
			this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtCuentaContableNombre
			// 
			this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
			this.txtCuentaContableNombre.Height = 0.14F;
			this.txtCuentaContableNombre.Left = 0.247F;
			this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
			this.txtCuentaContableNombre.Style = "font-size: 7pt";
			this.txtCuentaContableNombre.Text = null;
			this.txtCuentaContableNombre.Top = 0F;
			this.txtCuentaContableNombre.Width = 1.974F;
			// 
			// txtImporte
			// 
			this.txtImporte.Height = 0.14F;
			this.txtImporte.Left = 3.031F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-size: 7pt; text-align: right";
			this.txtImporte.Text = null;
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 0.7500001F;
			// 
			// txtImporteActual
			// 
			this.txtImporteActual.Height = 0.14F;
			this.txtImporteActual.Left = 5.906F;
			this.txtImporteActual.Name = "txtImporteActual";
			this.txtImporteActual.OutputFormat = resources.GetString("txtImporteActual.OutputFormat");
			this.txtImporteActual.Style = "font-size: 7pt; text-align: right";
			this.txtImporteActual.Text = null;
			this.txtImporteActual.Top = 0F;
			this.txtImporteActual.Width = 0.75F;
			// 
			// txtImporteValue
			// 
			this.txtImporteValue.DataField = "Importe";
			this.txtImporteValue.Height = 0.14F;
			this.txtImporteValue.Left = 3.031F;
			this.txtImporteValue.Name = "txtImporteValue";
			this.txtImporteValue.OutputFormat = resources.GetString("txtImporteValue.OutputFormat");
			this.txtImporteValue.Style = "font-size: 8pt; text-align: right";
			this.txtImporteValue.Text = null;
			this.txtImporteValue.Top = 0.9630001F;
			this.txtImporteValue.Visible = false;
			this.txtImporteValue.Width = 0.7500002F;
			// 
			// txtImporteActualValue
			// 
			this.txtImporteActualValue.DataField = "ImporteActual";
			this.txtImporteActualValue.Height = 0.14F;
			this.txtImporteActualValue.Left = 5.906F;
			this.txtImporteActualValue.Name = "txtImporteActualValue";
			this.txtImporteActualValue.OutputFormat = resources.GetString("txtImporteActualValue.OutputFormat");
			this.txtImporteActualValue.Style = "font-size: 8pt; text-align: right";
			this.txtImporteActualValue.Text = null;
			this.txtImporteActualValue.Top = 0.9630001F;
			this.txtImporteActualValue.Visible = false;
			this.txtImporteActualValue.Width = 0.75F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 7.841001F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox21.Text = "r";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.094F;
			// 
			// txtPorcentaje
			// 
			this.txtPorcentaje.Height = 0.14F;
			this.txtPorcentaje.Left = 4.571F;
			this.txtPorcentaje.Name = "txtPorcentaje";
			this.txtPorcentaje.OutputFormat = resources.GetString("txtPorcentaje.OutputFormat");
			this.txtPorcentaje.Style = "font-size: 7pt; text-align: right";
			this.txtPorcentaje.Text = null;
			this.txtPorcentaje.Top = 0F;
			this.txtPorcentaje.Width = 0.375F;
			// 
			// txtPorcentajeActual
			// 
			this.txtPorcentajeActual.Height = 0.14F;
			this.txtPorcentajeActual.Left = 7.446001F;
			this.txtPorcentajeActual.Name = "txtPorcentajeActual";
			this.txtPorcentajeActual.OutputFormat = resources.GetString("txtPorcentajeActual.OutputFormat");
			this.txtPorcentajeActual.Style = "font-size: 7pt; text-align: right";
			this.txtPorcentajeActual.Text = null;
			this.txtPorcentajeActual.Top = 0F;
			this.txtPorcentajeActual.Width = 0.375F;
			// 
			// txtImportePresupuesto
			// 
			this.txtImportePresupuesto.Height = 0.14F;
			this.txtImportePresupuesto.Left = 2.261F;
			this.txtImportePresupuesto.Name = "txtImportePresupuesto";
			this.txtImportePresupuesto.OutputFormat = resources.GetString("txtImportePresupuesto.OutputFormat");
			this.txtImportePresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtImportePresupuesto.Text = null;
			this.txtImportePresupuesto.Top = 0F;
			this.txtImportePresupuesto.Width = 0.75F;
			// 
			// txtImporteVariacion
			// 
			this.txtImporteVariacion.Height = 0.14F;
			this.txtImporteVariacion.Left = 3.801F;
			this.txtImporteVariacion.Name = "txtImporteVariacion";
			this.txtImporteVariacion.OutputFormat = resources.GetString("txtImporteVariacion.OutputFormat");
			this.txtImporteVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtImporteVariacion.Text = null;
			this.txtImporteVariacion.Top = 0F;
			this.txtImporteVariacion.Width = 0.75F;
			// 
			// txtImporteActualPresupuesto
			// 
			this.txtImporteActualPresupuesto.Height = 0.14F;
			this.txtImporteActualPresupuesto.Left = 5.136F;
			this.txtImporteActualPresupuesto.Name = "txtImporteActualPresupuesto";
			this.txtImporteActualPresupuesto.OutputFormat = resources.GetString("txtImporteActualPresupuesto.OutputFormat");
			this.txtImporteActualPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtImporteActualPresupuesto.Text = null;
			this.txtImporteActualPresupuesto.Top = 0F;
			this.txtImporteActualPresupuesto.Width = 0.75F;
			// 
			// txtImporteActualVariacion
			// 
			this.txtImporteActualVariacion.Height = 0.14F;
			this.txtImporteActualVariacion.Left = 6.676F;
			this.txtImporteActualVariacion.Name = "txtImporteActualVariacion";
			this.txtImporteActualVariacion.OutputFormat = resources.GetString("txtImporteActualVariacion.OutputFormat");
			this.txtImporteActualVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtImporteActualVariacion.Text = null;
			this.txtImporteActualVariacion.Top = 0F;
			this.txtImporteActualVariacion.Width = 0.75F;
			// 
			// txtImporteValuePresupuesto
			// 
			this.txtImporteValuePresupuesto.DataField = "Presupuesto";
			this.txtImporteValuePresupuesto.Height = 0.14F;
			this.txtImporteValuePresupuesto.Left = 2.261F;
			this.txtImporteValuePresupuesto.Name = "txtImporteValuePresupuesto";
			this.txtImporteValuePresupuesto.OutputFormat = resources.GetString("txtImporteValuePresupuesto.OutputFormat");
			this.txtImporteValuePresupuesto.Style = "font-size: 8pt; text-align: right";
			this.txtImporteValuePresupuesto.Text = null;
			this.txtImporteValuePresupuesto.Top = 0.9630001F;
			this.txtImporteValuePresupuesto.Visible = false;
			this.txtImporteValuePresupuesto.Width = 0.75F;
			// 
			// txtImporteActualValuePresupuesto
			// 
			this.txtImporteActualValuePresupuesto.DataField = "PresupuestoAcumulado";
			this.txtImporteActualValuePresupuesto.Height = 0.14F;
			this.txtImporteActualValuePresupuesto.Left = 5.136F;
			this.txtImporteActualValuePresupuesto.Name = "txtImporteActualValuePresupuesto";
			this.txtImporteActualValuePresupuesto.OutputFormat = resources.GetString("txtImporteActualValuePresupuesto.OutputFormat");
			this.txtImporteActualValuePresupuesto.Style = "font-size: 8pt; text-align: right";
			this.txtImporteActualValuePresupuesto.Text = null;
			this.txtImporteActualValuePresupuesto.Top = 0.9630001F;
			this.txtImporteActualValuePresupuesto.Visible = false;
			this.txtImporteActualValuePresupuesto.Width = 0.75F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtMesPeriodo,
            this.textBox4,
            this.textBox6,
            this.textBox30,
            this.textBox9,
            this.textBox12,
            this.txtMesActual,
            this.textBox5,
            this.textBox10,
            this.textBox14,
            this.textBox15});
			this.groupHeader1.Height = 0.32F;
			this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// txtMesPeriodo
			// 
			this.txtMesPeriodo.DataField = "RubroNombre";
			this.txtMesPeriodo.Height = 0.14F;
			this.txtMesPeriodo.Left = 2.261F;
			this.txtMesPeriodo.Name = "txtMesPeriodo";
			this.txtMesPeriodo.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtMesPeriodo.Text = null;
			this.txtMesPeriodo.Top = 0.02F;
			this.txtMesPeriodo.Width = 2.685F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0.01999998F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-size: 7pt; font-weight: bold";
			this.textBox4.Text = "C o n c e p t o";
			this.textBox4.Top = 0.18F;
			this.textBox4.Width = 2.201F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 2.261F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox6.Text = "E s t i m a d o";
			this.textBox6.Top = 0.18F;
			this.textBox6.Width = 0.75F;
			// 
			// textBox30
			// 
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 4.571F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox30.Text = "%";
			this.textBox30.Top = 0.18F;
			this.textBox30.Width = 0.3749998F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 3.031F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox9.Text = "R e a l";
			this.textBox9.Top = 0.18F;
			this.textBox9.Width = 0.7500001F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 3.801F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox12.Text = "V a r i a c i ó n";
			this.textBox12.Top = 0.18F;
			this.textBox12.Width = 0.7500001F;
			// 
			// txtMesActual
			// 
			this.txtMesActual.DataField = "RubroNombre";
			this.txtMesActual.Height = 0.14F;
			this.txtMesActual.Left = 5.136F;
			this.txtMesActual.Name = "txtMesActual";
			this.txtMesActual.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtMesActual.Text = null;
			this.txtMesActual.Top = 0.02F;
			this.txtMesActual.Width = 2.685F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 5.136F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox5.Text = "E s t i m a d o";
			this.textBox5.Top = 0.18F;
			this.textBox5.Width = 0.75F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 7.446F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox10.Text = "%";
			this.textBox10.Top = 0.18F;
			this.textBox10.Width = 0.3749998F;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 5.906F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox14.Text = "R e a l";
			this.textBox14.Top = 0.18F;
			this.textBox14.Width = 0.75F;
			// 
			// textBox15
			// 
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 6.676F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox15.Text = "V a r i a c i ó n";
			this.textBox15.Top = 0.18F;
			this.textBox15.Width = 0.75F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lre108,
            this.lre107,
            this.txtTotalPorcentajeActual,
            this.textBox25,
            this.txtResultadoActualImporteVariacion,
            this.txtResultadoActualImporte,
            this.lre106,
            this.lre105,
            this.lre104,
            this.lre103,
            this.lre102,
            this.lre101,
            this.txtResultadoImporteVariacion,
            this.txtResultadoImportePresupuesto,
            this.txtTotalPorcentaje,
            this.txtResultadoActualImportePresupuesto,
            this.txtResultadoImporte,
            this.lre008,
            this.lre007,
            this.lre006,
            this.lre005,
            this.lre002,
            this.textBox16,
            this.lre004,
            this.lre001,
            this.lre003});
			this.groupFooter1.Height = 0.3F;
			this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// txtResultadoActualImportePresupuesto
			// 
			this.txtResultadoActualImportePresupuesto.Height = 0.14F;
			this.txtResultadoActualImportePresupuesto.Left = 5.136F;
			this.txtResultadoActualImportePresupuesto.Name = "txtResultadoActualImportePresupuesto";
			this.txtResultadoActualImportePresupuesto.OutputFormat = resources.GetString("txtResultadoActualImportePresupuesto.OutputFormat");
			this.txtResultadoActualImportePresupuesto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoActualImportePresupuesto.Text = null;
			this.txtResultadoActualImportePresupuesto.Top = 0.09999999F;
			this.txtResultadoActualImportePresupuesto.Width = 0.75F;
			// 
			// txtResultadoActualImporte
			// 
			this.txtResultadoActualImporte.Height = 0.14F;
			this.txtResultadoActualImporte.Left = 5.906F;
			this.txtResultadoActualImporte.Name = "txtResultadoActualImporte";
			this.txtResultadoActualImporte.OutputFormat = resources.GetString("txtResultadoActualImporte.OutputFormat");
			this.txtResultadoActualImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoActualImporte.Text = null;
			this.txtResultadoActualImporte.Top = 0.1F;
			this.txtResultadoActualImporte.Width = 0.75F;
			// 
			// txtResultadoActualImporteVariacion
			// 
			this.txtResultadoActualImporteVariacion.Height = 0.14F;
			this.txtResultadoActualImporteVariacion.Left = 6.676F;
			this.txtResultadoActualImporteVariacion.Name = "txtResultadoActualImporteVariacion";
			this.txtResultadoActualImporteVariacion.OutputFormat = resources.GetString("txtResultadoActualImporteVariacion.OutputFormat");
			this.txtResultadoActualImporteVariacion.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoActualImporteVariacion.Text = null;
			this.txtResultadoActualImporteVariacion.Top = 0.09999999F;
			this.txtResultadoActualImporteVariacion.Width = 0.75F;
			// 
			// txtResultadoImporte
			// 
			this.txtResultadoImporte.Height = 0.14F;
			this.txtResultadoImporte.Left = 3.031F;
			this.txtResultadoImporte.Name = "txtResultadoImporte";
			this.txtResultadoImporte.OutputFormat = resources.GetString("txtResultadoImporte.OutputFormat");
			this.txtResultadoImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoImporte.Text = null;
			this.txtResultadoImporte.Top = 0.1F;
			this.txtResultadoImporte.Width = 0.75F;
			// 
			// textBox16
			// 
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 0.02F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox16.Text = "Resultados del Ejercicio:";
			this.textBox16.Top = 0.1F;
			this.textBox16.Width = 2.201F;
			// 
			// textBox25
			// 
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 7.841001F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox25.Text = "r";
			this.textBox25.Top = 0.1F;
			this.textBox25.Width = 0.09399986F;
			// 
			// txtTotalPorcentaje
			// 
			this.txtTotalPorcentaje.Height = 0.14F;
			this.txtTotalPorcentaje.Left = 4.571F;
			this.txtTotalPorcentaje.Name = "txtTotalPorcentaje";
			this.txtTotalPorcentaje.OutputFormat = resources.GetString("txtTotalPorcentaje.OutputFormat");
			this.txtTotalPorcentaje.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalPorcentaje.Text = null;
			this.txtTotalPorcentaje.Top = 0.1F;
			this.txtTotalPorcentaje.Width = 0.375F;
			// 
			// txtTotalPorcentajeActual
			// 
			this.txtTotalPorcentajeActual.Height = 0.14F;
			this.txtTotalPorcentajeActual.Left = 7.446001F;
			this.txtTotalPorcentajeActual.Name = "txtTotalPorcentajeActual";
			this.txtTotalPorcentajeActual.OutputFormat = resources.GetString("txtTotalPorcentajeActual.OutputFormat");
			this.txtTotalPorcentajeActual.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalPorcentajeActual.Text = null;
			this.txtTotalPorcentajeActual.Top = 0.1F;
			this.txtTotalPorcentajeActual.Width = 0.375F;
			// 
			// lre002
			// 
			this.lre002.Height = 0F;
			this.lre002.Left = 3.031F;
			this.lre002.LineWeight = 1F;
			this.lre002.Name = "lre002";
			this.lre002.Top = 0.26F;
			this.lre002.Width = 0.75F;
			this.lre002.X1 = 3.031F;
			this.lre002.X2 = 3.781F;
			this.lre002.Y1 = 0.26F;
			this.lre002.Y2 = 0.26F;
			// 
			// lre102
			// 
			this.lre102.Height = 0F;
			this.lre102.Left = 3.031F;
			this.lre102.LineWeight = 1F;
			this.lre102.Name = "lre102";
			this.lre102.Top = 0.28F;
			this.lre102.Width = 0.75F;
			this.lre102.X1 = 3.031F;
			this.lre102.X2 = 3.781F;
			this.lre102.Y1 = 0.28F;
			this.lre102.Y2 = 0.28F;
			// 
			// lre107
			// 
			this.lre107.Height = 0F;
			this.lre107.Left = 6.676F;
			this.lre107.LineWeight = 1F;
			this.lre107.Name = "lre107";
			this.lre107.Top = 0.28F;
			this.lre107.Width = 0.750001F;
			this.lre107.X1 = 6.676F;
			this.lre107.X2 = 7.426001F;
			this.lre107.Y1 = 0.28F;
			this.lre107.Y2 = 0.28F;
			// 
			// lre007
			// 
			this.lre007.Height = 0F;
			this.lre007.Left = 6.676F;
			this.lre007.LineWeight = 1F;
			this.lre007.Name = "lre007";
			this.lre007.Top = 0.26F;
			this.lre007.Width = 0.750001F;
			this.lre007.X1 = 6.676F;
			this.lre007.X2 = 7.426001F;
			this.lre007.Y1 = 0.26F;
			this.lre007.Y2 = 0.26F;
			// 
			// lre004
			// 
			this.lre004.Height = 0F;
			this.lre004.Left = 4.571F;
			this.lre004.LineWeight = 1F;
			this.lre004.Name = "lre004";
			this.lre004.Top = 0.26F;
			this.lre004.Width = 0.375F;
			this.lre004.X1 = 4.571F;
			this.lre004.X2 = 4.946F;
			this.lre004.Y1 = 0.26F;
			this.lre004.Y2 = 0.26F;
			// 
			// lre104
			// 
			this.lre104.Height = 0F;
			this.lre104.Left = 4.571F;
			this.lre104.LineWeight = 1F;
			this.lre104.Name = "lre104";
			this.lre104.Top = 0.28F;
			this.lre104.Width = 0.375F;
			this.lre104.X1 = 4.571F;
			this.lre104.X2 = 4.946F;
			this.lre104.Y1 = 0.28F;
			this.lre104.Y2 = 0.28F;
			// 
			// lre108
			// 
			this.lre108.Height = 0F;
			this.lre108.Left = 7.446001F;
			this.lre108.LineWeight = 1F;
			this.lre108.Name = "lre108";
			this.lre108.Top = 0.28F;
			this.lre108.Width = 0.375F;
			this.lre108.X1 = 7.446001F;
			this.lre108.X2 = 7.821001F;
			this.lre108.Y1 = 0.28F;
			this.lre108.Y2 = 0.28F;
			// 
			// lre008
			// 
			this.lre008.Height = 0F;
			this.lre008.Left = 7.446001F;
			this.lre008.LineWeight = 1F;
			this.lre008.Name = "lre008";
			this.lre008.Top = 0.26F;
			this.lre008.Width = 0.375F;
			this.lre008.X1 = 7.446001F;
			this.lre008.X2 = 7.821001F;
			this.lre008.Y1 = 0.26F;
			this.lre008.Y2 = 0.26F;
			// 
			// txtResultadoImportePresupuesto
			// 
			this.txtResultadoImportePresupuesto.Height = 0.14F;
			this.txtResultadoImportePresupuesto.Left = 2.261F;
			this.txtResultadoImportePresupuesto.Name = "txtResultadoImportePresupuesto";
			this.txtResultadoImportePresupuesto.OutputFormat = resources.GetString("txtResultadoImportePresupuesto.OutputFormat");
			this.txtResultadoImportePresupuesto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoImportePresupuesto.Text = null;
			this.txtResultadoImportePresupuesto.Top = 0.09999999F;
			this.txtResultadoImportePresupuesto.Width = 0.75F;
			// 
			// txtResultadoImporteVariacion
			// 
			this.txtResultadoImporteVariacion.Height = 0.14F;
			this.txtResultadoImporteVariacion.Left = 3.801F;
			this.txtResultadoImporteVariacion.Name = "txtResultadoImporteVariacion";
			this.txtResultadoImporteVariacion.OutputFormat = resources.GetString("txtResultadoImporteVariacion.OutputFormat");
			this.txtResultadoImporteVariacion.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtResultadoImporteVariacion.Text = null;
			this.txtResultadoImporteVariacion.Top = 0.09999999F;
			this.txtResultadoImporteVariacion.Width = 0.75F;
			// 
			// lre001
			// 
			this.lre001.Height = 0F;
			this.lre001.Left = 2.261F;
			this.lre001.LineWeight = 1F;
			this.lre001.Name = "lre001";
			this.lre001.Top = 0.26F;
			this.lre001.Width = 0.75F;
			this.lre001.X1 = 2.261F;
			this.lre001.X2 = 3.011F;
			this.lre001.Y1 = 0.26F;
			this.lre001.Y2 = 0.26F;
			// 
			// lre101
			// 
			this.lre101.Height = 0F;
			this.lre101.Left = 2.261F;
			this.lre101.LineWeight = 1F;
			this.lre101.Name = "lre101";
			this.lre101.Top = 0.28F;
			this.lre101.Width = 0.75F;
			this.lre101.X1 = 2.261F;
			this.lre101.X2 = 3.011F;
			this.lre101.Y1 = 0.28F;
			this.lre101.Y2 = 0.28F;
			// 
			// lre003
			// 
			this.lre003.Height = 0F;
			this.lre003.Left = 3.801F;
			this.lre003.LineWeight = 1F;
			this.lre003.Name = "lre003";
			this.lre003.Top = 0.26F;
			this.lre003.Width = 0.75F;
			this.lre003.X1 = 3.801F;
			this.lre003.X2 = 4.551F;
			this.lre003.Y1 = 0.26F;
			this.lre003.Y2 = 0.26F;
			// 
			// lre103
			// 
			this.lre103.Height = 0F;
			this.lre103.Left = 3.801F;
			this.lre103.LineWeight = 1F;
			this.lre103.Name = "lre103";
			this.lre103.Top = 0.28F;
			this.lre103.Width = 0.75F;
			this.lre103.X1 = 3.801F;
			this.lre103.X2 = 4.551F;
			this.lre103.Y1 = 0.28F;
			this.lre103.Y2 = 0.28F;
			// 
			// lre106
			// 
			this.lre106.Height = 0F;
			this.lre106.Left = 5.906F;
			this.lre106.LineWeight = 1F;
			this.lre106.Name = "lre106";
			this.lre106.Top = 0.28F;
			this.lre106.Width = 0.75F;
			this.lre106.X1 = 5.906F;
			this.lre106.X2 = 6.656F;
			this.lre106.Y1 = 0.28F;
			this.lre106.Y2 = 0.28F;
			// 
			// lre006
			// 
			this.lre006.Height = 0F;
			this.lre006.Left = 5.906F;
			this.lre006.LineWeight = 1F;
			this.lre006.Name = "lre006";
			this.lre006.Top = 0.26F;
			this.lre006.Width = 0.75F;
			this.lre006.X1 = 5.906F;
			this.lre006.X2 = 6.656F;
			this.lre006.Y1 = 0.26F;
			this.lre006.Y2 = 0.26F;
			// 
			// lre105
			// 
			this.lre105.Height = 0F;
			this.lre105.Left = 5.136F;
			this.lre105.LineWeight = 1F;
			this.lre105.Name = "lre105";
			this.lre105.Top = 0.28F;
			this.lre105.Width = 0.75F;
			this.lre105.X1 = 5.136F;
			this.lre105.X2 = 5.886F;
			this.lre105.Y1 = 0.28F;
			this.lre105.Y2 = 0.28F;
			// 
			// lre005
			// 
			this.lre005.Height = 0F;
			this.lre005.Left = 5.136F;
			this.lre005.LineWeight = 1F;
			this.lre005.Name = "lre005";
			this.lre005.Top = 0.26F;
			this.lre005.Width = 0.75F;
			this.lre005.X1 = 5.136F;
			this.lre005.X2 = 5.886F;
			this.lre005.Y1 = 0.26F;
			this.lre005.Y2 = 0.26F;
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
            this.txtTotalRubroVariacion,
            this.lr005,
            this.txtTotalActualRubroVariacion,
            this.textBox11,
            this.txtTotalRubro,
            this.txtTotalActualRubro,
            this.txtTotalRubroValue,
            this.txtTotalActualRubroValue,
            this.textBox24,
            this.txtRubroPorcentaje,
            this.txtRubroPorcentajeActual,
            this.lr003,
            this.lr004,
            this.lr013,
            this.lr014,
            this.lr102,
            this.lr107,
            this.lr104,
            this.lr007,
            this.lr008,
            this.lr108,
            this.lr015,
            this.lr016,
            this.txtTotalRubroPresupuesto,
            this.txtTotalActualRubroPresupuesto,
            this.lr106,
            this.lr105,
            this.lr011,
            this.lr012,
            this.lr009,
            this.lr010,
            this.lr001,
            this.lr002,
            this.lr006,
            this.lr103,
            this.lr101});
			this.gfRubro.Height = 0.4F;
			this.gfRubro.Name = "gfRubro";
            this.gfRubro.Format += new System.EventHandler(this.gfRubro_Format);
			// 
			// txtTotalRubroVariacion
			// 
			this.txtTotalRubroVariacion.Height = 0.14F;
			this.txtTotalRubroVariacion.Left = 3.801F;
			this.txtTotalRubroVariacion.Name = "txtTotalRubroVariacion";
			this.txtTotalRubroVariacion.OutputFormat = resources.GetString("txtTotalRubroVariacion.OutputFormat");
			this.txtTotalRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalRubroVariacion.Text = null;
			this.txtTotalRubroVariacion.Top = 0.1F;
			this.txtTotalRubroVariacion.Width = 0.75F;
			// 
			// lr005
			// 
			this.lr005.Height = 0F;
			this.lr005.Left = 3.884F;
			this.lr005.LineWeight = 1F;
			this.lr005.Name = "lr005";
			this.lr005.Top = 0.28F;
			this.lr005.Width = 0.6670001F;
			this.lr005.X1 = 3.884F;
			this.lr005.X2 = 4.551F;
			this.lr005.Y1 = 0.28F;
			this.lr005.Y2 = 0.28F;
			// 
			// txtTotalActualRubroVariacion
			// 
			this.txtTotalActualRubroVariacion.Height = 0.14F;
			this.txtTotalActualRubroVariacion.Left = 6.676F;
			this.txtTotalActualRubroVariacion.Name = "txtTotalActualRubroVariacion";
			this.txtTotalActualRubroVariacion.OutputFormat = resources.GetString("txtTotalActualRubroVariacion.OutputFormat");
			this.txtTotalActualRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualRubroVariacion.Text = null;
			this.txtTotalActualRubroVariacion.Top = 0.1F;
			this.txtTotalActualRubroVariacion.Width = 0.75F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "RubroNombre";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 0.02F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-size: 7pt; text-align: right";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.1F;
			this.textBox11.Width = 2.201F;
			// 
			// txtTotalRubro
			// 
			this.txtTotalRubro.Height = 0.14F;
			this.txtTotalRubro.Left = 3.031F;
			this.txtTotalRubro.Name = "txtTotalRubro";
			this.txtTotalRubro.OutputFormat = resources.GetString("txtTotalRubro.OutputFormat");
			this.txtTotalRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalRubro.Text = null;
			this.txtTotalRubro.Top = 0.1F;
			this.txtTotalRubro.Width = 0.75F;
			// 
			// txtTotalActualRubro
			// 
			this.txtTotalActualRubro.Height = 0.14F;
			this.txtTotalActualRubro.Left = 5.906F;
			this.txtTotalActualRubro.Name = "txtTotalActualRubro";
			this.txtTotalActualRubro.OutputFormat = resources.GetString("txtTotalActualRubro.OutputFormat");
			this.txtTotalActualRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualRubro.Text = null;
			this.txtTotalActualRubro.Top = 0.1F;
			this.txtTotalActualRubro.Width = 0.75F;
			// 
			// txtTotalRubroValue
			// 
			this.txtTotalRubroValue.DataField = "Importe";
			this.txtTotalRubroValue.Height = 0.14F;
			this.txtTotalRubroValue.Left = 3.031F;
			this.txtTotalRubroValue.Name = "txtTotalRubroValue";
			this.txtTotalRubroValue.OutputFormat = resources.GetString("txtTotalRubroValue.OutputFormat");
			this.txtTotalRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalRubroValue.SummaryGroup = "ghRubro";
			this.txtTotalRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalRubroValue.Text = null;
			this.txtTotalRubroValue.Top = 1.213F;
			this.txtTotalRubroValue.Visible = false;
			this.txtTotalRubroValue.Width = 0.7500002F;
			// 
			// txtTotalActualRubroValue
			// 
			this.txtTotalActualRubroValue.DataField = "ImporteActual";
			this.txtTotalActualRubroValue.Height = 0.14F;
			this.txtTotalActualRubroValue.Left = 5.906F;
			this.txtTotalActualRubroValue.Name = "txtTotalActualRubroValue";
			this.txtTotalActualRubroValue.OutputFormat = resources.GetString("txtTotalActualRubroValue.OutputFormat");
			this.txtTotalActualRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalActualRubroValue.SummaryGroup = "ghRubro";
			this.txtTotalActualRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalActualRubroValue.Text = null;
			this.txtTotalActualRubroValue.Top = 1.213F;
			this.txtTotalActualRubroValue.Visible = false;
			this.txtTotalActualRubroValue.Width = 0.75F;
			// 
			// textBox24
			// 
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 7.841001F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox24.Text = "r";
			this.textBox24.Top = 0.1F;
			this.textBox24.Width = 0.09399986F;
			// 
			// txtRubroPorcentaje
			// 
			this.txtRubroPorcentaje.Height = 0.14F;
			this.txtRubroPorcentaje.Left = 4.571F;
			this.txtRubroPorcentaje.Name = "txtRubroPorcentaje";
			this.txtRubroPorcentaje.OutputFormat = resources.GetString("txtRubroPorcentaje.OutputFormat");
			this.txtRubroPorcentaje.Style = "font-size: 7pt; text-align: right";
			this.txtRubroPorcentaje.Text = null;
			this.txtRubroPorcentaje.Top = 0.1F;
			this.txtRubroPorcentaje.Width = 0.375F;
			// 
			// txtRubroPorcentajeActual
			// 
			this.txtRubroPorcentajeActual.Height = 0.14F;
			this.txtRubroPorcentajeActual.Left = 7.446001F;
			this.txtRubroPorcentajeActual.Name = "txtRubroPorcentajeActual";
			this.txtRubroPorcentajeActual.OutputFormat = resources.GetString("txtRubroPorcentajeActual.OutputFormat");
			this.txtRubroPorcentajeActual.Style = "font-size: 7pt; text-align: right";
			this.txtRubroPorcentajeActual.Text = null;
			this.txtRubroPorcentajeActual.Top = 0.1F;
			this.txtRubroPorcentajeActual.Width = 0.375F;
			// 
			// lr003
			// 
			this.lr003.Height = 0F;
			this.lr003.Left = 3.114F;
			this.lr003.LineWeight = 1F;
			this.lr003.Name = "lr003";
			this.lr003.Top = 0.28F;
			this.lr003.Width = 0.6669998F;
			this.lr003.X1 = 3.114F;
			this.lr003.X2 = 3.781F;
			this.lr003.Y1 = 0.28F;
			this.lr003.Y2 = 0.28F;
			// 
			// lr004
			// 
			this.lr004.Height = 0F;
			this.lr004.Left = 3.114F;
			this.lr004.LineWeight = 1F;
			this.lr004.Name = "lr004";
			this.lr004.Top = 0.3F;
			this.lr004.Width = 0.6669998F;
			this.lr004.X1 = 3.114F;
			this.lr004.X2 = 3.781F;
			this.lr004.Y1 = 0.3F;
			this.lr004.Y2 = 0.3F;
			// 
			// lr013
			// 
			this.lr013.Height = 8.940697E-08F;
			this.lr013.Left = 6.77F;
			this.lr013.LineWeight = 1F;
			this.lr013.Name = "lr013";
			this.lr013.Top = 0.2799999F;
			this.lr013.Width = 0.6560001F;
			this.lr013.X1 = 6.77F;
			this.lr013.X2 = 7.426F;
			this.lr013.Y1 = 0.28F;
			this.lr013.Y2 = 0.2799999F;
			// 
			// lr014
			// 
			this.lr014.Height = 0F;
			this.lr014.Left = 6.77F;
			this.lr014.LineWeight = 1F;
			this.lr014.Name = "lr014";
			this.lr014.Top = 0.3F;
			this.lr014.Width = 0.6560001F;
			this.lr014.X1 = 6.77F;
			this.lr014.X2 = 7.426F;
			this.lr014.Y1 = 0.3F;
			this.lr014.Y2 = 0.3F;
			// 
			// lr102
			// 
			this.lr102.Height = 0F;
			this.lr102.Left = 3.114F;
			this.lr102.LineWeight = 1F;
			this.lr102.Name = "lr102";
			this.lr102.Top = 0.1F;
			this.lr102.Width = 0.6669998F;
			this.lr102.X1 = 3.114F;
			this.lr102.X2 = 3.781F;
			this.lr102.Y1 = 0.1F;
			this.lr102.Y2 = 0.1F;
			// 
			// lr107
			// 
			this.lr107.Height = 0F;
			this.lr107.Left = 6.77F;
			this.lr107.LineWeight = 1F;
			this.lr107.Name = "lr107";
			this.lr107.Top = 0.1F;
			this.lr107.Width = 0.6560001F;
			this.lr107.X1 = 6.77F;
			this.lr107.X2 = 7.426F;
			this.lr107.Y1 = 0.1F;
			this.lr107.Y2 = 0.1F;
			// 
			// lr104
			// 
			this.lr104.Height = 0F;
			this.lr104.Left = 4.654F;
			this.lr104.LineWeight = 1F;
			this.lr104.Name = "lr104";
			this.lr104.Top = 0.1F;
			this.lr104.Width = 0.2920012F;
			this.lr104.X1 = 4.654F;
			this.lr104.X2 = 4.946001F;
			this.lr104.Y1 = 0.1F;
			this.lr104.Y2 = 0.1F;
			// 
			// lr007
			// 
			this.lr007.Height = 0F;
			this.lr007.Left = 4.654F;
			this.lr007.LineWeight = 1F;
			this.lr007.Name = "lr007";
			this.lr007.Top = 0.28F;
			this.lr007.Width = 0.2920012F;
			this.lr007.X1 = 4.654F;
			this.lr007.X2 = 4.946001F;
			this.lr007.Y1 = 0.28F;
			this.lr007.Y2 = 0.28F;
			// 
			// lr008
			// 
			this.lr008.Height = 0F;
			this.lr008.Left = 4.654F;
			this.lr008.LineWeight = 1F;
			this.lr008.Name = "lr008";
			this.lr008.Top = 0.3F;
			this.lr008.Width = 0.2920012F;
			this.lr008.X1 = 4.654F;
			this.lr008.X2 = 4.946001F;
			this.lr008.Y1 = 0.3F;
			this.lr008.Y2 = 0.3F;
			// 
			// lr108
			// 
			this.lr108.Height = 0F;
			this.lr108.Left = 7.55F;
			this.lr108.LineWeight = 1F;
			this.lr108.Name = "lr108";
			this.lr108.Top = 0.1F;
			this.lr108.Width = 0.2710018F;
			this.lr108.X1 = 7.55F;
			this.lr108.X2 = 7.821002F;
			this.lr108.Y1 = 0.1F;
			this.lr108.Y2 = 0.1F;
			// 
			// lr015
			// 
			this.lr015.Height = 0F;
			this.lr015.Left = 7.55F;
			this.lr015.LineWeight = 1F;
			this.lr015.Name = "lr015";
			this.lr015.Top = 0.28F;
			this.lr015.Width = 0.2710018F;
			this.lr015.X1 = 7.55F;
			this.lr015.X2 = 7.821002F;
			this.lr015.Y1 = 0.28F;
			this.lr015.Y2 = 0.28F;
			// 
			// lr016
			// 
			this.lr016.Height = 0F;
			this.lr016.Left = 7.55F;
			this.lr016.LineWeight = 1F;
			this.lr016.Name = "lr016";
			this.lr016.Top = 0.3F;
			this.lr016.Width = 0.2710018F;
			this.lr016.X1 = 7.55F;
			this.lr016.X2 = 7.821002F;
			this.lr016.Y1 = 0.3F;
			this.lr016.Y2 = 0.3F;
			// 
			// txtTotalRubroPresupuesto
			// 
			this.txtTotalRubroPresupuesto.Height = 0.14F;
			this.txtTotalRubroPresupuesto.Left = 2.261F;
			this.txtTotalRubroPresupuesto.Name = "txtTotalRubroPresupuesto";
			this.txtTotalRubroPresupuesto.OutputFormat = resources.GetString("txtTotalRubroPresupuesto.OutputFormat");
			this.txtTotalRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalRubroPresupuesto.Text = null;
			this.txtTotalRubroPresupuesto.Top = 0.1F;
			this.txtTotalRubroPresupuesto.Width = 0.75F;
			// 
			// txtTotalActualRubroPresupuesto
			// 
			this.txtTotalActualRubroPresupuesto.Height = 0.14F;
			this.txtTotalActualRubroPresupuesto.Left = 5.136F;
			this.txtTotalActualRubroPresupuesto.Name = "txtTotalActualRubroPresupuesto";
			this.txtTotalActualRubroPresupuesto.OutputFormat = resources.GetString("txtTotalActualRubroPresupuesto.OutputFormat");
			this.txtTotalActualRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualRubroPresupuesto.Text = null;
			this.txtTotalActualRubroPresupuesto.Top = 0.1F;
			this.txtTotalActualRubroPresupuesto.Width = 0.75F;
			// 
			// lr106
			// 
			this.lr106.Height = 0F;
			this.lr106.Left = 5.989F;
			this.lr106.LineWeight = 1F;
			this.lr106.Name = "lr106";
			this.lr106.Top = 0.1F;
			this.lr106.Width = 0.6670003F;
			this.lr106.X1 = 5.989F;
			this.lr106.X2 = 6.656F;
			this.lr106.Y1 = 0.1F;
			this.lr106.Y2 = 0.1F;
			// 
			// lr105
			// 
			this.lr105.Height = 0F;
			this.lr105.Left = 5.209F;
			this.lr105.LineWeight = 1F;
			this.lr105.Name = "lr105";
			this.lr105.Top = 0.1F;
			this.lr105.Width = 0.677F;
			this.lr105.X1 = 5.209F;
			this.lr105.X2 = 5.886F;
			this.lr105.Y1 = 0.1F;
			this.lr105.Y2 = 0.1F;
			// 
			// lr011
			// 
			this.lr011.Height = 8.940697E-08F;
			this.lr011.Left = 5.989F;
			this.lr011.LineWeight = 1F;
			this.lr011.Name = "lr011";
			this.lr011.Top = 0.2799999F;
			this.lr011.Width = 0.6670003F;
			this.lr011.X1 = 5.989F;
			this.lr011.X2 = 6.656F;
			this.lr011.Y1 = 0.28F;
			this.lr011.Y2 = 0.2799999F;
			// 
			// lr012
			// 
			this.lr012.Height = 0F;
			this.lr012.Left = 5.989F;
			this.lr012.LineWeight = 1F;
			this.lr012.Name = "lr012";
			this.lr012.Top = 0.3F;
			this.lr012.Width = 0.6670003F;
			this.lr012.X1 = 5.989F;
			this.lr012.X2 = 6.656F;
			this.lr012.Y1 = 0.3F;
			this.lr012.Y2 = 0.3F;
			// 
			// lr009
			// 
			this.lr009.Height = 8.940697E-08F;
			this.lr009.Left = 5.209F;
			this.lr009.LineWeight = 1F;
			this.lr009.Name = "lr009";
			this.lr009.Top = 0.2799999F;
			this.lr009.Width = 0.677F;
			this.lr009.X1 = 5.209F;
			this.lr009.X2 = 5.886F;
			this.lr009.Y1 = 0.28F;
			this.lr009.Y2 = 0.2799999F;
			// 
			// lr010
			// 
			this.lr010.Height = 0F;
			this.lr010.Left = 5.209F;
			this.lr010.LineWeight = 1F;
			this.lr010.Name = "lr010";
			this.lr010.Top = 0.3F;
			this.lr010.Width = 0.677F;
			this.lr010.X1 = 5.209F;
			this.lr010.X2 = 5.886F;
			this.lr010.Y1 = 0.3F;
			this.lr010.Y2 = 0.3F;
			// 
			// lr001
			// 
			this.lr001.Height = 0F;
			this.lr001.Left = 2.334F;
			this.lr001.LineWeight = 1F;
			this.lr001.Name = "lr001";
			this.lr001.Top = 0.28F;
			this.lr001.Width = 0.6769998F;
			this.lr001.X1 = 2.334F;
			this.lr001.X2 = 3.011F;
			this.lr001.Y1 = 0.28F;
			this.lr001.Y2 = 0.28F;
			// 
			// lr002
			// 
			this.lr002.Height = 0F;
			this.lr002.Left = 2.334F;
			this.lr002.LineWeight = 1F;
			this.lr002.Name = "lr002";
			this.lr002.Top = 0.3F;
			this.lr002.Width = 0.6769998F;
			this.lr002.X1 = 2.334F;
			this.lr002.X2 = 3.011F;
			this.lr002.Y1 = 0.3F;
			this.lr002.Y2 = 0.3F;
			// 
			// lr006
			// 
			this.lr006.Height = 0F;
			this.lr006.Left = 3.884F;
			this.lr006.LineWeight = 1F;
			this.lr006.Name = "lr006";
			this.lr006.Top = 0.3F;
			this.lr006.Width = 0.6670001F;
			this.lr006.X1 = 3.884F;
			this.lr006.X2 = 4.551F;
			this.lr006.Y1 = 0.3F;
			this.lr006.Y2 = 0.3F;
			// 
			// lr103
			// 
			this.lr103.Height = 0F;
			this.lr103.Left = 3.884F;
			this.lr103.LineWeight = 1F;
			this.lr103.Name = "lr103";
			this.lr103.Top = 0.1F;
			this.lr103.Width = 0.667002F;
			this.lr103.X1 = 3.884F;
			this.lr103.X2 = 4.551002F;
			this.lr103.Y1 = 0.1F;
			this.lr103.Y2 = 0.1F;
			// 
			// lr101
			// 
			this.lr101.Height = 0F;
			this.lr101.Left = 2.334F;
			this.lr101.LineWeight = 1F;
			this.lr101.Name = "lr101";
			this.lr101.Top = 0.1F;
			this.lr101.Width = 0.677002F;
			this.lr101.X1 = 2.334F;
			this.lr101.X2 = 3.011002F;
			this.lr101.Y1 = 0.1F;
			this.lr101.Y2 = 0.1F;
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
            this.txtTotalActualSubRubroVariacion,
            this.txtTotalActualSubRubro,
            this.txtTotalActualSubRubroPresupuesto,
            this.textBox8,
            this.txtTotalSubRubro,
            this.txtTotalSubRubroValue,
            this.txtTotalActualSubRubroValue,
            this.textBox23,
            this.txtSubRubroPorcentaje,
            this.txtSubRubroPorcentajeActual,
            this.lsr003,
            this.lsr004,
            this.lsr013,
            this.lsr014,
            this.lsr102,
            this.lsr107,
            this.lsr104,
            this.lsr007,
            this.lsr008,
            this.lsr108,
            this.lsr015,
            this.lsr016,
            this.txtTotalSubRubroPresupuesto,
            this.txtTotalSubRubroVariacion,
            this.lsr101,
            this.lsr001,
            this.lsr002,
            this.lsr005,
            this.lsr006,
            this.lsr103,
            this.lsr106,
            this.lsr105,
            this.lsr011,
            this.lsr012,
            this.lsr009,
            this.lsr010,
            this.textBox29,
            this.textBox31});
			this.gfSubRubro.Height = 0.3F;
			this.gfSubRubro.Name = "gfSubRubro";
            this.gfSubRubro.Format += new System.EventHandler(this.gfSubRubro_Format);
			// 
			// txtTotalActualSubRubroVariacion
			// 
			this.txtTotalActualSubRubroVariacion.Height = 0.14F;
			this.txtTotalActualSubRubroVariacion.Left = 6.676F;
			this.txtTotalActualSubRubroVariacion.Name = "txtTotalActualSubRubroVariacion";
			this.txtTotalActualSubRubroVariacion.OutputFormat = resources.GetString("txtTotalActualSubRubroVariacion.OutputFormat");
			this.txtTotalActualSubRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubRubroVariacion.Text = null;
			this.txtTotalActualSubRubroVariacion.Top = 0.03F;
			this.txtTotalActualSubRubroVariacion.Width = 0.75F;
			// 
			// txtTotalActualSubRubro
			// 
			this.txtTotalActualSubRubro.Height = 0.14F;
			this.txtTotalActualSubRubro.Left = 5.906F;
			this.txtTotalActualSubRubro.Name = "txtTotalActualSubRubro";
			this.txtTotalActualSubRubro.OutputFormat = resources.GetString("txtTotalActualSubRubro.OutputFormat");
			this.txtTotalActualSubRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubRubro.Text = null;
			this.txtTotalActualSubRubro.Top = 0.03F;
			this.txtTotalActualSubRubro.Width = 0.75F;
			// 
			// txtTotalActualSubRubroPresupuesto
			// 
			this.txtTotalActualSubRubroPresupuesto.Height = 0.14F;
			this.txtTotalActualSubRubroPresupuesto.Left = 5.136F;
			this.txtTotalActualSubRubroPresupuesto.Name = "txtTotalActualSubRubroPresupuesto";
			this.txtTotalActualSubRubroPresupuesto.OutputFormat = resources.GetString("txtTotalActualSubRubroPresupuesto.OutputFormat");
			this.txtTotalActualSubRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubRubroPresupuesto.Text = null;
			this.txtTotalActualSubRubroPresupuesto.Top = 0.03F;
			this.txtTotalActualSubRubroPresupuesto.Width = 0.75F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "SubRubroNombre";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.02F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-size: 7pt; text-align: right";
			this.textBox8.Text = null;
			this.textBox8.Top = 0.03F;
			this.textBox8.Width = 2.201F;
			// 
			// txtTotalSubRubro
			// 
			this.txtTotalSubRubro.Height = 0.14F;
			this.txtTotalSubRubro.Left = 3.031F;
			this.txtTotalSubRubro.Name = "txtTotalSubRubro";
			this.txtTotalSubRubro.OutputFormat = resources.GetString("txtTotalSubRubro.OutputFormat");
			this.txtTotalSubRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubRubro.Text = null;
			this.txtTotalSubRubro.Top = 0.03F;
			this.txtTotalSubRubro.Width = 0.75F;
			// 
			// txtTotalSubRubroValue
			// 
			this.txtTotalSubRubroValue.DataField = "Importe";
			this.txtTotalSubRubroValue.Height = 0.14F;
			this.txtTotalSubRubroValue.Left = 3.031F;
			this.txtTotalSubRubroValue.Name = "txtTotalSubRubroValue";
			this.txtTotalSubRubroValue.OutputFormat = resources.GetString("txtTotalSubRubroValue.OutputFormat");
			this.txtTotalSubRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalSubRubroValue.SummaryGroup = "ghSubRubro";
			this.txtTotalSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubRubroValue.Text = null;
			this.txtTotalSubRubroValue.Top = 0.9630001F;
			this.txtTotalSubRubroValue.Visible = false;
			this.txtTotalSubRubroValue.Width = 0.75F;
			// 
			// txtTotalActualSubRubroValue
			// 
			this.txtTotalActualSubRubroValue.DataField = "ImporteActual";
			this.txtTotalActualSubRubroValue.Height = 0.14F;
			this.txtTotalActualSubRubroValue.Left = 5.906F;
			this.txtTotalActualSubRubroValue.Name = "txtTotalActualSubRubroValue";
			this.txtTotalActualSubRubroValue.OutputFormat = resources.GetString("txtTotalActualSubRubroValue.OutputFormat");
			this.txtTotalActualSubRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalActualSubRubroValue.SummaryGroup = "ghSubRubro";
			this.txtTotalActualSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalActualSubRubroValue.Text = null;
			this.txtTotalActualSubRubroValue.Top = 0.9630001F;
			this.txtTotalActualSubRubroValue.Visible = false;
			this.txtTotalActualSubRubroValue.Width = 0.75F;
			// 
			// textBox23
			// 
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 7.841001F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox23.Text = "r";
			this.textBox23.Top = 0.03F;
			this.textBox23.Width = 0.09399986F;
			// 
			// txtSubRubroPorcentaje
			// 
			this.txtSubRubroPorcentaje.Height = 0.14F;
			this.txtSubRubroPorcentaje.Left = 4.571F;
			this.txtSubRubroPorcentaje.Name = "txtSubRubroPorcentaje";
			this.txtSubRubroPorcentaje.OutputFormat = resources.GetString("txtSubRubroPorcentaje.OutputFormat");
			this.txtSubRubroPorcentaje.Style = "font-size: 7pt; text-align: right";
			this.txtSubRubroPorcentaje.Text = null;
			this.txtSubRubroPorcentaje.Top = 0.03F;
			this.txtSubRubroPorcentaje.Width = 0.375F;
			// 
			// txtSubRubroPorcentajeActual
			// 
			this.txtSubRubroPorcentajeActual.Height = 0.14F;
			this.txtSubRubroPorcentajeActual.Left = 7.446001F;
			this.txtSubRubroPorcentajeActual.Name = "txtSubRubroPorcentajeActual";
			this.txtSubRubroPorcentajeActual.OutputFormat = resources.GetString("txtSubRubroPorcentajeActual.OutputFormat");
			this.txtSubRubroPorcentajeActual.Style = "font-size: 7pt; text-align: right";
			this.txtSubRubroPorcentajeActual.Text = null;
			this.txtSubRubroPorcentajeActual.Top = 0.03F;
			this.txtSubRubroPorcentajeActual.Width = 0.375F;
			// 
			// lsr003
			// 
			this.lsr003.Height = 0F;
			this.lsr003.Left = 3.114F;
			this.lsr003.LineWeight = 1F;
			this.lsr003.Name = "lsr003";
			this.lsr003.Top = 0.26F;
			this.lsr003.Width = 0.6669998F;
			this.lsr003.X1 = 3.114F;
			this.lsr003.X2 = 3.781F;
			this.lsr003.Y1 = 0.26F;
			this.lsr003.Y2 = 0.26F;
			// 
			// lsr004
			// 
			this.lsr004.Height = 0F;
			this.lsr004.Left = 3.114F;
			this.lsr004.LineWeight = 1F;
			this.lsr004.Name = "lsr004";
			this.lsr004.Top = 0.28F;
			this.lsr004.Width = 0.6669998F;
			this.lsr004.X1 = 3.114F;
			this.lsr004.X2 = 3.781F;
			this.lsr004.Y1 = 0.28F;
			this.lsr004.Y2 = 0.28F;
			// 
			// lsr013
			// 
			this.lsr013.Height = 0F;
			this.lsr013.Left = 6.77F;
			this.lsr013.LineWeight = 1F;
			this.lsr013.Name = "lsr013";
			this.lsr013.Top = 0.26F;
			this.lsr013.Width = 0.6560001F;
			this.lsr013.X1 = 6.77F;
			this.lsr013.X2 = 7.426F;
			this.lsr013.Y1 = 0.26F;
			this.lsr013.Y2 = 0.26F;
			// 
			// lsr014
			// 
			this.lsr014.Height = 0F;
			this.lsr014.Left = 6.77F;
			this.lsr014.LineWeight = 1F;
			this.lsr014.Name = "lsr014";
			this.lsr014.Top = 0.28F;
			this.lsr014.Width = 0.6560001F;
			this.lsr014.X1 = 6.77F;
			this.lsr014.X2 = 7.426F;
			this.lsr014.Y1 = 0.28F;
			this.lsr014.Y2 = 0.28F;
			// 
			// lsr102
			// 
			this.lsr102.Height = 0F;
			this.lsr102.Left = 3.114F;
			this.lsr102.LineWeight = 1F;
			this.lsr102.Name = "lsr102";
			this.lsr102.Top = 0.03F;
			this.lsr102.Width = 0.6669998F;
			this.lsr102.X1 = 3.114F;
			this.lsr102.X2 = 3.781F;
			this.lsr102.Y1 = 0.03F;
			this.lsr102.Y2 = 0.03F;
			// 
			// lsr107
			// 
			this.lsr107.Height = 0F;
			this.lsr107.Left = 6.77F;
			this.lsr107.LineWeight = 1F;
			this.lsr107.Name = "lsr107";
			this.lsr107.Top = 0.03F;
			this.lsr107.Width = 0.6560001F;
			this.lsr107.X1 = 6.77F;
			this.lsr107.X2 = 7.426F;
			this.lsr107.Y1 = 0.03F;
			this.lsr107.Y2 = 0.03F;
			// 
			// lsr104
			// 
			this.lsr104.Height = 0F;
			this.lsr104.Left = 4.654F;
			this.lsr104.LineWeight = 1F;
			this.lsr104.Name = "lsr104";
			this.lsr104.Top = 0.03F;
			this.lsr104.Width = 0.2920012F;
			this.lsr104.X1 = 4.654F;
			this.lsr104.X2 = 4.946001F;
			this.lsr104.Y1 = 0.03F;
			this.lsr104.Y2 = 0.03F;
			// 
			// lsr007
			// 
			this.lsr007.Height = 0F;
			this.lsr007.Left = 4.654F;
			this.lsr007.LineWeight = 1F;
			this.lsr007.Name = "lsr007";
			this.lsr007.Top = 0.26F;
			this.lsr007.Width = 0.2920012F;
			this.lsr007.X1 = 4.654F;
			this.lsr007.X2 = 4.946001F;
			this.lsr007.Y1 = 0.26F;
			this.lsr007.Y2 = 0.26F;
			// 
			// lsr008
			// 
			this.lsr008.Height = 0F;
			this.lsr008.Left = 4.654F;
			this.lsr008.LineWeight = 1F;
			this.lsr008.Name = "lsr008";
			this.lsr008.Top = 0.28F;
			this.lsr008.Width = 0.2920012F;
			this.lsr008.X1 = 4.654F;
			this.lsr008.X2 = 4.946001F;
			this.lsr008.Y1 = 0.28F;
			this.lsr008.Y2 = 0.28F;
			// 
			// lsr108
			// 
			this.lsr108.Height = 0F;
			this.lsr108.Left = 7.55F;
			this.lsr108.LineWeight = 1F;
			this.lsr108.Name = "lsr108";
			this.lsr108.Top = 0.03F;
			this.lsr108.Width = 0.2710018F;
			this.lsr108.X1 = 7.55F;
			this.lsr108.X2 = 7.821002F;
			this.lsr108.Y1 = 0.03F;
			this.lsr108.Y2 = 0.03F;
			// 
			// lsr015
			// 
			this.lsr015.Height = 0F;
			this.lsr015.Left = 7.55F;
			this.lsr015.LineWeight = 1F;
			this.lsr015.Name = "lsr015";
			this.lsr015.Top = 0.26F;
			this.lsr015.Width = 0.2710018F;
			this.lsr015.X1 = 7.55F;
			this.lsr015.X2 = 7.821002F;
			this.lsr015.Y1 = 0.26F;
			this.lsr015.Y2 = 0.26F;
			// 
			// lsr016
			// 
			this.lsr016.Height = 0F;
			this.lsr016.Left = 7.55F;
			this.lsr016.LineWeight = 1F;
			this.lsr016.Name = "lsr016";
			this.lsr016.Top = 0.28F;
			this.lsr016.Width = 0.2710018F;
			this.lsr016.X1 = 7.55F;
			this.lsr016.X2 = 7.821002F;
			this.lsr016.Y1 = 0.28F;
			this.lsr016.Y2 = 0.28F;
			// 
			// txtTotalSubRubroPresupuesto
			// 
			this.txtTotalSubRubroPresupuesto.Height = 0.14F;
			this.txtTotalSubRubroPresupuesto.Left = 2.261F;
			this.txtTotalSubRubroPresupuesto.Name = "txtTotalSubRubroPresupuesto";
			this.txtTotalSubRubroPresupuesto.OutputFormat = resources.GetString("txtTotalSubRubroPresupuesto.OutputFormat");
			this.txtTotalSubRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubRubroPresupuesto.Text = null;
			this.txtTotalSubRubroPresupuesto.Top = 0.03F;
			this.txtTotalSubRubroPresupuesto.Width = 0.75F;
			// 
			// txtTotalSubRubroVariacion
			// 
			this.txtTotalSubRubroVariacion.Height = 0.14F;
			this.txtTotalSubRubroVariacion.Left = 3.801F;
			this.txtTotalSubRubroVariacion.Name = "txtTotalSubRubroVariacion";
			this.txtTotalSubRubroVariacion.OutputFormat = resources.GetString("txtTotalSubRubroVariacion.OutputFormat");
			this.txtTotalSubRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubRubroVariacion.Text = null;
			this.txtTotalSubRubroVariacion.Top = 0.03F;
			this.txtTotalSubRubroVariacion.Width = 0.75F;
			// 
			// lsr101
			// 
			this.lsr101.Height = 0F;
			this.lsr101.Left = 2.334F;
			this.lsr101.LineWeight = 1F;
			this.lsr101.Name = "lsr101";
			this.lsr101.Top = 0.03F;
			this.lsr101.Width = 0.6769998F;
			this.lsr101.X1 = 2.334F;
			this.lsr101.X2 = 3.011F;
			this.lsr101.Y1 = 0.03F;
			this.lsr101.Y2 = 0.03F;
			// 
			// lsr001
			// 
			this.lsr001.Height = 0F;
			this.lsr001.Left = 2.334F;
			this.lsr001.LineWeight = 1F;
			this.lsr001.Name = "lsr001";
			this.lsr001.Top = 0.26F;
			this.lsr001.Width = 0.6769998F;
			this.lsr001.X1 = 2.334F;
			this.lsr001.X2 = 3.011F;
			this.lsr001.Y1 = 0.26F;
			this.lsr001.Y2 = 0.26F;
			// 
			// lsr002
			// 
			this.lsr002.Height = 0F;
			this.lsr002.Left = 2.334F;
			this.lsr002.LineWeight = 1F;
			this.lsr002.Name = "lsr002";
			this.lsr002.Top = 0.28F;
			this.lsr002.Width = 0.6769998F;
			this.lsr002.X1 = 2.334F;
			this.lsr002.X2 = 3.011F;
			this.lsr002.Y1 = 0.28F;
			this.lsr002.Y2 = 0.28F;
			// 
			// lsr005
			// 
			this.lsr005.Height = 0F;
			this.lsr005.Left = 3.884F;
			this.lsr005.LineWeight = 1F;
			this.lsr005.Name = "lsr005";
			this.lsr005.Top = 0.26F;
			this.lsr005.Width = 0.6670001F;
			this.lsr005.X1 = 3.884F;
			this.lsr005.X2 = 4.551F;
			this.lsr005.Y1 = 0.26F;
			this.lsr005.Y2 = 0.26F;
			// 
			// lsr006
			// 
			this.lsr006.Height = 0F;
			this.lsr006.Left = 3.884F;
			this.lsr006.LineWeight = 1F;
			this.lsr006.Name = "lsr006";
			this.lsr006.Top = 0.28F;
			this.lsr006.Width = 0.6670001F;
			this.lsr006.X1 = 3.884F;
			this.lsr006.X2 = 4.551F;
			this.lsr006.Y1 = 0.28F;
			this.lsr006.Y2 = 0.28F;
			// 
			// lsr103
			// 
			this.lsr103.Height = 0F;
			this.lsr103.Left = 3.884F;
			this.lsr103.LineWeight = 1F;
			this.lsr103.Name = "lsr103";
			this.lsr103.Top = 0.03F;
			this.lsr103.Width = 0.6670001F;
			this.lsr103.X1 = 3.884F;
			this.lsr103.X2 = 4.551F;
			this.lsr103.Y1 = 0.03F;
			this.lsr103.Y2 = 0.03F;
			// 
			// lsr106
			// 
			this.lsr106.Height = 0F;
			this.lsr106.Left = 5.989F;
			this.lsr106.LineWeight = 1F;
			this.lsr106.Name = "lsr106";
			this.lsr106.Top = 0.03F;
			this.lsr106.Width = 0.6670003F;
			this.lsr106.X1 = 5.989F;
			this.lsr106.X2 = 6.656F;
			this.lsr106.Y1 = 0.03F;
			this.lsr106.Y2 = 0.03F;
			// 
			// lsr105
			// 
			this.lsr105.Height = 0F;
			this.lsr105.Left = 5.209F;
			this.lsr105.LineWeight = 1F;
			this.lsr105.Name = "lsr105";
			this.lsr105.Top = 0.03F;
			this.lsr105.Width = 0.677F;
			this.lsr105.X1 = 5.209F;
			this.lsr105.X2 = 5.886F;
			this.lsr105.Y1 = 0.03F;
			this.lsr105.Y2 = 0.03F;
			// 
			// lsr011
			// 
			this.lsr011.Height = 8.940697E-08F;
			this.lsr011.Left = 5.989F;
			this.lsr011.LineWeight = 1F;
			this.lsr011.Name = "lsr011";
			this.lsr011.Top = 0.2599999F;
			this.lsr011.Width = 0.6670003F;
			this.lsr011.X1 = 5.989F;
			this.lsr011.X2 = 6.656F;
			this.lsr011.Y1 = 0.26F;
			this.lsr011.Y2 = 0.2599999F;
			// 
			// lsr012
			// 
			this.lsr012.Height = 0F;
			this.lsr012.Left = 5.989F;
			this.lsr012.LineWeight = 1F;
			this.lsr012.Name = "lsr012";
			this.lsr012.Top = 0.28F;
			this.lsr012.Width = 0.6670003F;
			this.lsr012.X1 = 5.989F;
			this.lsr012.X2 = 6.656F;
			this.lsr012.Y1 = 0.28F;
			this.lsr012.Y2 = 0.28F;
			// 
			// lsr009
			// 
			this.lsr009.Height = 8.940697E-08F;
			this.lsr009.Left = 5.209F;
			this.lsr009.LineWeight = 1F;
			this.lsr009.Name = "lsr009";
			this.lsr009.Top = 0.2599999F;
			this.lsr009.Width = 0.677F;
			this.lsr009.X1 = 5.209F;
			this.lsr009.X2 = 5.886F;
			this.lsr009.Y1 = 0.26F;
			this.lsr009.Y2 = 0.2599999F;
			// 
			// lsr010
			// 
			this.lsr010.Height = 0F;
			this.lsr010.Left = 5.209F;
			this.lsr010.LineWeight = 1F;
			this.lsr010.Name = "lsr010";
			this.lsr010.Top = 0.28F;
			this.lsr010.Width = 0.677F;
			this.lsr010.X1 = 5.209F;
			this.lsr010.X2 = 5.886F;
			this.lsr010.Y1 = 0.28F;
			this.lsr010.Y2 = 0.28F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "Presupuesto";
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 2.261F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-size: 8pt; text-align: right";
			this.textBox29.SummaryGroup = "ghSubRubro";
			this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox29.Text = null;
			this.textBox29.Top = 0.9630001F;
			this.textBox29.Visible = false;
			this.textBox29.Width = 0.75F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "PresupuestoAcumulado";
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 5.136F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-size: 8pt; text-align: right";
			this.textBox31.SummaryGroup = "ghSubRubro";
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0.9630001F;
			this.textBox31.Visible = false;
			this.textBox31.Width = 0.75F;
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
            this.lssr003,
            this.lssr004,
            this.lssr011,
            this.lssr012,
            this.lssr102,
            this.lssr106,
            this.lssr104,
            this.lssr007,
            this.lssr008,
            this.lssr108,
            this.lssr015,
            this.lssr016,
            this.txtTotalSubSubRubroPresupuesto,
            this.txtTotalSubSubRubroVariacion,
            this.lssr001,
            this.lssr002,
            this.lssr005,
            this.lssr006,
            this.lssr101,
            this.lssr103,
            this.txtTotalActualSubSubRubroPresupuesto,
            this.txtTotalActualSubSubRubroVariacion,
            this.lssr009,
            this.lssr010,
            this.lssr013,
            this.lssr014,
            this.lssr105,
            this.lssr107,
            this.textBox3,
            this.textBox28});
			this.gfSubSubRubro.Height = 0.3F;
			this.gfSubSubRubro.Name = "gfSubSubRubro";
            this.gfSubSubRubro.Format += new System.EventHandler(this.gfSubSubRubro_Format);
			// 
			// txtTotalSubSubRubro
			// 
			this.txtTotalSubSubRubro.Height = 0.14F;
			this.txtTotalSubSubRubro.Left = 3.031F;
			this.txtTotalSubSubRubro.Name = "txtTotalSubSubRubro";
			this.txtTotalSubSubRubro.OutputFormat = resources.GetString("txtTotalSubSubRubro.OutputFormat");
			this.txtTotalSubSubRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubSubRubro.Text = null;
			this.txtTotalSubSubRubro.Top = 0.03F;
			this.txtTotalSubSubRubro.Width = 0.75F;
			// 
			// txtSubSubRubroPorcentaje
			// 
			this.txtSubSubRubroPorcentaje.Height = 0.14F;
			this.txtSubSubRubroPorcentaje.Left = 4.571F;
			this.txtSubSubRubroPorcentaje.Name = "txtSubSubRubroPorcentaje";
			this.txtSubSubRubroPorcentaje.OutputFormat = resources.GetString("txtSubSubRubroPorcentaje.OutputFormat");
			this.txtSubSubRubroPorcentaje.Style = "font-size: 7pt; text-align: right";
			this.txtSubSubRubroPorcentaje.Text = null;
			this.txtSubSubRubroPorcentaje.Top = 0.03F;
			this.txtSubSubRubroPorcentaje.Width = 0.375F;
			// 
			// txtTotalActualSubSubRubro
			// 
			this.txtTotalActualSubSubRubro.Height = 0.14F;
			this.txtTotalActualSubSubRubro.Left = 5.906F;
			this.txtTotalActualSubSubRubro.Name = "txtTotalActualSubSubRubro";
			this.txtTotalActualSubSubRubro.OutputFormat = resources.GetString("txtTotalActualSubSubRubro.OutputFormat");
			this.txtTotalActualSubSubRubro.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubSubRubro.Text = null;
			this.txtTotalActualSubSubRubro.Top = 0.03F;
			this.txtTotalActualSubSubRubro.Width = 0.75F;
			// 
			// textBox22
			// 
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 7.841001F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox22.Text = "r";
			this.textBox22.Top = 0.03F;
			this.textBox22.Width = 0.094F;
			// 
			// txtSubSubRubroPorcentajeActual
			// 
			this.txtSubSubRubroPorcentajeActual.Height = 0.14F;
			this.txtSubSubRubroPorcentajeActual.Left = 7.446001F;
			this.txtSubSubRubroPorcentajeActual.Name = "txtSubSubRubroPorcentajeActual";
			this.txtSubSubRubroPorcentajeActual.OutputFormat = resources.GetString("txtSubSubRubroPorcentajeActual.OutputFormat");
			this.txtSubSubRubroPorcentajeActual.Style = "font-size: 7pt; text-align: right";
			this.txtSubSubRubroPorcentajeActual.Text = null;
			this.txtSubSubRubroPorcentajeActual.Top = 0.03F;
			this.txtSubSubRubroPorcentajeActual.Width = 0.375F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "SubSubRubroNombre";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-size: 7pt; text-align: right";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.03F;
			this.textBox1.Width = 2.201F;
			// 
			// txtTotalSubSubRubroValue
			// 
			this.txtTotalSubSubRubroValue.DataField = "Importe";
			this.txtTotalSubSubRubroValue.Height = 0.14F;
			this.txtTotalSubSubRubroValue.Left = 3.031F;
			this.txtTotalSubSubRubroValue.Name = "txtTotalSubSubRubroValue";
			this.txtTotalSubSubRubroValue.OutputFormat = resources.GetString("txtTotalSubSubRubroValue.OutputFormat");
			this.txtTotalSubSubRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalSubSubRubroValue.SummaryGroup = "ghSubSubRubro";
			this.txtTotalSubSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubSubRubroValue.Text = null;
			this.txtTotalSubSubRubroValue.Top = 1.14F;
			this.txtTotalSubSubRubroValue.Visible = false;
			this.txtTotalSubSubRubroValue.Width = 0.7500002F;
			// 
			// txtTotalActualSubSubRubroValue
			// 
			this.txtTotalActualSubSubRubroValue.DataField = "ImporteActual";
			this.txtTotalActualSubSubRubroValue.Height = 0.14F;
			this.txtTotalActualSubSubRubroValue.Left = 5.906F;
			this.txtTotalActualSubSubRubroValue.Name = "txtTotalActualSubSubRubroValue";
			this.txtTotalActualSubSubRubroValue.OutputFormat = resources.GetString("txtTotalActualSubSubRubroValue.OutputFormat");
			this.txtTotalActualSubSubRubroValue.Style = "font-size: 8pt; text-align: right";
			this.txtTotalActualSubSubRubroValue.SummaryGroup = "ghSubSubRubro";
			this.txtTotalActualSubSubRubroValue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalActualSubSubRubroValue.Text = null;
			this.txtTotalActualSubSubRubroValue.Top = 1.14F;
			this.txtTotalActualSubSubRubroValue.Visible = false;
			this.txtTotalActualSubSubRubroValue.Width = 0.75F;
			// 
			// lssr003
			// 
			this.lssr003.Height = 0F;
			this.lssr003.Left = 3.114F;
			this.lssr003.LineWeight = 1F;
			this.lssr003.Name = "lssr003";
			this.lssr003.Top = 0.26F;
			this.lssr003.Width = 0.6669998F;
			this.lssr003.X1 = 3.114F;
			this.lssr003.X2 = 3.781F;
			this.lssr003.Y1 = 0.26F;
			this.lssr003.Y2 = 0.26F;
			// 
			// lssr004
			// 
			this.lssr004.Height = 0F;
			this.lssr004.Left = 3.114F;
			this.lssr004.LineWeight = 1F;
			this.lssr004.Name = "lssr004";
			this.lssr004.Top = 0.28F;
			this.lssr004.Width = 0.667001F;
			this.lssr004.X1 = 3.114F;
			this.lssr004.X2 = 3.781001F;
			this.lssr004.Y1 = 0.28F;
			this.lssr004.Y2 = 0.28F;
			// 
			// lssr011
			// 
			this.lssr011.Height = 0F;
			this.lssr011.Left = 5.989F;
			this.lssr011.LineWeight = 1F;
			this.lssr011.Name = "lssr011";
			this.lssr011.Top = 0.26F;
			this.lssr011.Width = 0.6670003F;
			this.lssr011.X1 = 5.989F;
			this.lssr011.X2 = 6.656F;
			this.lssr011.Y1 = 0.26F;
			this.lssr011.Y2 = 0.26F;
			// 
			// lssr012
			// 
			this.lssr012.Height = 0F;
			this.lssr012.Left = 5.989F;
			this.lssr012.LineWeight = 1F;
			this.lssr012.Name = "lssr012";
			this.lssr012.Top = 0.28F;
			this.lssr012.Width = 0.6670003F;
			this.lssr012.X1 = 5.989F;
			this.lssr012.X2 = 6.656F;
			this.lssr012.Y1 = 0.28F;
			this.lssr012.Y2 = 0.28F;
			// 
			// lssr102
			// 
			this.lssr102.Height = 0F;
			this.lssr102.Left = 3.114F;
			this.lssr102.LineWeight = 1F;
			this.lssr102.Name = "lssr102";
			this.lssr102.Top = 0.03F;
			this.lssr102.Width = 0.6669998F;
			this.lssr102.X1 = 3.114F;
			this.lssr102.X2 = 3.781F;
			this.lssr102.Y1 = 0.03F;
			this.lssr102.Y2 = 0.03F;
			// 
			// lssr106
			// 
			this.lssr106.Height = 0F;
			this.lssr106.Left = 5.989F;
			this.lssr106.LineWeight = 1F;
			this.lssr106.Name = "lssr106";
			this.lssr106.Top = 0.03F;
			this.lssr106.Width = 0.6670003F;
			this.lssr106.X1 = 5.989F;
			this.lssr106.X2 = 6.656F;
			this.lssr106.Y1 = 0.03F;
			this.lssr106.Y2 = 0.03F;
			// 
			// lssr104
			// 
			this.lssr104.Height = 0F;
			this.lssr104.Left = 4.654F;
			this.lssr104.LineWeight = 1F;
			this.lssr104.Name = "lssr104";
			this.lssr104.Top = 0.03F;
			this.lssr104.Width = 0.2920012F;
			this.lssr104.X1 = 4.654F;
			this.lssr104.X2 = 4.946001F;
			this.lssr104.Y1 = 0.03F;
			this.lssr104.Y2 = 0.03F;
			// 
			// lssr007
			// 
			this.lssr007.Height = 0F;
			this.lssr007.Left = 4.654F;
			this.lssr007.LineWeight = 1F;
			this.lssr007.Name = "lssr007";
			this.lssr007.Top = 0.26F;
			this.lssr007.Width = 0.2920012F;
			this.lssr007.X1 = 4.654F;
			this.lssr007.X2 = 4.946001F;
			this.lssr007.Y1 = 0.26F;
			this.lssr007.Y2 = 0.26F;
			// 
			// lssr008
			// 
			this.lssr008.Height = 0F;
			this.lssr008.Left = 4.654F;
			this.lssr008.LineWeight = 1F;
			this.lssr008.Name = "lssr008";
			this.lssr008.Top = 0.28F;
			this.lssr008.Width = 0.2920012F;
			this.lssr008.X1 = 4.654F;
			this.lssr008.X2 = 4.946001F;
			this.lssr008.Y1 = 0.28F;
			this.lssr008.Y2 = 0.28F;
			// 
			// lssr108
			// 
			this.lssr108.Height = 0F;
			this.lssr108.Left = 7.55F;
			this.lssr108.LineWeight = 1F;
			this.lssr108.Name = "lssr108";
			this.lssr108.Top = 0.03F;
			this.lssr108.Width = 0.2710009F;
			this.lssr108.X1 = 7.55F;
			this.lssr108.X2 = 7.821001F;
			this.lssr108.Y1 = 0.03F;
			this.lssr108.Y2 = 0.03F;
			// 
			// lssr015
			// 
			this.lssr015.Height = 0F;
			this.lssr015.Left = 7.55F;
			this.lssr015.LineWeight = 1F;
			this.lssr015.Name = "lssr015";
			this.lssr015.Top = 0.26F;
			this.lssr015.Width = 0.2710018F;
			this.lssr015.X1 = 7.55F;
			this.lssr015.X2 = 7.821002F;
			this.lssr015.Y1 = 0.26F;
			this.lssr015.Y2 = 0.26F;
			// 
			// lssr016
			// 
			this.lssr016.Height = 0F;
			this.lssr016.Left = 7.55F;
			this.lssr016.LineWeight = 1F;
			this.lssr016.Name = "lssr016";
			this.lssr016.Top = 0.28F;
			this.lssr016.Width = 0.2710018F;
			this.lssr016.X1 = 7.55F;
			this.lssr016.X2 = 7.821002F;
			this.lssr016.Y1 = 0.28F;
			this.lssr016.Y2 = 0.28F;
			// 
			// txtTotalSubSubRubroPresupuesto
			// 
			this.txtTotalSubSubRubroPresupuesto.Height = 0.14F;
			this.txtTotalSubSubRubroPresupuesto.Left = 2.261F;
			this.txtTotalSubSubRubroPresupuesto.Name = "txtTotalSubSubRubroPresupuesto";
			this.txtTotalSubSubRubroPresupuesto.OutputFormat = resources.GetString("txtTotalSubSubRubroPresupuesto.OutputFormat");
			this.txtTotalSubSubRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubSubRubroPresupuesto.Text = null;
			this.txtTotalSubSubRubroPresupuesto.Top = 0.03F;
			this.txtTotalSubSubRubroPresupuesto.Width = 0.75F;
			// 
			// txtTotalSubSubRubroVariacion
			// 
			this.txtTotalSubSubRubroVariacion.Height = 0.14F;
			this.txtTotalSubSubRubroVariacion.Left = 3.801F;
			this.txtTotalSubSubRubroVariacion.Name = "txtTotalSubSubRubroVariacion";
			this.txtTotalSubSubRubroVariacion.OutputFormat = resources.GetString("txtTotalSubSubRubroVariacion.OutputFormat");
			this.txtTotalSubSubRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalSubSubRubroVariacion.Text = null;
			this.txtTotalSubSubRubroVariacion.Top = 0.03F;
			this.txtTotalSubSubRubroVariacion.Width = 0.75F;
			// 
			// lssr001
			// 
			this.lssr001.Height = 0F;
			this.lssr001.Left = 2.334F;
			this.lssr001.LineWeight = 1F;
			this.lssr001.Name = "lssr001";
			this.lssr001.Top = 0.26F;
			this.lssr001.Width = 0.6769998F;
			this.lssr001.X1 = 2.334F;
			this.lssr001.X2 = 3.011F;
			this.lssr001.Y1 = 0.26F;
			this.lssr001.Y2 = 0.26F;
			// 
			// lssr002
			// 
			this.lssr002.Height = 0F;
			this.lssr002.Left = 2.334F;
			this.lssr002.LineWeight = 1F;
			this.lssr002.Name = "lssr002";
			this.lssr002.Top = 0.28F;
			this.lssr002.Width = 0.677002F;
			this.lssr002.X1 = 2.334F;
			this.lssr002.X2 = 3.011002F;
			this.lssr002.Y1 = 0.28F;
			this.lssr002.Y2 = 0.28F;
			// 
			// lssr005
			// 
			this.lssr005.Height = 0F;
			this.lssr005.Left = 3.884F;
			this.lssr005.LineWeight = 1F;
			this.lssr005.Name = "lssr005";
			this.lssr005.Top = 0.26F;
			this.lssr005.Width = 0.6670001F;
			this.lssr005.X1 = 3.884F;
			this.lssr005.X2 = 4.551F;
			this.lssr005.Y1 = 0.26F;
			this.lssr005.Y2 = 0.26F;
			// 
			// lssr006
			// 
			this.lssr006.Height = 0F;
			this.lssr006.Left = 3.884F;
			this.lssr006.LineWeight = 1F;
			this.lssr006.Name = "lssr006";
			this.lssr006.Top = 0.28F;
			this.lssr006.Width = 0.6470001F;
			this.lssr006.X1 = 3.884F;
			this.lssr006.X2 = 4.531F;
			this.lssr006.Y1 = 0.28F;
			this.lssr006.Y2 = 0.28F;
			// 
			// lssr101
			// 
			this.lssr101.Height = 0F;
			this.lssr101.Left = 2.334F;
			this.lssr101.LineWeight = 1F;
			this.lssr101.Name = "lssr101";
			this.lssr101.Top = 0.03F;
			this.lssr101.Width = 0.6769998F;
			this.lssr101.X1 = 2.334F;
			this.lssr101.X2 = 3.011F;
			this.lssr101.Y1 = 0.03F;
			this.lssr101.Y2 = 0.03F;
			// 
			// lssr103
			// 
			this.lssr103.Height = 0F;
			this.lssr103.Left = 3.884F;
			this.lssr103.LineWeight = 1F;
			this.lssr103.Name = "lssr103";
			this.lssr103.Top = 0.03F;
			this.lssr103.Width = 0.6670001F;
			this.lssr103.X1 = 3.884F;
			this.lssr103.X2 = 4.551F;
			this.lssr103.Y1 = 0.03F;
			this.lssr103.Y2 = 0.03F;
			// 
			// txtTotalActualSubSubRubroPresupuesto
			// 
			this.txtTotalActualSubSubRubroPresupuesto.Height = 0.14F;
			this.txtTotalActualSubSubRubroPresupuesto.Left = 5.136F;
			this.txtTotalActualSubSubRubroPresupuesto.Name = "txtTotalActualSubSubRubroPresupuesto";
			this.txtTotalActualSubSubRubroPresupuesto.OutputFormat = resources.GetString("txtTotalActualSubSubRubroPresupuesto.OutputFormat");
			this.txtTotalActualSubSubRubroPresupuesto.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubSubRubroPresupuesto.Text = null;
			this.txtTotalActualSubSubRubroPresupuesto.Top = 0.03F;
			this.txtTotalActualSubSubRubroPresupuesto.Width = 0.75F;
			// 
			// txtTotalActualSubSubRubroVariacion
			// 
			this.txtTotalActualSubSubRubroVariacion.Height = 0.14F;
			this.txtTotalActualSubSubRubroVariacion.Left = 6.676F;
			this.txtTotalActualSubSubRubroVariacion.Name = "txtTotalActualSubSubRubroVariacion";
			this.txtTotalActualSubSubRubroVariacion.OutputFormat = resources.GetString("txtTotalActualSubSubRubroVariacion.OutputFormat");
			this.txtTotalActualSubSubRubroVariacion.Style = "font-size: 7pt; text-align: right";
			this.txtTotalActualSubSubRubroVariacion.Text = null;
			this.txtTotalActualSubSubRubroVariacion.Top = 0.03F;
			this.txtTotalActualSubSubRubroVariacion.Width = 0.75F;
			// 
			// lssr009
			// 
			this.lssr009.Height = 0F;
			this.lssr009.Left = 5.209F;
			this.lssr009.LineWeight = 1F;
			this.lssr009.Name = "lssr009";
			this.lssr009.Top = 0.26F;
			this.lssr009.Width = 0.677F;
			this.lssr009.X1 = 5.209F;
			this.lssr009.X2 = 5.886F;
			this.lssr009.Y1 = 0.26F;
			this.lssr009.Y2 = 0.26F;
			// 
			// lssr010
			// 
			this.lssr010.Height = 0F;
			this.lssr010.Left = 5.209F;
			this.lssr010.LineWeight = 1F;
			this.lssr010.Name = "lssr010";
			this.lssr010.Top = 0.28F;
			this.lssr010.Width = 0.677F;
			this.lssr010.X1 = 5.209F;
			this.lssr010.X2 = 5.886F;
			this.lssr010.Y1 = 0.28F;
			this.lssr010.Y2 = 0.28F;
			// 
			// lssr013
			// 
			this.lssr013.Height = 0F;
			this.lssr013.Left = 6.77F;
			this.lssr013.LineWeight = 1F;
			this.lssr013.Name = "lssr013";
			this.lssr013.Top = 0.26F;
			this.lssr013.Width = 0.6560001F;
			this.lssr013.X1 = 6.77F;
			this.lssr013.X2 = 7.426F;
			this.lssr013.Y1 = 0.26F;
			this.lssr013.Y2 = 0.26F;
			// 
			// lssr014
			// 
			this.lssr014.Height = 0F;
			this.lssr014.Left = 6.77F;
			this.lssr014.LineWeight = 1F;
			this.lssr014.Name = "lssr014";
			this.lssr014.Top = 0.28F;
			this.lssr014.Width = 0.6560001F;
			this.lssr014.X1 = 6.77F;
			this.lssr014.X2 = 7.426F;
			this.lssr014.Y1 = 0.28F;
			this.lssr014.Y2 = 0.28F;
			// 
			// lssr105
			// 
			this.lssr105.Height = 0F;
			this.lssr105.Left = 5.209F;
			this.lssr105.LineWeight = 1F;
			this.lssr105.Name = "lssr105";
			this.lssr105.Top = 0.03F;
			this.lssr105.Width = 0.677F;
			this.lssr105.X1 = 5.209F;
			this.lssr105.X2 = 5.886F;
			this.lssr105.Y1 = 0.03F;
			this.lssr105.Y2 = 0.03F;
			// 
			// lssr107
			// 
			this.lssr107.Height = 0F;
			this.lssr107.Left = 6.77F;
			this.lssr107.LineWeight = 1F;
			this.lssr107.Name = "lssr107";
			this.lssr107.Top = 0.03F;
			this.lssr107.Width = 0.6560001F;
			this.lssr107.X1 = 6.77F;
			this.lssr107.X2 = 7.426F;
			this.lssr107.Y1 = 0.03F;
			this.lssr107.Y2 = 0.03F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "Presupuesto";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 2.261F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-size: 8pt; text-align: right";
			this.textBox3.SummaryGroup = "ghSubSubRubro";
			this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox3.Text = null;
			this.textBox3.Top = 1.14F;
			this.textBox3.Visible = false;
			this.textBox3.Width = 0.75F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "PresupuestoAcumulado";
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 5.136F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-size: 8pt; text-align: right";
			this.textBox28.SummaryGroup = "ghSubSubRubro";
			this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox28.Text = null;
			this.textBox28.Top = 1.14F;
			this.textBox28.Visible = false;
			this.textBox28.Width = 0.75F;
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
			this.txtEmpresaNombre.Height = 0.14F;
			this.txtEmpresaNombre.Left = 0.247F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none";
			this.txtEmpresaNombre.Text = null;
			this.txtEmpresaNombre.Top = 0.08000001F;
			this.txtEmpresaNombre.Width = 7.574F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "EmpresaClave";
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.02000004F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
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
			this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none";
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
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 0.02F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.08000001F;
			this.textBox7.Width = 0.207F;
			// 
			// txtSucursalNombre
			// 
			this.txtSucursalNombre.DataField = "SucursalNombre";
			this.txtSucursalNombre.Height = 0.14F;
			this.txtSucursalNombre.Left = 0.474F;
			this.txtSucursalNombre.Name = "txtSucursalNombre";
			this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
			this.txtSucursalNombre.Text = null;
			this.txtSucursalNombre.Top = 0.08000001F;
			this.txtSucursalNombre.Width = 7.347F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = "SucursalClave";
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 0.2469999F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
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
			// rptEstadoResultadosPresupuestos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.237F;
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                    "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-" +
                    "style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImportePresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteValuePresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteActualValuePresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMesPeriodo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImportePresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoActualImporteVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentaje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPorcentajeActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImportePresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultadoImporteVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentajeActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubRubroValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentajeActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActualSubSubRubroVariacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #region ActiveReport Designer generated code
		#endregion
	}
}
