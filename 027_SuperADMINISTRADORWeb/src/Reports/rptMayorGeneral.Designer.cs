namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMayorGeneral
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableClave;
        private DataDynamics.ActiveReports.TextBox cajaSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox cajaDebeValue;
        private DataDynamics.ActiveReports.TextBox cajaHaberValue;
        private DataDynamics.ActiveReports.TextBox cajaSaldoActualValue;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNombre;
        private DataDynamics.ActiveReports.TextBox txtEspacio;
        private DataDynamics.ActiveReports.TextBox txtPolizaClave;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox cajaTipoPolizaClave;
        private DataDynamics.ActiveReports.TextBox cajaClave;
        private DataDynamics.ActiveReports.TextBox cajaFechaMovimiento;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorFecha;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.TextBox cajaCuentaContableNivel;
        private DataDynamics.ActiveReports.Line lnNivel1;
        private DataDynamics.ActiveReports.TextBox txtDebe;
        private DataDynamics.ActiveReports.TextBox txtHaber;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtTOTALSaldoActualDeudor;
        private DataDynamics.ActiveReports.TextBox txtTOTALHaber;
        private DataDynamics.ActiveReports.TextBox txtTOTALDebe;
        private DataDynamics.ActiveReports.TextBox txtTOTALSaldoAnteriorDeudor;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtTOTALSaldoAnteriorAcreedor;
        private DataDynamics.ActiveReports.TextBox txtTOTALSaldoActualAcreedor;
        private DataDynamics.ActiveReports.TextBox txtEmpresaSaldoActualDeudor;
        private DataDynamics.ActiveReports.TextBox txtEmpresaHaber;
        private DataDynamics.ActiveReports.TextBox txtEmpresaDebe;
        private DataDynamics.ActiveReports.TextBox txtEmpresaSaldoAnteriorDeudor;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtEmpresaSaldoAnteriorAcreedor;
        private DataDynamics.ActiveReports.TextBox txtEmpresaSaldoActualAcreedor;
        private DataDynamics.ActiveReports.TextBox txtSucursalSaldoActualDeudor;
        private DataDynamics.ActiveReports.TextBox txtSucursalHaber;
        private DataDynamics.ActiveReports.TextBox txtSucursalDebe;
        private DataDynamics.ActiveReports.TextBox txtSucursalSaldoAnteriorDeudor;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtSucursalSaldoAnteriorAcreedor;
        private DataDynamics.ActiveReports.TextBox txtSucursalSaldoActualAcreedor;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.GroupHeader ghCentroCosto;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.GroupFooter gfCentroCosto;
        private DataDynamics.ActiveReports.TextBox txtCentroCostoId;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtEsAuxiliar;
        private DataDynamics.ActiveReports.TextBox txtTitulo;
        private DataDynamics.ActiveReports.TextBox txtEsEtiqueta;
        private DataDynamics.ActiveReports.TextBox txtCentroCosto;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox txtN;
        private DataDynamics.ActiveReports.TextBox txtM;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNombreReporte;
        private DataDynamics.ActiveReports.PageHeader pageHeader1;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMayorGeneral));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaContableClave = new DataDynamics.ActiveReports.TextBox();
            this.cajaSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.cajaDebeValue = new DataDynamics.ActiveReports.TextBox();
            this.cajaHaberValue = new DataDynamics.ActiveReports.TextBox();
            this.cajaSaldoActualValue = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEspacio = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizaClave = new DataDynamics.ActiveReports.TextBox();
            this.cajaTipoPolizaClave = new DataDynamics.ActiveReports.TextBox();
            this.cajaClave = new DataDynamics.ActiveReports.TextBox();
            this.cajaFechaMovimiento = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorFecha = new DataDynamics.ActiveReports.TextBox();
            this.cajaCuentaContableNivel = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.lnNivel1 = new DataDynamics.ActiveReports.Line();
            this.txtEsAuxiliar = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo = new DataDynamics.ActiveReports.TextBox();
            this.txtEsEtiqueta = new DataDynamics.ActiveReports.TextBox();
            this.txtCentroCosto = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtTOTALSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.ghCentroCosto = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtCentroCostoId = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.gfCentroCosto = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreReporte = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaDebeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaHaberValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaSaldoActualValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaTipoPolizaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaFechaMovimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsAuxiliar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEtiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroCostoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaContableClave,
            this.cajaSaldoAnterior,
            this.cajaDebeValue,
            this.cajaHaberValue,
            this.cajaSaldoActualValue,
            this.txtCuentaContableNombre,
            this.txtEspacio,
            this.txtPolizaClave,
            this.cajaTipoPolizaClave,
            this.cajaClave,
            this.cajaFechaMovimiento,
            this.txtSaldoAnteriorFecha,
            this.cajaCuentaContableNivel,
            this.txtDebe,
            this.txtHaber,
            this.txtSaldoActual,
            this.lnNivel1,
            this.txtEsAuxiliar,
            this.txtTitulo,
            this.txtEsEtiqueta,
            this.txtCentroCosto});
            this.detail.Height = 0.28F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaContableClave
            // 
            this.txtCuentaContableClave.CanGrow = false;
            this.txtCuentaContableClave.CanShrink = true;
            this.txtCuentaContableClave.DataField = "CuentaContableClave";
            this.txtCuentaContableClave.Height = 0.14F;
            this.txtCuentaContableClave.Left = 0.02F;
            this.txtCuentaContableClave.Name = "txtCuentaContableClave";
            this.txtCuentaContableClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableClave.Text = "9999 99999 99999 99999";
            this.txtCuentaContableClave.Top = 0.1F;
            this.txtCuentaContableClave.Width = 1.267F;
            // 
            // cajaSaldoAnterior
            // 
            this.cajaSaldoAnterior.DataField = "SaldoAnterior";
            this.cajaSaldoAnterior.Height = 0.14F;
            this.cajaSaldoAnterior.Left = 4.866F;
            this.cajaSaldoAnterior.Name = "cajaSaldoAnterior";
            this.cajaSaldoAnterior.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.cajaSaldoAnterior.Text = null;
            this.cajaSaldoAnterior.Top = 1.15F;
            this.cajaSaldoAnterior.Visible = false;
            this.cajaSaldoAnterior.Width = 0.8530007F;
            // 
            // cajaDebeValue
            // 
            this.cajaDebeValue.DataField = "Debe";
            this.cajaDebeValue.Height = 0.14F;
            this.cajaDebeValue.Left = 5.739001F;
            this.cajaDebeValue.Name = "cajaDebeValue";
            this.cajaDebeValue.OutputFormat = resources.GetString("cajaDebeValue.OutputFormat");
            this.cajaDebeValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.cajaDebeValue.Text = null;
            this.cajaDebeValue.Top = 1.15F;
            this.cajaDebeValue.Width = 0.853F;
            // 
            // cajaHaberValue
            // 
            this.cajaHaberValue.DataField = "Haber";
            this.cajaHaberValue.Height = 0.14F;
            this.cajaHaberValue.Left = 6.612F;
            this.cajaHaberValue.Name = "cajaHaberValue";
            this.cajaHaberValue.OutputFormat = resources.GetString("cajaHaberValue.OutputFormat");
            this.cajaHaberValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.cajaHaberValue.Text = null;
            this.cajaHaberValue.Top = 1.15F;
            this.cajaHaberValue.Width = 0.853F;
            // 
            // cajaSaldoActualValue
            // 
            this.cajaSaldoActualValue.DataField = "SaldoActual";
            this.cajaSaldoActualValue.Height = 0.14F;
            this.cajaSaldoActualValue.Left = 7.485F;
            this.cajaSaldoActualValue.Name = "cajaSaldoActualValue";
            this.cajaSaldoActualValue.OutputFormat = resources.GetString("cajaSaldoActualValue.OutputFormat");
            this.cajaSaldoActualValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.cajaSaldoActualValue.Text = null;
            this.cajaSaldoActualValue.Top = 1.15F;
            this.cajaSaldoActualValue.Width = 0.853F;
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.CanGrow = false;
            this.txtCuentaContableNombre.CanShrink = true;
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.14F;
            this.txtCuentaContableNombre.Left = 2.167F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableNombre.Text = "123456789012345678901234567890";
            this.txtCuentaContableNombre.Top = 0.1F;
            this.txtCuentaContableNombre.Width = 1.771999F;
            // 
            // txtEspacio
            // 
            this.txtEspacio.Height = 0.14F;
            this.txtEspacio.Left = 7.968F;
            this.txtEspacio.Name = "txtEspacio";
            this.txtEspacio.Style = "color: White; font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEspacio.Text = "r";
            this.txtEspacio.Top = 0.1F;
            this.txtEspacio.Width = 0.07200035F;
            // 
            // txtPolizaClave
            // 
            this.txtPolizaClave.Height = 0.14F;
            this.txtPolizaClave.Left = 3.978999F;
            this.txtPolizaClave.Name = "txtPolizaClave";
            this.txtPolizaClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none";
            this.txtPolizaClave.Text = "D99999";
            this.txtPolizaClave.Top = 0.1F;
            this.txtPolizaClave.Width = 0.467F;
            // 
            // cajaTipoPolizaClave
            // 
            this.cajaTipoPolizaClave.DataField = "TipoPolizaClave";
            this.cajaTipoPolizaClave.Height = 0.14F;
            this.cajaTipoPolizaClave.Left = 4.576F;
            this.cajaTipoPolizaClave.Name = "cajaTipoPolizaClave";
            this.cajaTipoPolizaClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none";
            this.cajaTipoPolizaClave.Text = null;
            this.cajaTipoPolizaClave.Top = 1.15F;
            this.cajaTipoPolizaClave.Visible = false;
            this.cajaTipoPolizaClave.Width = 0.27F;
            // 
            // cajaClave
            // 
            this.cajaClave.DataField = "Clave";
            this.cajaClave.Height = 0.14F;
            this.cajaClave.Left = 4.576F;
            this.cajaClave.Name = "cajaClave";
            this.cajaClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.cajaClave.Text = null;
            this.cajaClave.Top = 1.31F;
            this.cajaClave.Visible = false;
            this.cajaClave.Width = 0.27F;
            // 
            // cajaFechaMovimiento
            // 
            this.cajaFechaMovimiento.DataField = "FechaMovimiento";
            this.cajaFechaMovimiento.Height = 0.14F;
            this.cajaFechaMovimiento.Left = 4.866F;
            this.cajaFechaMovimiento.Name = "cajaFechaMovimiento";
            this.cajaFechaMovimiento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.cajaFechaMovimiento.Text = null;
            this.cajaFechaMovimiento.Top = 1.31F;
            this.cajaFechaMovimiento.Visible = false;
            this.cajaFechaMovimiento.Width = 0.8530007F;
            // 
            // txtSaldoAnteriorFecha
            // 
            this.txtSaldoAnteriorFecha.Height = 0.14F;
            this.txtSaldoAnteriorFecha.Left = 4.466F;
            this.txtSaldoAnteriorFecha.Name = "txtSaldoAnteriorFecha";
            this.txtSaldoAnteriorFecha.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoAnteriorFecha.Text = "999,999,999.99";
            this.txtSaldoAnteriorFecha.Top = 0.1F;
            this.txtSaldoAnteriorFecha.Width = 0.8530002F;
            // 
            // cajaCuentaContableNivel
            // 
            this.cajaCuentaContableNivel.DataField = "CuentaContableNivel";
            this.cajaCuentaContableNivel.Height = 0.14F;
            this.cajaCuentaContableNivel.Left = 0.02F;
            this.cajaCuentaContableNivel.Name = "cajaCuentaContableNivel";
            this.cajaCuentaContableNivel.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.cajaCuentaContableNivel.Text = null;
            this.cajaCuentaContableNivel.Top = 1.24F;
            this.cajaCuentaContableNivel.Visible = false;
            this.cajaCuentaContableNivel.Width = 0.676F;
            // 
            // txtDebe
            // 
            this.txtDebe.Height = 0.14F;
            this.txtDebe.Left = 5.338999F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtDebe.Text = null;
            this.txtDebe.Top = 0.1F;
            this.txtDebe.Width = 0.8530002F;
            // 
            // txtHaber
            // 
            this.txtHaber.Height = 0.14F;
            this.txtHaber.Left = 6.211999F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtHaber.Text = null;
            this.txtHaber.Top = 0.1F;
            this.txtHaber.Width = 0.8529997F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 7.085001F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0.1F;
            this.txtSaldoActual.Width = 0.8530002F;
            // 
            // lnNivel1
            // 
            this.lnNivel1.Height = 0F;
            this.lnNivel1.Left = 0.02F;
            this.lnNivel1.LineWeight = 1F;
            this.lnNivel1.Name = "lnNivel1";
            this.lnNivel1.Top = 0.26F;
            this.lnNivel1.Width = 8.058F;
            this.lnNivel1.X1 = 0.02F;
            this.lnNivel1.X2 = 8.078F;
            this.lnNivel1.Y1 = 0.26F;
            this.lnNivel1.Y2 = 0.26F;
            // 
            // txtEsAuxiliar
            // 
            this.txtEsAuxiliar.DataField = "EsAuxiliar";
            this.txtEsAuxiliar.Height = 0.14F;
            this.txtEsAuxiliar.Left = 0.02F;
            this.txtEsAuxiliar.Name = "txtEsAuxiliar";
            this.txtEsAuxiliar.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsAuxiliar.Text = null;
            this.txtEsAuxiliar.Top = 1.4425F;
            this.txtEsAuxiliar.Visible = false;
            this.txtEsAuxiliar.Width = 0.676F;
            // 
            // txtTitulo
            // 
            this.txtTitulo.CanGrow = false;
            this.txtTitulo.CanShrink = true;
            this.txtTitulo.DataField = "Titulo";
            this.txtTitulo.Height = 0.182F;
            this.txtTitulo.Left = 0F;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: middle; ddo-font-vertical: none";
            this.txtTitulo.Text = "1120 CLIENTES";
            this.txtTitulo.Top = 0.09999999F;
            this.txtTitulo.Width = 7.918F;
            // 
            // txtEsEtiqueta
            // 
            this.txtEsEtiqueta.DataField = "EsEtiqueta";
            this.txtEsEtiqueta.Height = 0.14F;
            this.txtEsEtiqueta.Left = 0.02F;
            this.txtEsEtiqueta.Name = "txtEsEtiqueta";
            this.txtEsEtiqueta.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsEtiqueta.Text = null;
            this.txtEsEtiqueta.Top = 1.602F;
            this.txtEsEtiqueta.Visible = false;
            this.txtEsEtiqueta.Width = 0.676F;
            // 
            // txtCentroCosto
            // 
            this.txtCentroCosto.CanGrow = false;
            this.txtCentroCosto.CanShrink = true;
            this.txtCentroCosto.DataField = "CentroCostoClave";
            this.txtCentroCosto.Height = 0.14F;
            this.txtCentroCosto.Left = 1.317F;
            this.txtCentroCosto.Name = "txtCentroCosto";
            this.txtCentroCosto.Style = "font-family: Arial; font-size: 5.5pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCentroCosto.Text = "9999 9999 9999";
            this.txtCentroCosto.Top = 0.09999999F;
            this.txtCentroCosto.Width = 0.808F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTOTALSaldoActualDeudor,
            this.txtTOTALHaber,
            this.txtTOTALDebe,
            this.txtTOTALSaldoAnteriorDeudor,
            this.textBox12,
            this.textBox13,
            this.txtTOTALSaldoAnteriorAcreedor,
            this.txtTOTALSaldoActualAcreedor,
            this.textBox9});
            this.reportFooter1.Height = 0.4F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // txtTOTALSaldoActualDeudor
            // 
            this.txtTOTALSaldoActualDeudor.Height = 0.14F;
            this.txtTOTALSaldoActualDeudor.Left = 7.085001F;
            this.txtTOTALSaldoActualDeudor.Name = "txtTOTALSaldoActualDeudor";
            this.txtTOTALSaldoActualDeudor.OutputFormat = resources.GetString("txtTOTALSaldoActualDeudor.OutputFormat");
            this.txtTOTALSaldoActualDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALSaldoActualDeudor.Text = null;
            this.txtTOTALSaldoActualDeudor.Top = 0.1F;
            this.txtTOTALSaldoActualDeudor.Width = 0.8530002F;
            // 
            // txtTOTALHaber
            // 
            this.txtTOTALHaber.Height = 0.14F;
            this.txtTOTALHaber.Left = 6.212001F;
            this.txtTOTALHaber.Name = "txtTOTALHaber";
            this.txtTOTALHaber.OutputFormat = resources.GetString("txtTOTALHaber.OutputFormat");
            this.txtTOTALHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALHaber.Text = null;
            this.txtTOTALHaber.Top = 0.1F;
            this.txtTOTALHaber.Width = 0.8529997F;
            // 
            // txtTOTALDebe
            // 
            this.txtTOTALDebe.Height = 0.14F;
            this.txtTOTALDebe.Left = 5.339002F;
            this.txtTOTALDebe.Name = "txtTOTALDebe";
            this.txtTOTALDebe.OutputFormat = resources.GetString("txtTOTALDebe.OutputFormat");
            this.txtTOTALDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALDebe.Text = null;
            this.txtTOTALDebe.Top = 0.1F;
            this.txtTOTALDebe.Width = 0.8530002F;
            // 
            // txtTOTALSaldoAnteriorDeudor
            // 
            this.txtTOTALSaldoAnteriorDeudor.Height = 0.14F;
            this.txtTOTALSaldoAnteriorDeudor.Left = 4.466001F;
            this.txtTOTALSaldoAnteriorDeudor.Name = "txtTOTALSaldoAnteriorDeudor";
            this.txtTOTALSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtTOTALSaldoAnteriorDeudor.OutputFormat");
            this.txtTOTALSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALSaldoAnteriorDeudor.Text = null;
            this.txtTOTALSaldoAnteriorDeudor.Top = 0.1F;
            this.txtTOTALSaldoAnteriorDeudor.Width = 0.8530002F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.968F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox12.Text = "r";
            this.textBox12.Top = 0.1F;
            this.textBox12.Width = 0.07200035F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.02F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox13.Text = "G r a n   T O T A  L";
            this.textBox13.Top = 0.1F;
            this.textBox13.Width = 4.426F;
            // 
            // txtTOTALSaldoAnteriorAcreedor
            // 
            this.txtTOTALSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtTOTALSaldoAnteriorAcreedor.Left = 4.466001F;
            this.txtTOTALSaldoAnteriorAcreedor.Name = "txtTOTALSaldoAnteriorAcreedor";
            this.txtTOTALSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtTOTALSaldoAnteriorAcreedor.OutputFormat");
            this.txtTOTALSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALSaldoAnteriorAcreedor.Text = null;
            this.txtTOTALSaldoAnteriorAcreedor.Top = 0.26F;
            this.txtTOTALSaldoAnteriorAcreedor.Width = 0.8530002F;
            // 
            // txtTOTALSaldoActualAcreedor
            // 
            this.txtTOTALSaldoActualAcreedor.Height = 0.14F;
            this.txtTOTALSaldoActualAcreedor.Left = 7.085001F;
            this.txtTOTALSaldoActualAcreedor.Name = "txtTOTALSaldoActualAcreedor";
            this.txtTOTALSaldoActualAcreedor.OutputFormat = resources.GetString("txtTOTALSaldoActualAcreedor.OutputFormat");
            this.txtTOTALSaldoActualAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTOTALSaldoActualAcreedor.Text = null;
            this.txtTOTALSaldoActualAcreedor.Top = 0.26F;
            this.txtTOTALSaldoActualAcreedor.Width = 0.8530002F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.968F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox9.Text = "r";
            this.textBox9.Top = 0.26F;
            this.textBox9.Width = 0.07200035F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox20,
            this.textBox10,
            this.textBox1,
            this.textBox23});
            this.ghTitulos.Height = 0.16F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox15.Text = "Cuenta";
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 1.267F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.466F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox3.Text = "Saldo ANTERIOR";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 0.8530007F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.339002F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox4.Text = "D E B E";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.853F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.212F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox5.Text = "H A B E R";
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 0.853F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.085F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox6.Text = "Saldo ACTUAL";
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.853F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 2.167F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox20.Text = "D E S C R I P C I Ó N ";
            this.textBox20.Top = 0.02F;
            this.textBox20.Width = 1.772F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 7.968F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.07200035F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 3.979F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox1.Text = "Póliza";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 0.467F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 1.317F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox23.Text = "Centro";
            this.textBox23.Top = 0.02F;
            this.textBox23.Width = 0.808F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.txtEmpresaNombre,
            this.textBox14,
            this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.18F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox7
            // 
            this.textBox7.DataField = "EmpresaClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.02000002F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox7.Text = "999";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.259F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.299F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.639F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.968F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox14.Text = "r";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.07200035F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02000001F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 1.271F;
            this.txtEmpresaId.Width = 0.207F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.txtEmpresaHaber,
            this.txtEmpresaDebe,
            this.txtEmpresaSaldoAnteriorDeudor,
            this.textBox28,
            this.txtEmpresaSaldoActualDeudor,
            this.txtEmpresaSaldoAnteriorAcreedor,
            this.txtEmpresaSaldoActualAcreedor,
            this.textBox8});
            this.gfEmpresa.Height = 0.4000001F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // textBox29
            // 
            this.textBox29.DataField = "= \"Total Empresa \" + EmpresaNombre + \":\"";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.02F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox29.Text = "G r a n   T O T A  L";
            this.textBox29.Top = 0.1F;
            this.textBox29.Width = 4.426F;
            // 
            // txtEmpresaHaber
            // 
            this.txtEmpresaHaber.Height = 0.14F;
            this.txtEmpresaHaber.Left = 6.212001F;
            this.txtEmpresaHaber.Name = "txtEmpresaHaber";
            this.txtEmpresaHaber.OutputFormat = resources.GetString("txtEmpresaHaber.OutputFormat");
            this.txtEmpresaHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaHaber.Text = null;
            this.txtEmpresaHaber.Top = 0.1F;
            this.txtEmpresaHaber.Width = 0.8529997F;
            // 
            // txtEmpresaDebe
            // 
            this.txtEmpresaDebe.Height = 0.14F;
            this.txtEmpresaDebe.Left = 5.339002F;
            this.txtEmpresaDebe.Name = "txtEmpresaDebe";
            this.txtEmpresaDebe.OutputFormat = resources.GetString("txtEmpresaDebe.OutputFormat");
            this.txtEmpresaDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaDebe.Text = null;
            this.txtEmpresaDebe.Top = 0.1F;
            this.txtEmpresaDebe.Width = 0.8530002F;
            // 
            // txtEmpresaSaldoAnteriorDeudor
            // 
            this.txtEmpresaSaldoAnteriorDeudor.Height = 0.14F;
            this.txtEmpresaSaldoAnteriorDeudor.Left = 4.466001F;
            this.txtEmpresaSaldoAnteriorDeudor.Name = "txtEmpresaSaldoAnteriorDeudor";
            this.txtEmpresaSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtEmpresaSaldoAnteriorDeudor.OutputFormat");
            this.txtEmpresaSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaSaldoAnteriorDeudor.Text = null;
            this.txtEmpresaSaldoAnteriorDeudor.Top = 0.1F;
            this.txtEmpresaSaldoAnteriorDeudor.Width = 0.8530002F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.968F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox28.Text = "r";
            this.textBox28.Top = 0.1F;
            this.textBox28.Width = 0.07200035F;
            // 
            // txtEmpresaSaldoActualDeudor
            // 
            this.txtEmpresaSaldoActualDeudor.Height = 0.14F;
            this.txtEmpresaSaldoActualDeudor.Left = 7.085001F;
            this.txtEmpresaSaldoActualDeudor.Name = "txtEmpresaSaldoActualDeudor";
            this.txtEmpresaSaldoActualDeudor.OutputFormat = resources.GetString("txtEmpresaSaldoActualDeudor.OutputFormat");
            this.txtEmpresaSaldoActualDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaSaldoActualDeudor.Text = null;
            this.txtEmpresaSaldoActualDeudor.Top = 0.1F;
            this.txtEmpresaSaldoActualDeudor.Width = 0.8530002F;
            // 
            // txtEmpresaSaldoAnteriorAcreedor
            // 
            this.txtEmpresaSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtEmpresaSaldoAnteriorAcreedor.Left = 4.466001F;
            this.txtEmpresaSaldoAnteriorAcreedor.Name = "txtEmpresaSaldoAnteriorAcreedor";
            this.txtEmpresaSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtEmpresaSaldoAnteriorAcreedor.OutputFormat");
            this.txtEmpresaSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaSaldoAnteriorAcreedor.Text = null;
            this.txtEmpresaSaldoAnteriorAcreedor.Top = 0.2600001F;
            this.txtEmpresaSaldoAnteriorAcreedor.Width = 0.8530002F;
            // 
            // txtEmpresaSaldoActualAcreedor
            // 
            this.txtEmpresaSaldoActualAcreedor.Height = 0.14F;
            this.txtEmpresaSaldoActualAcreedor.Left = 7.085001F;
            this.txtEmpresaSaldoActualAcreedor.Name = "txtEmpresaSaldoActualAcreedor";
            this.txtEmpresaSaldoActualAcreedor.OutputFormat = resources.GetString("txtEmpresaSaldoActualAcreedor.OutputFormat");
            this.txtEmpresaSaldoActualAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEmpresaSaldoActualAcreedor.Text = null;
            this.txtEmpresaSaldoActualAcreedor.Top = 0.2600001F;
            this.txtEmpresaSaldoActualAcreedor.Width = 0.8530002F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 7.968002F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox8.Text = "r";
            this.textBox8.Top = 0.2600001F;
            this.textBox8.Width = 0.07200035F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtSucursalNombre,
            this.textBox17,
            this.textBox27,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.18F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox16
            // 
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0.02000007F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.2589999F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.578F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 7.36F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "SucursalClave";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 0.299F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.259F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 7.968F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox27.Text = "r";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.07200035F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.247F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 1.51F;
            this.txtSucursalId.Width = 0.207F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalSaldoActualDeudor,
            this.txtSucursalHaber,
            this.txtSucursalDebe,
            this.txtSucursalSaldoAnteriorDeudor,
            this.textBox18,
            this.textBox19,
            this.txtSucursalSaldoAnteriorAcreedor,
            this.txtSucursalSaldoActualAcreedor,
            this.textBox2});
            this.gfSucursal.Height = 0.4F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtSucursalSaldoActualDeudor
            // 
            this.txtSucursalSaldoActualDeudor.Height = 0.14F;
            this.txtSucursalSaldoActualDeudor.Left = 7.085001F;
            this.txtSucursalSaldoActualDeudor.Name = "txtSucursalSaldoActualDeudor";
            this.txtSucursalSaldoActualDeudor.OutputFormat = resources.GetString("txtSucursalSaldoActualDeudor.OutputFormat");
            this.txtSucursalSaldoActualDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalSaldoActualDeudor.Text = null;
            this.txtSucursalSaldoActualDeudor.Top = 0.08000001F;
            this.txtSucursalSaldoActualDeudor.Width = 0.8530002F;
            // 
            // txtSucursalHaber
            // 
            this.txtSucursalHaber.Height = 0.14F;
            this.txtSucursalHaber.Left = 6.212001F;
            this.txtSucursalHaber.Name = "txtSucursalHaber";
            this.txtSucursalHaber.OutputFormat = resources.GetString("txtSucursalHaber.OutputFormat");
            this.txtSucursalHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalHaber.Text = null;
            this.txtSucursalHaber.Top = 0.08000001F;
            this.txtSucursalHaber.Width = 0.8529997F;
            // 
            // txtSucursalDebe
            // 
            this.txtSucursalDebe.Height = 0.14F;
            this.txtSucursalDebe.Left = 5.339002F;
            this.txtSucursalDebe.Name = "txtSucursalDebe";
            this.txtSucursalDebe.OutputFormat = resources.GetString("txtSucursalDebe.OutputFormat");
            this.txtSucursalDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalDebe.Text = null;
            this.txtSucursalDebe.Top = 0.08000001F;
            this.txtSucursalDebe.Width = 0.8530002F;
            // 
            // txtSucursalSaldoAnteriorDeudor
            // 
            this.txtSucursalSaldoAnteriorDeudor.Height = 0.14F;
            this.txtSucursalSaldoAnteriorDeudor.Left = 4.466001F;
            this.txtSucursalSaldoAnteriorDeudor.Name = "txtSucursalSaldoAnteriorDeudor";
            this.txtSucursalSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtSucursalSaldoAnteriorDeudor.OutputFormat");
            this.txtSucursalSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalSaldoAnteriorDeudor.Text = null;
            this.txtSucursalSaldoAnteriorDeudor.Top = 0.08000001F;
            this.txtSucursalSaldoAnteriorDeudor.Width = 0.8530002F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.968F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0.08000001F;
            this.textBox18.Width = 0.07200035F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "= \"Total Sucursal \" + SucursalNombre + \":\"";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.02000093F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox19.Text = "G r a n   T O T A  L";
            this.textBox19.Top = 0.1F;
            this.textBox19.Width = 4.425999F;
            // 
            // txtSucursalSaldoAnteriorAcreedor
            // 
            this.txtSucursalSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtSucursalSaldoAnteriorAcreedor.Left = 4.466001F;
            this.txtSucursalSaldoAnteriorAcreedor.Name = "txtSucursalSaldoAnteriorAcreedor";
            this.txtSucursalSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtSucursalSaldoAnteriorAcreedor.OutputFormat");
            this.txtSucursalSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalSaldoAnteriorAcreedor.Text = null;
            this.txtSucursalSaldoAnteriorAcreedor.Top = 0.24F;
            this.txtSucursalSaldoAnteriorAcreedor.Width = 0.8530011F;
            // 
            // txtSucursalSaldoActualAcreedor
            // 
            this.txtSucursalSaldoActualAcreedor.Height = 0.14F;
            this.txtSucursalSaldoActualAcreedor.Left = 7.085001F;
            this.txtSucursalSaldoActualAcreedor.Name = "txtSucursalSaldoActualAcreedor";
            this.txtSucursalSaldoActualAcreedor.OutputFormat = resources.GetString("txtSucursalSaldoActualAcreedor.OutputFormat");
            this.txtSucursalSaldoActualAcreedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSucursalSaldoActualAcreedor.Text = null;
            this.txtSucursalSaldoActualAcreedor.Top = 0.24F;
            this.txtSucursalSaldoActualAcreedor.Width = 0.8530002F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 7.968002F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox2.Text = "r";
            this.textBox2.Top = 0.24F;
            this.textBox2.Width = 0.07200035F;
            // 
            // ghCentroCosto
            // 
            this.ghCentroCosto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox21,
            this.txtCentroCostoId,
            this.textBox22});
            this.ghCentroCosto.DataField = "CentroCostoId";
            this.ghCentroCosto.Height = 0F;
            this.ghCentroCosto.Name = "ghCentroCosto";
            this.ghCentroCosto.Visible = false;
            this.ghCentroCosto.Format += new System.EventHandler(this.ghCentroCosto_Format);
            // 
            // textBox11
            // 
            this.textBox11.DataField = "CentroCostoClave";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.02F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.12F;
            this.textBox11.Width = 1.808F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "CentroCostoNombre";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 1.848F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox21.Text = null;
            this.textBox21.Top = 0.12F;
            this.textBox21.Width = 6.23F;
            // 
            // txtCentroCostoId
            // 
            this.txtCentroCostoId.DataField = "CentroCostoId";
            this.txtCentroCostoId.Height = 0.14F;
            this.txtCentroCostoId.Left = 0F;
            this.txtCentroCostoId.Name = "txtCentroCostoId";
            this.txtCentroCostoId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtCentroCostoId.Text = null;
            this.txtCentroCostoId.Top = 1.238F;
            this.txtCentroCostoId.Visible = false;
            this.txtCentroCostoId.Width = 1.666F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.108001F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox22.Text = "r";
            this.textBox22.Top = 0.12F;
            this.textBox22.Width = 0.07200035F;
            // 
            // gfCentroCosto
            // 
            this.gfCentroCosto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25});
            this.gfCentroCosto.Height = 0.25F;
            this.gfCentroCosto.Name = "gfCentroCosto";
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 5.339002F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox24.SummaryGroup = "ghCentroCosto";
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.PageTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0.04F;
            this.textBox24.Width = 0.853F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 6.212F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox25.SummaryGroup = "ghCentroCosto";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.PageTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0.04F;
            this.textBox25.Width = 0.853F;
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.16F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30:00 p.m.";
            this.lblFecha.Top = 0.00999999F;
            this.lblFecha.Width = 1.4F;
            // 
            // label2
            // 
            this.label2.Height = 0.17F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.565003F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0F;
            this.label2.Width = 0.335F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.17F;
            this.txtN.Left = 6.910003F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0F;
            this.txtN.Width = 0.32F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.17F;
            this.txtM.Left = 7.533F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0F;
            this.txtM.Width = 0.405F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.252003F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0F;
            this.label1.Width = 0.207F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanShrink = true;
            this.txtNombreEmpresa.Height = 0.16F;
            this.txtNombreEmpresa.Left = 0F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = "Nombre de la Empresa";
            this.txtNombreEmpresa.Top = 0.01F;
            this.txtNombreEmpresa.Width = 8.04F;
            // 
            // txtNombreReporte
            // 
            this.txtNombreReporte.Height = 0.15F;
            this.txtNombreReporte.Left = 0F;
            this.txtNombreReporte.Name = "txtNombreReporte";
            this.txtNombreReporte.Style = "font-size: 8pt; font-weight: bold; text-align: center";
            this.txtNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.txtNombreReporte.Top = 0.19F;
            this.txtNombreReporte.Width = 8.040001F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.lblFecha,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.txtNombreReporte});
            this.pageHeader1.Height = 0.6004167F;
            this.pageHeader1.Name = "pageHeader1";
            this.pageHeader1.Format += new System.EventHandler(this.pageHeader1_Format);
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // rptMayorGeneral
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.067167F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghCentroCosto);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfCentroCosto);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.pageFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaDebeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaHaberValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaSaldoActualValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaTipoPolizaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaFechaMovimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsAuxiliar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEtiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroCostoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
