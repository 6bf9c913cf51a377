using System;

namespace SuperADMINISTRADOR.Web.Reports {
	public class rptDiferenciaCambiariaCXC : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader ghTitulos;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
		private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
		private DataDynamics.ActiveReports.GroupHeader ghCuentaVendedor;
		private DataDynamics.ActiveReports.GroupFooter gfCuentaVendedor;
		private DataDynamics.ActiveReports.GroupHeader ghCliente;
		private DataDynamics.ActiveReports.GroupFooter gfCliente;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox textBox64;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox lblPoliza;
		private DataDynamics.ActiveReports.TextBox lblFecha;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtSuc;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox txtEmp;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox txtClienteGTNombre;
		private DataDynamics.ActiveReports.TextBox txtClienteGTClave;
		private DataDynamics.ActiveReports.GroupHeader ghGrupo;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.GroupFooter gfGrupo;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_0;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_2;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox lblSerieFolio;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
		private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox57;
		private DataDynamics.ActiveReports.TextBox textBox60;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox61;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox69;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox textBox73;
		private DataDynamics.ActiveReports.TextBox textBox74;
        private string[] extraParams;
        private bool _totales;
        private bool _empSuc;
        private bool _cuenta;
        private bool _vendedor;
        private bool _cliente;
        private bool _grupoCliente;
        private bool _saltoHojaGrupoCliente;
        private bool _saltoHojaCuentaVendedor;
        private bool _saltoHojaEmpresaSucursal;
        private bool _agregarDireccion;
        private bool _agregarTelefonos;

        #region ActiveReport Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiferenciaCambiariaCXC));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_0 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_1 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_2 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_3 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_5 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.lblPoliza = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.lblSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.ghCuentaVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.gfCuentaVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.ghCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClienteGTNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteGTClave = new DataDynamics.ActiveReports.TextBox();
            this.gfCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.ghGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.gfGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteGTNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteGTClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_0,
            this.ctrl_vencido_1,
            this.ctrl_vencido_2,
            this.ctrl_vencido_3,
            this.ctrl_vencido_5,
            this.ctrl_vencido_6,
            this.ctrl_vencido_8,
            this.textBox6,
            this.textBox7,
            this.textBox9,
            this.textBox12,
            this.textBox13});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            // 
            // ctrl_vencido_0
            // 
            this.ctrl_vencido_0.DataField = "EmpresaClave";
            this.ctrl_vencido_0.Height = 0.14F;
            this.ctrl_vencido_0.Left = 0.0200001F;
            this.ctrl_vencido_0.MultiLine = false;
            this.ctrl_vencido_0.Name = "ctrl_vencido_0";
            this.ctrl_vencido_0.OutputFormat = resources.GetString("ctrl_vencido_0.OutputFormat");
            this.ctrl_vencido_0.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_0.Text = null;
            this.ctrl_vencido_0.Top = 0F;
            this.ctrl_vencido_0.Width = 0.28F;
            // 
            // ctrl_vencido_1
            // 
            this.ctrl_vencido_1.DataField = "SucursalClave";
            this.ctrl_vencido_1.Height = 0.14F;
            this.ctrl_vencido_1.Left = 0.3200001F;
            this.ctrl_vencido_1.MultiLine = false;
            this.ctrl_vencido_1.Name = "ctrl_vencido_1";
            this.ctrl_vencido_1.OutputFormat = resources.GetString("ctrl_vencido_1.OutputFormat");
            this.ctrl_vencido_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_1.Text = null;
            this.ctrl_vencido_1.Top = 0F;
            this.ctrl_vencido_1.Width = 0.24F;
            // 
            // ctrl_vencido_2
            // 
            this.ctrl_vencido_2.DataField = "CuentaClave";
            this.ctrl_vencido_2.Height = 0.14F;
            this.ctrl_vencido_2.Left = 0.5800001F;
            this.ctrl_vencido_2.MultiLine = false;
            this.ctrl_vencido_2.Name = "ctrl_vencido_2";
            this.ctrl_vencido_2.OutputFormat = resources.GetString("ctrl_vencido_2.OutputFormat");
            this.ctrl_vencido_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_2.Text = null;
            this.ctrl_vencido_2.Top = 0F;
            this.ctrl_vencido_2.Width = 0.34F;
            // 
            // ctrl_vencido_3
            // 
            this.ctrl_vencido_3.DataField = "GrupoClave";
            this.ctrl_vencido_3.Height = 0.14F;
            this.ctrl_vencido_3.Left = 0.9600001F;
            this.ctrl_vencido_3.MultiLine = false;
            this.ctrl_vencido_3.Name = "ctrl_vencido_3";
            this.ctrl_vencido_3.OutputFormat = resources.GetString("ctrl_vencido_3.OutputFormat");
            this.ctrl_vencido_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_3.Text = null;
            this.ctrl_vencido_3.Top = 0F;
            this.ctrl_vencido_3.Width = 0.18F;
            // 
            // ctrl_vencido_5
            // 
            this.ctrl_vencido_5.DataField = "NumeroPoliza";
            this.ctrl_vencido_5.Height = 0.14F;
            this.ctrl_vencido_5.Left = 1.75F;
            this.ctrl_vencido_5.MultiLine = false;
            this.ctrl_vencido_5.Name = "ctrl_vencido_5";
            this.ctrl_vencido_5.OutputFormat = resources.GetString("ctrl_vencido_5.OutputFormat");
            this.ctrl_vencido_5.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_5.Text = null;
            this.ctrl_vencido_5.Top = 0F;
            this.ctrl_vencido_5.Width = 0.427F;
            // 
            // ctrl_vencido_6
            // 
            this.ctrl_vencido_6.Culture = new System.Globalization.CultureInfo("es-MX");
            this.ctrl_vencido_6.DataField = "Fecha";
            this.ctrl_vencido_6.Height = 0.14F;
            this.ctrl_vencido_6.Left = 2.207F;
            this.ctrl_vencido_6.MultiLine = false;
            this.ctrl_vencido_6.Name = "ctrl_vencido_6";
            this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
            this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_6.Text = null;
            this.ctrl_vencido_6.Top = 0F;
            this.ctrl_vencido_6.Width = 0.595F;
            // 
            // ctrl_vencido_8
            // 
            this.ctrl_vencido_8.DataField = "Documento";
            this.ctrl_vencido_8.Height = 0.14F;
            this.ctrl_vencido_8.Left = 2.822F;
            this.ctrl_vencido_8.MultiLine = false;
            this.ctrl_vencido_8.Name = "ctrl_vencido_8";
            this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_8.Text = null;
            this.ctrl_vencido_8.Top = 0F;
            this.ctrl_vencido_8.Width = 0.742F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "ImporteMovimiento";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 3.584F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.8619999F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "TipoCambio";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 4.466F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.862F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 5.348F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.862F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "ImporteCierreMonedaNacional";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 6.23F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 1.019F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "DiferenciaCambiaria";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.269001F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.071F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.lblPoliza,
            this.lblFecha,
            this.textBox11,
            this.line5,
            this.textBox10,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox5,
            this.lblSerieFolio});
            this.ghTitulos.Height = 0.3F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0.02F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "Emp";
            this.textBox62.Top = 0.16F;
            this.textBox62.Width = 0.28F;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 0.32F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Suc";
            this.textBox63.Top = 0.16F;
            this.textBox63.Width = 0.24F;
            // 
            // textBox64
            // 
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 0.58F;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox64.Text = "Cta";
            this.textBox64.Top = 0.16F;
            this.textBox64.Width = 0.34F;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 0.96F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox65.Text = "Gpo";
            this.textBox65.Top = 0.16F;
            this.textBox65.Width = 0.2699999F;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 1.23F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Cliente";
            this.textBox66.Top = 0.16F;
            this.textBox66.Width = 0.5F;
            // 
            // lblPoliza
            // 
            this.lblPoliza.CanShrink = true;
            this.lblPoliza.Height = 0.14F;
            this.lblPoliza.Left = 1.75F;
            this.lblPoliza.Name = "lblPoliza";
            this.lblPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblPoliza.Text = "Movto";
            this.lblPoliza.Top = 0.16F;
            this.lblPoliza.Width = 0.427F;
            // 
            // lblFecha
            // 
            this.lblFecha.CanShrink = true;
            this.lblFecha.Height = 0.14F;
            this.lblFecha.Left = 2.207F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblFecha.Text = "Fecha";
            this.lblFecha.Top = 0.16F;
            this.lblFecha.Width = 0.5950001F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.CharacterSpacing = 5F;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 2.2070F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "COMPROBANTE";
            this.textBox11.Top = 0.0000F;
            this.textBox11.Width = 2.294F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 2.199F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.071F;
            this.line5.Width = 0.3630002F;
            this.line5.X1 = 2.562F;
            this.line5.X2 = 2.199F;
            this.line5.Y1 = 0.071F;
            this.line5.Y2 = 0.071F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 3.584F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Importe";
            this.textBox10.Top = 0.16F;
            this.textBox10.Width = 0.862F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 4.466001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Tipo Cambio";
            this.textBox1.Top = 0.16F;
            this.textBox1.Width = 0.862F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 5.348001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Importe M.N.";
            this.textBox2.Top = 0.16F;
            this.textBox2.Width = 0.862F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 6.23F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Importe Cierre M.N.";
            this.textBox3.Top = 0.16F;
            this.textBox3.Width = 1.019F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 7.269001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Diferencia Cambiaria";
            this.textBox5.Top = 0.16F;
            this.textBox5.Width = 1.071F;
            // 
            // lblSerieFolio
            // 
            this.lblSerieFolio.CanShrink = true;
            this.lblSerieFolio.Height = 0.14F;
            this.lblSerieFolio.Left = 2.822F;
            this.lblSerieFolio.Name = "lblSerieFolio";
            this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblSerieFolio.Text = "SerieFolio";
            this.lblSerieFolio.Top = 0.16F;
            this.lblSerieFolio.Width = 0.742F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox61,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.textBox72,
            this.textBox73,
            this.textBox74});
            this.reportFooter1.Height = 0.4479167F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // textBox61
            // 
            this.textBox61.CanShrink = true;
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 0.02000004F;
            this.textBox61.Name = "textBox61";
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Visible = false;
            this.textBox61.Width = 0.5400001F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 0.58F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox67.Text = "Total General";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 1.597F;
            // 
            // textBox68
            // 
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 2.207F;
            this.textBox68.MultiLine = false;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox68.Text = "Comprobantes:";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.934F;
            // 
            // textBox69
            // 
            this.textBox69.CanGrow = false;
            this.textBox69.CanShrink = true;
            this.textBox69.DataField = "Documento";
            this.textBox69.DistinctField = "Documento";
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 3.166F;
            this.textBox69.MultiLine = false;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox69.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox69.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox69.Text = null;
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.398F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "ImporteMovimiento";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 3.584F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox70.Text = null;
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.862F;
            // 
            // textBox72
            // 
            this.textBox72.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 5.348F;
            this.textBox72.MultiLine = false;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox72.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox72.Text = null;
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.862F;
            // 
            // textBox73
            // 
            this.textBox73.DataField = "ImporteCierreMonedaNacional";
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 6.230001F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox73.Text = null;
            this.textBox73.Top = 0F;
            this.textBox73.Width = 1.019F;
            // 
            // textBox74
            // 
            this.textBox74.DataField = "DiferenciaCambiaria";
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 7.269F;
            this.textBox74.MultiLine = false;
            this.textBox74.Name = "textBox74";
            this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox74.Text = null;
            this.textBox74.Top = 0F;
            this.textBox74.Width = 1.071F;
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.14F;
            this.ghEmpresa.Name = "ghEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.02000001F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.32F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 8F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox50,
            this.textBox51,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox56,
            this.textBox57,
            this.textBox60});
            this.gfEmpresa.Height = 0.25F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0.02000004F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Visible = false;
            this.textBox50.Width = 0.5400001F;
            // 
            // textBox51
            // 
            this.textBox51.CanShrink = true;
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 0.58F;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox51.Text = "Total Empresa";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 1.597F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 2.207F;
            this.textBox52.MultiLine = false;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = "Comprobantes:";
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.934F;
            // 
            // textBox53
            // 
            this.textBox53.CanGrow = false;
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "Documento";
            this.textBox53.DistinctField = "Documento";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 3.166F;
            this.textBox53.MultiLine = false;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox53.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox53.SummaryGroup = "ghEmpresa";
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.398F;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "ImporteMovimiento";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 3.584F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox54.SummaryGroup = "ghEmpresa";
            this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.862F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 5.348F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox56.SummaryGroup = "ghEmpresa";
            this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.862F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "ImporteCierreMonedaNacional";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 6.230001F;
            this.textBox57.MultiLine = false;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox57.SummaryGroup = "ghEmpresa";
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 1.019F;
            // 
            // textBox60
            // 
            this.textBox60.DataField = "DiferenciaCambiaria";
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 7.269F;
            this.textBox60.MultiLine = false;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox60.SummaryGroup = "ghEmpresa";
            this.textBox60.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox60.Text = null;
            this.textBox60.Top = 0F;
            this.textBox60.Width = 1.071F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSuc,
            this.textBox4,
            this.txtEmp});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.14F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // txtSuc
            // 
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3200001F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.24F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SucursalNombre";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.58F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 7.74F;
            // 
            // txtEmp
            // 
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0.02000004F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.28F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.textBox41,
            this.textBox44,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49});
            this.gfSucursal.Height = 0.25F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 0.02000004F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Visible = false;
            this.textBox38.Width = 0.5400001F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 0.58F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox39.Text = "Total Sucursal";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 1.597F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 2.207F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = "Comprobantes:";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.934F;
            // 
            // textBox44
            // 
            this.textBox44.CanGrow = false;
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "Documento";
            this.textBox44.DistinctField = "Documento";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 3.166F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox44.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox44.SummaryGroup = "ghSucursal";
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.398F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "ImporteMovimiento";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 3.584F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox45.SummaryGroup = "ghSucursal";
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.862F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 5.348F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox47.SummaryGroup = "ghSucursal";
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.862F;
            // 
            // textBox48
            // 
            this.textBox48.DataField = "ImporteCierreMonedaNacional";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 6.230001F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox48.SummaryGroup = "ghSucursal";
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 1.019F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = "DiferenciaCambiaria";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 7.269F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox49.SummaryGroup = "ghSucursal";
            this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox49.Text = null;
            this.textBox49.Top = 0F;
            this.textBox49.Width = 1.071F;
            // 
            // ghCuentaVendedor
            // 
            this.ghCuentaVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox40});
            this.ghCuentaVendedor.DataField = "CuentaClave";
            this.ghCuentaVendedor.Height = 0.14F;
            this.ghCuentaVendedor.Name = "ghCuentaVendedor";
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "CuentaNombre";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.96F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; white-space: nowrap; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 7.36F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "CuentaClave";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0.58F;
            this.textBox40.MultiLine = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox40.Text = "1234";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.34F;
            // 
            // gfCuentaVendedor
            // 
            this.gfCuentaVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37});
            this.gfCuentaVendedor.Height = 0.3F;
            this.gfCuentaVendedor.Name = "gfCuentaVendedor";
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.02000004F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Visible = false;
            this.textBox29.Width = 0.5400001F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 0.58F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox30.Text = "Total Cuenta";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 1.597F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 2.207F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox31.Text = "Comprobantes:";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.934F;
            // 
            // textBox32
            // 
            this.textBox32.CanGrow = false;
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "Documento";
            this.textBox32.DistinctField = "Documento";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 3.166F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox32.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox32.SummaryGroup = "ghCuentaVendedor";
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.398F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "ImporteMovimiento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 3.584F;
            this.textBox33.MultiLine = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox33.SummaryGroup = "ghCuentaVendedor";
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.862F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 5.348F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox35.SummaryGroup = "ghCuentaVendedor";
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.862F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "ImporteCierreMonedaNacional";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 6.230001F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox36.SummaryGroup = "ghCuentaVendedor";
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 1.019F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "DiferenciaCambiaria";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 7.269F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox37.SummaryGroup = "ghCuentaVendedor";
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 1.071F;
            // 
            // ghCliente
            // 
            this.ghCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClienteGTNombre,
            this.txtClienteGTClave});
            this.ghCliente.DataField = "ClienteId";
            this.ghCliente.Height = 0.14F;
            this.ghCliente.Name = "ghCliente";
            // 
            // txtClienteGTNombre
            // 
            this.txtClienteGTNombre.CanGrow = false;
            this.txtClienteGTNombre.DataField = "ClienteNombre";
            this.txtClienteGTNombre.Height = 0.14F;
            this.txtClienteGTNombre.Left = 0.96F;
            this.txtClienteGTNombre.Name = "txtClienteGTNombre";
            this.txtClienteGTNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; white-space: nowrap; ddo-char-set: 1";
            this.txtClienteGTNombre.Text = null;
            this.txtClienteGTNombre.Top = 0F;
            this.txtClienteGTNombre.Width = 7.36F;
            // 
            // txtClienteGTClave
            // 
            this.txtClienteGTClave.DataField = "ClienteClave";
            this.txtClienteGTClave.Height = 0.14F;
            this.txtClienteGTClave.Left = 0.5800001F;
            this.txtClienteGTClave.MultiLine = false;
            this.txtClienteGTClave.Name = "txtClienteGTClave";
            this.txtClienteGTClave.OutputFormat = resources.GetString("txtClienteGTClave.OutputFormat");
            this.txtClienteGTClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtClienteGTClave.Text = "1234";
            this.txtClienteGTClave.Top = 0F;
            this.txtClienteGTClave.Width = 0.34F;
            // 
            // gfCliente
            // 
            this.gfCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23,
            this.textBox24,
            this.textBox26,
            this.textBox27,
            this.textBox28});
            this.gfCliente.Height = 0.3F;
            this.gfCliente.Name = "gfCliente";
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0.02000004F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Visible = false;
            this.textBox20.Width = 0.5400001F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 0.58F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox21.Text = "Total Cliente";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.597F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 2.207F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox22.Text = "Comprobantes:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.934F;
            // 
            // textBox23
            // 
            this.textBox23.CanGrow = false;
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "Documento";
            this.textBox23.DistinctField = "Documento";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 3.166F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox23.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox23.SummaryGroup = "ghCliente";
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.398F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "ImporteMovimiento";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 3.584F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox24.SummaryGroup = "ghCliente";
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.862F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 5.348F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox26.SummaryGroup = "ghCliente";
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.862F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "ImporteCierreMonedaNacional";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 6.230001F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox27.SummaryGroup = "ghCliente";
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.019F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "DiferenciaCambiaria";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.269F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox28.SummaryGroup = "ghCliente";
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.071F;
            // 
            // ghGrupo
            // 
            this.ghGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox43});
            this.ghGrupo.DataField = "GrupoClave";
            this.ghGrupo.Height = 0.14F;
            this.ghGrupo.Name = "ghGrupo";
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "GrupoNombre";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 1.34F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; white-space: nowrap; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 6.98F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "GrupoClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.96F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox43.Text = "1234";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.34F;
            // 
            // gfGrupo
            // 
            this.gfGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtTotalDocumentos,
            this.textBox15,
            this.textBox17,
            this.textBox18,
            this.textBox19});
            this.gfGrupo.Height = 0.3F;
            this.gfGrupo.Name = "gfGrupo";
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.02000004F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Visible = false;
            this.textBox14.Width = 0.5400001F;
            // 
            // txtTotalClienteCliente
            // 
            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.58F;
            this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
            this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtTotalClienteCliente.Text = "Total Grupo";
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.597F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.207F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comprobantes:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 0.9340003F;
            // 
            // txtTotalDocumentos
            // 
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Documento";
            this.txtTotalDocumentos.DistinctField = "Documento";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 3.166F;
            this.txtTotalDocumentos.MultiLine = false;
            this.txtTotalDocumentos.Name = "txtTotalDocumentos";
            this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
            this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "ghGrupo";
            this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.398F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "ImporteMovimiento";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 3.584F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox15.SummaryGroup = "ghGrupo";
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.862F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "ImporteMovimientoMonedaNacional";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 5.348F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox17.SummaryGroup = "ghGrupo";
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.862F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "ImporteCierreMonedaNacional";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 6.230001F;
            this.textBox18.MultiLine = false;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox18.SummaryGroup = "ghGrupo";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 1.019F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "DiferenciaCambiaria";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 7.269F;
            this.textBox19.MultiLine = false;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox19.SummaryGroup = "ghGrupo";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 1.071F;
            // 
            // rptDiferenciaCambiariaCXC
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.392917F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghCuentaVendedor);
            this.Sections.Add(this.ghCliente);
            this.Sections.Add(this.ghGrupo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfGrupo);
            this.Sections.Add(this.gfCliente);
            this.Sections.Add(this.gfCuentaVendedor);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-sty" +
                        "le: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteGTNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteGTClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region Propiedades
        private bool _agregarResumen = false;
        private bool _mostrarHistoricos = false;
        #endregion

        #region ------ PROPERTIES ------
            private int IdEmpresa = 0;
            private int i = 0;


        #endregion

        public rptDiferenciaCambiariaCXC(string extraParams, int idEmpresa, int tipo, System.Collections.Generic.IList<SuperADMINISTRADOR.Core.AnalisisSaldoDTO> resumenVencimientos = null, System.Collections.Generic.IList<SuperADMINISTRADOR.Core.AnalisisSaldoCXPDTO> resumenVencimientosCXP = null, bool unaColumnaDeTotales = false)
		{
			InitializeComponent();
            IdEmpresa = idEmpresa;
            if (extraParams != "")
            {
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                detail.Visible = !_totales;
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[13]);
                _saltoHojaCuentaVendedor = false;
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);
                _mostrarHistoricos = false;
                if (!_empSuc)
                {
                    ghEmpresa.DataField = "";
                    ghEmpresa.Visible = false;
                    gfEmpresa.Visible = false;
                    ghSucursal.DataField = "";
                    ghSucursal.Visible = false;
                    gfSucursal.Visible = false;
                }
                ghCuentaVendedor.DataField = "";
                ghCuentaVendedor.Visible = false;
                gfCuentaVendedor.Visible = false;
                if (_cuenta)
                {
                    ghCuentaVendedor.DataField = "CuentaClave";
                    ghCuentaVendedor.Visible = true;
                    gfCuentaVendedor.Visible = true;
                }
                if (_vendedor)
                {
                    ghCuentaVendedor.DataField = "VendedorClave";
                    ghCuentaVendedor.Visible = true;
                    gfCuentaVendedor.Visible = true;
                }
                if (_cliente && tipo == 2)
                {
                    ghCliente.DataField = "ProveedorClave";
                    textBox21.Text = "Total Proveedor";
                    
                    this.txtClienteGTClave.DataField = "ProveedorClave";
                    this.txtClienteGTNombre.DataField = "ProveedorNombre";
                }
                if (!_grupoCliente)
                {
                    ghGrupo.DataField = "";
                    ghGrupo.Visible = false;
                    gfGrupo.Visible = false;
                }
                else
                {
                    ghCliente.DataField = "TipoGrupoClave";
                    this.txtClienteGTClave.DataField = "TipoGrupoClave";
                    this.txtClienteGTNombre.DataField = "TipoGrupoNombre";
                }
            }
            else
            {
            }

		}
	}
}
