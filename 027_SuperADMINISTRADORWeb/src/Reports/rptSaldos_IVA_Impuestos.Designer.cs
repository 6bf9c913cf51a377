#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptSaldos_IVA_Impuestos
	{
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos_IVA_Impuestos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ctrl_vencido_0 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_1 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_2 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_3 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_5 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_7 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_9 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_10 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_0 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_1 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_2 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_3 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_4 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_5 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_6 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_7 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_8 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_9 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_10 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_11 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_11 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_12 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_13 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_13 = new DataDynamics.ActiveReports.TextBox();
			this.txt_total_saldo_vencido = new DataDynamics.ActiveReports.TextBox();
			this.txt_total_saldo_vencer = new DataDynamics.ActiveReports.TextBox();
			this.txt_guia_vencido = new DataDynamics.ActiveReports.TextBox();
			this.txt_guia_vencer = new DataDynamics.ActiveReports.TextBox();
			this.txt_dias_trans_vencido = new DataDynamics.ActiveReports.TextBox();
			this.txt_dias_trans_vencer = new DataDynamics.ActiveReports.TextBox();
			this.textBox79 = new DataDynamics.ActiveReports.TextBox();
			this.textBox80 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.subRptResumenVencimientos = new DataDynamics.ActiveReports.SubReport();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox73 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmp = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentosSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox69 = new DataDynamics.ActiveReports.TextBox();
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.textBox68 = new DataDynamics.ActiveReports.TextBox();
			this.groupGrupo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterGrupo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.txt1 = new DataDynamics.ActiveReports.TextBox();
			this.txt2 = new DataDynamics.ActiveReports.TextBox();
			this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
			this.txtTelefonos = new DataDynamics.ActiveReports.TextBox();
			this.txt4 = new DataDynamics.ActiveReports.TextBox();
			this.txt5 = new DataDynamics.ActiveReports.TextBox();
			this.txt3 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteVencerGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteVencidoGroup = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteSuspendido = new DataDynamics.ActiveReports.TextBox();
			this.textBox952 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSaldoCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.textBox63 = new DataDynamics.ActiveReports.TextBox();
			this.textBox64 = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.textBox66 = new DataDynamics.ActiveReports.TextBox();
			this.lblPoliza = new DataDynamics.ActiveReports.TextBox();
			this.lblFecha = new DataDynamics.ActiveReports.TextBox();
			this.lblConcepto = new DataDynamics.ActiveReports.TextBox();
			this.lblSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.lblVencimiento = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.lblDiasVencer = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line7 = new DataDynamics.ActiveReports.Line();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupTipoGrupo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterTipoGrupo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox60 = new DataDynamics.ActiveReports.TextBox();
			this.textBox61 = new DataDynamics.ActiveReports.TextBox();
			this.textBox67 = new DataDynamics.ActiveReports.TextBox();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
			this.textBox76 = new DataDynamics.ActiveReports.TextBox();
			this.textBox77 = new DataDynamics.ActiveReports.TextBox();
			this.textBox78 = new DataDynamics.ActiveReports.TextBox();
			this.textBox81 = new DataDynamics.ActiveReports.TextBox();
			this.textBox82 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.textBox85 = new DataDynamics.ActiveReports.TextBox();
			this.textBox86 = new DataDynamics.ActiveReports.TextBox();
			this.textBox87 = new DataDynamics.ActiveReports.TextBox();
			this.textBox88 = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.textBox90 = new DataDynamics.ActiveReports.TextBox();
			this.textBox91 = new DataDynamics.ActiveReports.TextBox();
			this.textBox92 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.textBox94 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.textBox97 = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.textBox99 = new DataDynamics.ActiveReports.TextBox();
			this.textBox100 = new DataDynamics.ActiveReports.TextBox();
			this.textBox101 = new DataDynamics.ActiveReports.TextBox();
			this.textBox102 = new DataDynamics.ActiveReports.TextBox();
			this.textBox103 = new DataDynamics.ActiveReports.TextBox();
			this.textBox104 = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.textBox106 = new DataDynamics.ActiveReports.TextBox();
			this.textBox107 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_0)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_3)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_4)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_5)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_6)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_7)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_8)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_9)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_10)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_11)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_11)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_12)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_13)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencer)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencido)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencer)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencer)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSucursalGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtCuentaGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtGrupoGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtImporteVencerGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtImporteVencidoGroup)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSaldoTotal)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtClienteSuspendido)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox952)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblConcepto)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencer)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			 // 
			 // detail
			 // 
			 this.detail.CanGrow = false;
			 this.detail.ColumnSpacing = 0F;
			 this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_0,
            this.ctrl_vencido_1,
            this.ctrl_vencido_2,
            this.ctrl_vencido_3,
            this.ctrl_vencido_4,
            this.ctrl_vencido_5,
            this.ctrl_vencido_6,
            this.ctrl_vencido_7,
            this.ctrl_vencido_8,
            this.ctrl_vencido_9,
            this.ctrl_vencido_10,
            this.ctrl_vencer_0,
            this.ctrl_vencer_1,
            this.ctrl_vencer_2,
            this.ctrl_vencer_3,
            this.ctrl_vencer_4,
            this.ctrl_vencer_5,
            this.ctrl_vencer_6,
            this.ctrl_vencer_7,
            this.ctrl_vencer_8,
            this.ctrl_vencer_9,
            this.ctrl_vencer_10,
            this.ctrl_vencer_11,
            this.ctrl_vencido_11,
            this.ctrl_vencido_12,
            this.ctrl_vencer_12,
            this.textBox21,
            this.textBox22,
            this.ctrl_vencido_13,
            this.ctrl_vencer_13,
            this.txt_total_saldo_vencido,
            this.txt_total_saldo_vencer,
            this.txt_guia_vencido,
            this.txt_guia_vencer,
            this.txt_dias_trans_vencido,
            this.txt_dias_trans_vencer,
            this.textBox79,
            this.textBox80,
            this.textBox53,
            this.textBox83,
            this.textBox84,
            this.textBox85});
			 this.detail.Height = 0.311F;
			 this.detail.Name = "detail";
			 this.detail.Format += new System.EventHandler(this.detail_Format);
			 // 
			 // ctrl_vencido_0
			 // 
			 this.ctrl_vencido_0.DataField = "EmpresaClave";
			 this.ctrl_vencido_0.Height = 0.14F;
			 this.ctrl_vencido_0.Left = 0F;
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
			 this.ctrl_vencido_1.Left = 0.3F;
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
			 this.ctrl_vencido_2.Left = 0.56F;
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
			 this.ctrl_vencido_3.Left = 0.9400001F;
			 this.ctrl_vencido_3.MultiLine = false;
			 this.ctrl_vencido_3.Name = "ctrl_vencido_3";
			 this.ctrl_vencido_3.OutputFormat = resources.GetString("ctrl_vencido_3.OutputFormat");
			 this.ctrl_vencido_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_3.Text = null;
			 this.ctrl_vencido_3.Top = 0F;
			 this.ctrl_vencido_3.Width = 0.18F;
			 // 
			 // ctrl_vencido_4
			 // 
			 this.ctrl_vencido_4.Height = 0.14F;
			 this.ctrl_vencido_4.Left = 1.15F;
			 this.ctrl_vencido_4.MultiLine = false;
			 this.ctrl_vencido_4.Name = "ctrl_vencido_4";
			 this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
			 this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_4.Text = null;
			 this.ctrl_vencido_4.Top = 1.490116E-08F;
			 this.ctrl_vencido_4.Width = 0.54F;
			 // 
			 // ctrl_vencido_5
			 // 
			 this.ctrl_vencido_5.DataField = "NumeroPoliza";
			 this.ctrl_vencido_5.Height = 0.14F;
			 this.ctrl_vencido_5.Left = 1.73F;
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
			 this.ctrl_vencido_6.Left = 2.187F;
			 this.ctrl_vencido_6.MultiLine = false;
			 this.ctrl_vencido_6.Name = "ctrl_vencido_6";
			 this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
			 this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_6.Text = null;
			 this.ctrl_vencido_6.Top = 0F;
			 this.ctrl_vencido_6.Width = 0.595F;
			 // 
			 // ctrl_vencido_7
			 // 
			 this.ctrl_vencido_7.CanGrow = false;
			 this.ctrl_vencido_7.DataField = "= FormaPago = \"\" ? ConceptoNombre : FormaPago";
			 this.ctrl_vencido_7.Height = 0.14F;
			 this.ctrl_vencido_7.Left = 2.802F;
			 this.ctrl_vencido_7.MultiLine = false;
			 this.ctrl_vencido_7.Name = "ctrl_vencido_7";
			 this.ctrl_vencido_7.OutputFormat = resources.GetString("ctrl_vencido_7.OutputFormat");
			 this.ctrl_vencido_7.Style = "font-family: Arial; font-size: 8pt; white-space: nowrap; ddo-char-set: 1";
			 this.ctrl_vencido_7.Text = null;
			 this.ctrl_vencido_7.Top = 0F;
			 this.ctrl_vencido_7.Width = 0.8970002F;
			 // 
			 // ctrl_vencido_8
			 // 
			 this.ctrl_vencido_8.DataField = "Documento";
			 this.ctrl_vencido_8.Height = 0.14F;
			 this.ctrl_vencido_8.Left = 3.739F;
			 this.ctrl_vencido_8.MultiLine = false;
			 this.ctrl_vencido_8.Name = "ctrl_vencido_8";
			 this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_8.Text = null;
			 this.ctrl_vencido_8.Top = 0F;
			 this.ctrl_vencido_8.Width = 0.7420002F;
			 // 
			 // ctrl_vencido_9
			 // 
			 this.ctrl_vencido_9.Culture = new System.Globalization.CultureInfo("es-MX");
			 this.ctrl_vencido_9.DataField = "= CargoAbono = \"A\" ? \"\" : FechaVencimientoVencido";
			 this.ctrl_vencido_9.Height = 0.14F;
			 this.ctrl_vencido_9.Left = 4.501F;
			 this.ctrl_vencido_9.Name = "ctrl_vencido_9";
			 this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
			 this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_9.Text = null;
			 this.ctrl_vencido_9.Top = 0F;
			 this.ctrl_vencido_9.Width = 0.5950003F;
			 // 
			 // ctrl_vencido_10
			 // 
			 this.ctrl_vencido_10.DataField = "ImporteVencido";
			 this.ctrl_vencido_10.Height = 0.14F;
			 this.ctrl_vencido_10.Left = 9.578F;
			 this.ctrl_vencido_10.MultiLine = false;
			 this.ctrl_vencido_10.Name = "ctrl_vencido_10";
			 this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
			 this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.ctrl_vencido_10.Text = null;
			 this.ctrl_vencido_10.Top = 0F;
			 this.ctrl_vencido_10.Width = 1.072F;
			 // 
			 // ctrl_vencer_0
			 // 
			 this.ctrl_vencer_0.DataField = "EmpresaClave";
			 this.ctrl_vencer_0.Height = 0.14F;
			 this.ctrl_vencer_0.Left = 0F;
			 this.ctrl_vencer_0.MultiLine = false;
			 this.ctrl_vencer_0.Name = "ctrl_vencer_0";
			 this.ctrl_vencer_0.OutputFormat = resources.GetString("ctrl_vencer_0.OutputFormat");
			 this.ctrl_vencer_0.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_0.Text = null;
			 this.ctrl_vencer_0.Top = 0.16F;
			 this.ctrl_vencer_0.Width = 0.28F;
			 // 
			 // ctrl_vencer_1
			 // 
			 this.ctrl_vencer_1.DataField = "SucursalClave";
			 this.ctrl_vencer_1.Height = 0.14F;
			 this.ctrl_vencer_1.Left = 0.3F;
			 this.ctrl_vencer_1.MultiLine = false;
			 this.ctrl_vencer_1.Name = "ctrl_vencer_1";
			 this.ctrl_vencer_1.OutputFormat = resources.GetString("ctrl_vencer_1.OutputFormat");
			 this.ctrl_vencer_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_1.Text = null;
			 this.ctrl_vencer_1.Top = 0.16F;
			 this.ctrl_vencer_1.Width = 0.24F;
			 // 
			 // ctrl_vencer_2
			 // 
			 this.ctrl_vencer_2.DataField = "CuentaClave";
			 this.ctrl_vencer_2.Height = 0.14F;
			 this.ctrl_vencer_2.Left = 0.56F;
			 this.ctrl_vencer_2.MultiLine = false;
			 this.ctrl_vencer_2.Name = "ctrl_vencer_2";
			 this.ctrl_vencer_2.OutputFormat = resources.GetString("ctrl_vencer_2.OutputFormat");
			 this.ctrl_vencer_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_2.Text = null;
			 this.ctrl_vencer_2.Top = 0.16F;
			 this.ctrl_vencer_2.Width = 0.34F;
			 // 
			 // ctrl_vencer_3
			 // 
			 this.ctrl_vencer_3.DataField = "GrupoClave";
			 this.ctrl_vencer_3.Height = 0.14F;
			 this.ctrl_vencer_3.Left = 0.9400001F;
			 this.ctrl_vencer_3.MultiLine = false;
			 this.ctrl_vencer_3.Name = "ctrl_vencer_3";
			 this.ctrl_vencer_3.OutputFormat = resources.GetString("ctrl_vencer_3.OutputFormat");
			 this.ctrl_vencer_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_3.Text = null;
			 this.ctrl_vencer_3.Top = 0.16F;
			 this.ctrl_vencer_3.Width = 0.18F;
			 // 
			 // ctrl_vencer_4
			 // 
			 this.ctrl_vencer_4.Height = 0.14F;
			 this.ctrl_vencer_4.Left = 1.15F;
			 this.ctrl_vencer_4.MultiLine = false;
			 this.ctrl_vencer_4.Name = "ctrl_vencer_4";
			 this.ctrl_vencer_4.OutputFormat = resources.GetString("ctrl_vencer_4.OutputFormat");
			 this.ctrl_vencer_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_4.Text = null;
			 this.ctrl_vencer_4.Top = 0.16F;
			 this.ctrl_vencer_4.Width = 0.54F;
			 // 
			 // ctrl_vencer_5
			 // 
			 this.ctrl_vencer_5.DataField = "NumeroPoliza";
			 this.ctrl_vencer_5.Height = 0.14F;
			 this.ctrl_vencer_5.Left = 1.73F;
			 this.ctrl_vencer_5.MultiLine = false;
			 this.ctrl_vencer_5.Name = "ctrl_vencer_5";
			 this.ctrl_vencer_5.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_5.Text = null;
			 this.ctrl_vencer_5.Top = 0.16F;
			 this.ctrl_vencer_5.Width = 0.427F;
			 // 
			 // ctrl_vencer_6
			 // 
			 this.ctrl_vencer_6.Culture = new System.Globalization.CultureInfo("es-MX");
			 this.ctrl_vencer_6.DataField = "Fecha";
			 this.ctrl_vencer_6.Height = 0.14F;
			 this.ctrl_vencer_6.Left = 2.187F;
			 this.ctrl_vencer_6.MultiLine = false;
			 this.ctrl_vencer_6.Name = "ctrl_vencer_6";
			 this.ctrl_vencer_6.OutputFormat = resources.GetString("ctrl_vencer_6.OutputFormat");
			 this.ctrl_vencer_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_6.Text = null;
			 this.ctrl_vencer_6.Top = 0.16F;
			 this.ctrl_vencer_6.Width = 0.595F;
			 // 
			 // ctrl_vencer_7
			 // 
			 this.ctrl_vencer_7.CanGrow = false;
			 this.ctrl_vencer_7.DataField = "= FormaPago = \"\" ? ConceptoNombre : FormaPago";
			 this.ctrl_vencer_7.Height = 0.14F;
			 this.ctrl_vencer_7.Left = 2.802F;
			 this.ctrl_vencer_7.MultiLine = false;
			 this.ctrl_vencer_7.Name = "ctrl_vencer_7";
			 this.ctrl_vencer_7.OutputFormat = resources.GetString("ctrl_vencer_7.OutputFormat");
			 this.ctrl_vencer_7.Style = "font-family: Arial; font-size: 8pt; white-space: nowrap; ddo-char-set: 1";
			 this.ctrl_vencer_7.Text = null;
			 this.ctrl_vencer_7.Top = 0.16F;
			 this.ctrl_vencer_7.Width = 0.8970002F;
			 // 
			 // ctrl_vencer_8
			 // 
			 this.ctrl_vencer_8.DataField = "Documento";
			 this.ctrl_vencer_8.Height = 0.14F;
			 this.ctrl_vencer_8.Left = 3.739F;
			 this.ctrl_vencer_8.MultiLine = false;
			 this.ctrl_vencer_8.Name = "ctrl_vencer_8";
			 this.ctrl_vencer_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_8.Text = null;
			 this.ctrl_vencer_8.Top = 0.16F;
			 this.ctrl_vencer_8.Width = 0.7420001F;
			 // 
			 // ctrl_vencer_9
			 // 
			 this.ctrl_vencer_9.Culture = new System.Globalization.CultureInfo("es-MX");
			 this.ctrl_vencer_9.DataField = "= CargoAbono = \"A\" ? \"\" : FechaVencimientoVencido";
			 this.ctrl_vencer_9.Height = 0.14F;
			 this.ctrl_vencer_9.Left = 4.501F;
			 this.ctrl_vencer_9.Name = "ctrl_vencer_9";
			 this.ctrl_vencer_9.OutputFormat = resources.GetString("ctrl_vencer_9.OutputFormat");
			 this.ctrl_vencer_9.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_9.Text = null;
			 this.ctrl_vencer_9.Top = 0.16F;
			 this.ctrl_vencer_9.Width = 0.595F;
			 // 
			 // ctrl_vencer_10
			 // 
			 this.ctrl_vencer_10.DataField = "ImporteVencer";
			 this.ctrl_vencer_10.Height = 0.14F;
			 this.ctrl_vencer_10.Left = 9.606001F;
			 this.ctrl_vencer_10.Name = "ctrl_vencer_10";
			 this.ctrl_vencer_10.OutputFormat = resources.GetString("ctrl_vencer_10.OutputFormat");
			 this.ctrl_vencer_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.ctrl_vencer_10.Text = null;
			 this.ctrl_vencer_10.Top = 0.16F;
			 this.ctrl_vencer_10.Width = 1.072F;
			 // 
			 // ctrl_vencer_11
			 // 
			 this.ctrl_vencer_11.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagoVencer";
			 this.ctrl_vencer_11.Height = 0.14F;
			 this.ctrl_vencer_11.Left = 10.711F;
			 this.ctrl_vencer_11.MultiLine = false;
			 this.ctrl_vencer_11.Name = "ctrl_vencer_11";
			 this.ctrl_vencer_11.OutputFormat = resources.GetString("ctrl_vencer_11.OutputFormat");
			 this.ctrl_vencer_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencer_11.Text = null;
			 this.ctrl_vencer_11.Top = 0.16F;
			 this.ctrl_vencer_11.Width = 0.2870002F;
			 // 
			 // ctrl_vencido_11
			 // 
			 this.ctrl_vencido_11.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagosVencido";
			 this.ctrl_vencido_11.Height = 0.14F;
			 this.ctrl_vencido_11.Left = 10.693F;
			 this.ctrl_vencido_11.MultiLine = false;
			 this.ctrl_vencido_11.Name = "ctrl_vencido_11";
			 this.ctrl_vencido_11.OutputFormat = resources.GetString("ctrl_vencido_11.OutputFormat");
			 this.ctrl_vencido_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.ctrl_vencido_11.Text = null;
			 this.ctrl_vencido_11.Top = 0F;
			 this.ctrl_vencido_11.Width = 0.2870001F;
			 // 
			 // ctrl_vencido_12
			 // 
			 this.ctrl_vencido_12.DataField = "SaldoComprobanteVencido";
			 this.ctrl_vencido_12.Height = 0.14F;
			 this.ctrl_vencido_12.Left = 10.289F;
			 this.ctrl_vencido_12.MultiLine = false;
			 this.ctrl_vencido_12.Name = "ctrl_vencido_12";
			 this.ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");
			 this.ctrl_vencido_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.ctrl_vencido_12.Text = null;
			 this.ctrl_vencido_12.Top = 0F;
			 this.ctrl_vencido_12.Width = 0.7090009F;
			 // 
			 // ctrl_vencer_12
			 // 
			 this.ctrl_vencer_12.DataField = "SaldoComprobanteVencer";
			 this.ctrl_vencer_12.Height = 0.14F;
			 this.ctrl_vencer_12.Left = 10.289F;
			 this.ctrl_vencer_12.MultiLine = false;
			 this.ctrl_vencer_12.Name = "ctrl_vencer_12";
			 this.ctrl_vencer_12.OutputFormat = resources.GetString("ctrl_vencer_12.OutputFormat");
			 this.ctrl_vencer_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.ctrl_vencer_12.Text = null;
			 this.ctrl_vencer_12.Top = 0.16F;
			 this.ctrl_vencer_12.Width = 0.7090009F;
			 // 
			 // textBox21
			 // 
			 this.textBox21.CanShrink = true;
			 this.textBox21.Height = 0.14F;
			 this.textBox21.Left = 11.018F;
			 this.textBox21.Name = "textBox21";
			 this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: left; text-decoration: underline; ddo-char-set: 1";
			 this.textBox21.Text = ".";
			 this.textBox21.Top = 0F;
			 this.textBox21.Width = 0.0439992F;
			 // 
			 // textBox22
			 // 
			 this.textBox22.CanShrink = true;
			 this.textBox22.Height = 0.14F;
			 this.textBox22.Left = 11.018F;
			 this.textBox22.Name = "textBox22";
			 this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox22.Text = null;
			 this.textBox22.Top = 0.16F;
			 this.textBox22.Visible = false;
			 this.textBox22.Width = 0.0439992F;
			 // 
			 // ctrl_vencido_13
			 // 
			 this.ctrl_vencido_13.DataField = "TipoVencido";
			 this.ctrl_vencido_13.Height = 0.14F;
			 this.ctrl_vencido_13.Left = 5.433F;
			 this.ctrl_vencido_13.Name = "ctrl_vencido_13";
			 this.ctrl_vencido_13.OutputFormat = resources.GetString("ctrl_vencido_13.OutputFormat");
			 this.ctrl_vencido_13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				 "ar-set: 1";
			 this.ctrl_vencido_13.Text = null;
			 this.ctrl_vencido_13.Top = 1.014F;
			 this.ctrl_vencido_13.Visible = false;
			 this.ctrl_vencido_13.Width = 0.8400007F;
			 // 
			 // ctrl_vencer_13
			 // 
			 this.ctrl_vencer_13.DataField = "TipoVencer";
			 this.ctrl_vencer_13.Height = 0.14F;
			 this.ctrl_vencer_13.Left = 5.433F;
			 this.ctrl_vencer_13.MultiLine = false;
			 this.ctrl_vencer_13.Name = "ctrl_vencer_13";
			 this.ctrl_vencer_13.OutputFormat = resources.GetString("ctrl_vencer_13.OutputFormat");
			 this.ctrl_vencer_13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.ctrl_vencer_13.Text = null;
			 this.ctrl_vencer_13.Top = 1.014F;
			 this.ctrl_vencer_13.Visible = false;
			 this.ctrl_vencer_13.Width = 0.8400002F;
			 // 
			 // txt_total_saldo_vencido
			 // 
			 this.txt_total_saldo_vencido.DataField = "ImporteVencido";
			 this.txt_total_saldo_vencido.Height = 0.14F;
			 this.txt_total_saldo_vencido.Left = 9.558001F;
			 this.txt_total_saldo_vencido.MultiLine = false;
			 this.txt_total_saldo_vencido.Name = "txt_total_saldo_vencido";
			 this.txt_total_saldo_vencido.OutputFormat = resources.GetString("txt_total_saldo_vencido.OutputFormat");
			 this.txt_total_saldo_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.txt_total_saldo_vencido.Text = null;
			 this.txt_total_saldo_vencido.Top = 0F;
			 this.txt_total_saldo_vencido.Visible = false;
			 this.txt_total_saldo_vencido.Width = 1.092F;
			 // 
			 // txt_total_saldo_vencer
			 // 
			 this.txt_total_saldo_vencer.DataField = "ImporteVencer";
			 this.txt_total_saldo_vencer.Height = 0.14F;
			 this.txt_total_saldo_vencer.Left = 9.578F;
			 this.txt_total_saldo_vencer.MultiLine = false;
			 this.txt_total_saldo_vencer.Name = "txt_total_saldo_vencer";
			 this.txt_total_saldo_vencer.OutputFormat = resources.GetString("txt_total_saldo_vencer.OutputFormat");
			 this.txt_total_saldo_vencer.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.txt_total_saldo_vencer.Text = null;
			 this.txt_total_saldo_vencer.Top = 0.16F;
			 this.txt_total_saldo_vencer.Visible = false;
			 this.txt_total_saldo_vencer.Width = 1.092F;
			 // 
			 // txt_guia_vencido
			 // 
			 this.txt_guia_vencido.DataField = "Guia";
			 this.txt_guia_vencido.Height = 0.14F;
			 this.txt_guia_vencido.Left = 9.578F;
			 this.txt_guia_vencido.MultiLine = false;
			 this.txt_guia_vencido.Name = "txt_guia_vencido";
			 this.txt_guia_vencido.OutputFormat = resources.GetString("txt_guia_vencido.OutputFormat");
			 this.txt_guia_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.txt_guia_vencido.Text = null;
			 this.txt_guia_vencido.Top = 0F;
			 this.txt_guia_vencido.Visible = false;
			 this.txt_guia_vencido.Width = 1.42F;
			 // 
			 // txt_guia_vencer
			 // 
			 this.txt_guia_vencer.DataField = "Guia";
			 this.txt_guia_vencer.Height = 0.14F;
			 this.txt_guia_vencer.Left = 9.578F;
			 this.txt_guia_vencer.MultiLine = false;
			 this.txt_guia_vencer.Name = "txt_guia_vencer";
			 this.txt_guia_vencer.OutputFormat = resources.GetString("txt_guia_vencer.OutputFormat");
			 this.txt_guia_vencer.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.txt_guia_vencer.Text = null;
			 this.txt_guia_vencer.Top = 0.16F;
			 this.txt_guia_vencer.Visible = false;
			 this.txt_guia_vencer.Width = 1.44F;
			 // 
			 // txt_dias_trans_vencido
			 // 
			 this.txt_dias_trans_vencido.DataField = "DiasTranscurridos";
			 this.txt_dias_trans_vencido.Height = 0.14F;
			 this.txt_dias_trans_vencido.Left = 10.693F;
			 this.txt_dias_trans_vencido.MultiLine = false;
			 this.txt_dias_trans_vencido.Name = "txt_dias_trans_vencido";
			 this.txt_dias_trans_vencido.OutputFormat = resources.GetString("txt_dias_trans_vencido.OutputFormat");
			 this.txt_dias_trans_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.txt_dias_trans_vencido.Text = null;
			 this.txt_dias_trans_vencido.Top = 0F;
			 this.txt_dias_trans_vencido.Visible = false;
			 this.txt_dias_trans_vencido.Width = 0.2870001F;
			 // 
			 // txt_dias_trans_vencer
			 // 
			 this.txt_dias_trans_vencer.DataField = "DiasTranscurridos";
			 this.txt_dias_trans_vencer.Height = 0.14F;
			 this.txt_dias_trans_vencer.Left = 10.711F;
			 this.txt_dias_trans_vencer.MultiLine = false;
			 this.txt_dias_trans_vencer.Name = "txt_dias_trans_vencer";
			 this.txt_dias_trans_vencer.OutputFormat = resources.GetString("txt_dias_trans_vencer.OutputFormat");
			 this.txt_dias_trans_vencer.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.txt_dias_trans_vencer.Text = null;
			 this.txt_dias_trans_vencer.Top = 0.16F;
			 this.txt_dias_trans_vencer.Visible = false;
			 this.txt_dias_trans_vencer.Width = 0.2869997F;
			 // 
			 // textBox79
			 // 
			 this.textBox79.Height = 0.14F;
			 this.textBox79.Left = 10.693F;
			 this.textBox79.MultiLine = false;
			 this.textBox79.Name = "textBox79";
			 this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
			 this.textBox79.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.textBox79.Text = null;
			 this.textBox79.Top = 0F;
			 this.textBox79.Width = 0.2870002F;
			 // 
			 // textBox80
			 // 
			 this.textBox80.DataField = "IVA";
			 this.textBox80.Height = 0.14F;
			 this.textBox80.Left = 5.998F;
			 this.textBox80.MultiLine = false;
			 this.textBox80.Name = "textBox80";
			 this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			 this.textBox80.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.textBox80.Text = null;
			 this.textBox80.Top = 0F;
			 this.textBox80.Width = 0.8619999F;
			 // 
			 // textBox53
			 // 
			 this.textBox53.DataField = "SubTotal";
			 this.textBox53.Height = 0.14F;
			 this.textBox53.Left = 5.116F;
			 this.textBox53.MultiLine = false;
			 this.textBox53.Name = "textBox53";
			 this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			 this.textBox53.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.textBox53.Text = null;
			 this.textBox53.Top = 0F;
			 this.textBox53.Width = 0.862F;
			 // 
			 // reportHeader1
			 // 
			 this.reportHeader1.Height = 0F;
			 this.reportHeader1.Name = "reportHeader1";
			 this.reportHeader1.Tag = "";
			 // 
			 // reportFooter1
			 // 
			 this.reportFooter1.CanShrink = true;
			 this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.txtSaldoGeneral,
            this.textBox123,
            this.subRptResumenVencimientos,
            this.textBox38,
            this.textBox48,
            this.textBox74,
            this.textBox107,
            this.textBox108,
            this.textBox109});
			 this.reportFooter1.Height = 1.36875F;
			 this.reportFooter1.KeepTogether = true;
			 this.reportFooter1.Name = "reportFooter1";
			 this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			 // 
			 // label24
			 // 
			 this.label24.Height = 0.14F;
			 this.label24.HyperLink = null;
			 this.label24.Left = 0.56F;
			 this.label24.MultiLine = false;
			 this.label24.Name = "label24";
			 this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.label24.Text = "Total General";
			 this.label24.Top = 0F;
			 this.label24.Width = 1.597F;
			 // 
			 // txtTotalComprobantes
			 // 
			 this.txtTotalComprobantes.DataField = "Documento";
			 this.txtTotalComprobantes.DistinctField = "Documento";
			 this.txtTotalComprobantes.Height = 0.14F;
			 this.txtTotalComprobantes.Left = 3.237F;
			 this.txtTotalComprobantes.MultiLine = false;
			 this.txtTotalComprobantes.Name = "txtTotalComprobantes";
			 this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
			 this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.txtTotalComprobantes.SummaryGroup = "groupHeader1";
			 this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.txtTotalComprobantes.Text = null;
			 this.txtTotalComprobantes.Top = 0F;
			 this.txtTotalComprobantes.Width = 0.398F;
			 // 
			 // txtSaldoGeneral
			 // 
			 this.txtSaldoGeneral.DataField = "ImporteMovimiento";
			 this.txtSaldoGeneral.Height = 0.14F;
			 this.txtSaldoGeneral.Left = 9.578F;
			 this.txtSaldoGeneral.MultiLine = false;
			 this.txtSaldoGeneral.Name = "txtSaldoGeneral";
			 this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
			 this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				 "ar-set: 1";
			 this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.txtSaldoGeneral.Text = null;
			 this.txtSaldoGeneral.Top = 0F;
			 this.txtSaldoGeneral.Width = 1.417999F;
			 // 
			 // textBox123
			 // 
			 this.textBox123.Height = 0.14F;
			 this.textBox123.Left = 2.187F;
			 this.textBox123.MultiLine = false;
			 this.textBox123.Name = "textBox123";
			 this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
			 this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox123.Text = "Comprobantes:";
			 this.textBox123.Top = 0F;
			 this.textBox123.Width = 1.025F;
			 // 
			 // subRptResumenVencimientos
			 // 
			 this.subRptResumenVencimientos.CloseBorder = false;
			 this.subRptResumenVencimientos.Height = 0.93775F;
			 this.subRptResumenVencimientos.Left = 0.04166667F;
			 this.subRptResumenVencimientos.Name = "subRptResumenVencimientos";
			 this.subRptResumenVencimientos.Report = null;
			 this.subRptResumenVencimientos.ReportName = "Reporte de Resumen de Vencimientos";
			 this.subRptResumenVencimientos.Top = 0.406F;
			 this.subRptResumenVencimientos.Width = 8.258333F;
			 // 
			 // textBox38
			 // 
			 this.textBox38.CanShrink = true;
			 this.textBox38.Height = 0.14F;
			 this.textBox38.Left = 11.018F;
			 this.textBox38.Name = "textBox38";
			 this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox38.Text = ".";
			 this.textBox38.Top = 0F;
			 this.textBox38.Width = 0.0440011F;
			 // 
			 // textBox48
			 // 
			 this.textBox48.DataField = "IVA";
			 this.textBox48.Height = 0.14F;
			 this.textBox48.Left = 6.018F;
			 this.textBox48.MultiLine = false;
			 this.textBox48.Name = "textBox48";
			 this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			 this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				 "ar-set: 1";
			 this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.textBox48.Text = null;
			 this.textBox48.Top = 0F;
			 this.textBox48.Width = 0.8619995F;
			 // 
			 // textBox74
			 // 
			 this.textBox74.DataField = "SubTotal";
			 this.textBox74.Height = 0.14F;
			 this.textBox74.Left = 5.116F;
			 this.textBox74.MultiLine = false;
			 this.textBox74.Name = "textBox74";
			 this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			 this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				 "ar-set: 1";
			 this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.textBox74.Text = null;
			 this.textBox74.Top = 1.490116E-08F;
			 this.textBox74.Width = 0.8619993F;
			 // 
			 // groupEmpresa
			 // 
			 this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
			 this.groupEmpresa.DataField = "EmpresaClave";
			 this.groupEmpresa.Height = 0.15F;
			 this.groupEmpresa.Name = "groupEmpresa";
			 this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			 // 
			 // txtHeaderEmpresa
			 // 
			 this.txtHeaderEmpresa.DataField = "EmpresaClave";
			 this.txtHeaderEmpresa.Height = 0.14F;
			 this.txtHeaderEmpresa.Left = 0F;
			 this.txtHeaderEmpresa.MultiLine = false;
			 this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			 this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			 this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txtHeaderEmpresa.Text = null;
			 this.txtHeaderEmpresa.Top = 0F;
			 this.txtHeaderEmpresa.Width = 0.28F;
			 // 
			 // txtEmpresa
			 // 
			 this.txtEmpresa.DataField = "EmpresaNombre";
			 this.txtEmpresa.Height = 0.14F;
			 this.txtEmpresa.Left = 0.3F;
			 this.txtEmpresa.Name = "txtEmpresa";
			 this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.txtEmpresa.Text = null;
			 this.txtEmpresa.Top = 0F;
			 this.txtEmpresa.Width = 10.698F;
			 // 
			 // groupFooterEmpresa
			 // 
			 this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.textBox17,
            this.textBox19,
            this.textBox37,
            this.textBox47,
            this.textBox73,
            this.textBox104,
            this.textBox105,
            this.textBox106});
			 this.groupFooterEmpresa.Height = 0.3F;
			 this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			 this.groupFooterEmpresa.Visible = false;
			 this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			 // 
			 // textBox35
			 // 
			 this.textBox35.Height = 0.14F;
			 this.textBox35.Left = 0.56F;
			 this.textBox35.Name = "textBox35";
			 this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox35.Text = "Total Empresa";
			 this.textBox35.Top = 0F;
			 this.textBox35.Width = 1.597F;
			 // 
			 // textBox33
			 // 
			 this.textBox33.DataField = "Documento";
			 this.textBox33.DistinctField = "Documento";
			 this.textBox33.Height = 0.14F;
			 this.textBox33.Left = 3.237F;
			 this.textBox33.MultiLine = false;
			 this.textBox33.Name = "textBox33";
			 this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			 this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.textBox33.SummaryGroup = "groupEmpresa";
			 this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox33.Text = null;
			 this.textBox33.Top = 0F;
			 this.textBox33.Width = 0.398F;
			 // 
			 // textBox122
			 // 
			 this.textBox122.Height = 0.14F;
			 this.textBox122.Left = 2.187F;
			 this.textBox122.MultiLine = false;
			 this.textBox122.Name = "textBox122";
			 this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			 this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox122.Text = "Comprobantes:";
			 this.textBox122.Top = 0F;
			 this.textBox122.Width = 1.025F;
			 // 
			 // textBox17
			 // 
			 this.textBox17.CanGrow = false;
			 this.textBox17.CanShrink = true;
			 this.textBox17.DataField = "ImporteMovimiento";
			 this.textBox17.Height = 0.14F;
			 this.textBox17.Left = 9.580001F;
			 this.textBox17.MultiLine = false;
			 this.textBox17.Name = "textBox17";
			 this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			 this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox17.SummaryGroup = "groupEmpresa";
			 this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox17.Text = null;
			 this.textBox17.Top = 0F;
			 this.textBox17.Width = 1.417999F;
			 // 
			 // textBox19
			 // 
			 this.textBox19.CanShrink = true;
			 this.textBox19.Height = 0.14F;
			 this.textBox19.Left = 0F;
			 this.textBox19.Name = "textBox19";
			 this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox19.Text = null;
			 this.textBox19.Top = 0F;
			 this.textBox19.Visible = false;
			 this.textBox19.Width = 0.5400001F;
			 // 
			 // textBox37
			 // 
			 this.textBox37.CanShrink = true;
			 this.textBox37.Height = 0.14F;
			 this.textBox37.Left = 11.02F;
			 this.textBox37.Name = "textBox37";
			 this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox37.Text = ".";
			 this.textBox37.Top = 0F;
			 this.textBox37.Width = 0.0440011F;
			 // 
			 // textBox47
			 // 
			 this.textBox47.CanGrow = false;
			 this.textBox47.CanShrink = true;
			 this.textBox47.DataField = "IVA";
			 this.textBox47.Height = 0.14F;
			 this.textBox47.Left = 6.018F;
			 this.textBox47.MultiLine = false;
			 this.textBox47.Name = "textBox47";
			 this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			 this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox47.SummaryGroup = "groupEmpresa";
			 this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox47.Text = null;
			 this.textBox47.Top = 1.490116E-08F;
			 this.textBox47.Width = 0.8619995F;
			 // 
			 // textBox73
			 // 
			 this.textBox73.CanGrow = false;
			 this.textBox73.CanShrink = true;
			 this.textBox73.DataField = "SubTotal";
			 this.textBox73.Height = 0.14F;
			 this.textBox73.Left = 5.116F;
			 this.textBox73.MultiLine = false;
			 this.textBox73.Name = "textBox73";
			 this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			 this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox73.SummaryGroup = "groupEmpresa";
			 this.textBox73.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox73.Text = null;
			 this.textBox73.Top = 0F;
			 this.textBox73.Width = 0.8619993F;
			 // 
			 // groupSucursal
			 // 
			 this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSuc,
            this.textBox4,
            this.txtEmp});
			 this.groupSucursal.DataField = "SucursalClave";
			 this.groupSucursal.Height = 0.14F;
			 this.groupSucursal.Name = "groupSucursal";
			 this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			 // 
			 // txtSuc
			 // 
			 this.txtSuc.DataField = "SucursalClave";
			 this.txtSuc.Height = 0.14F;
			 this.txtSuc.Left = 0.3F;
			 this.txtSuc.MultiLine = false;
			 this.txtSuc.Name = "txtSuc";
			 this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
			 this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txtSuc.Text = null;
			 this.txtSuc.Top = 0F;
			 this.txtSuc.Width = 0.24F;
			 // 
			 // textBox4
			 // 
			 this.textBox4.DataField = "SucursalNombre";
			 this.textBox4.Height = 0.14F;
			 this.textBox4.Left = 0.56F;
			 this.textBox4.Name = "textBox4";
			 this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox4.Text = null;
			 this.textBox4.Top = 0F;
			 this.textBox4.Width = 10.438F;
			 // 
			 // txtEmp
			 // 
			 this.txtEmp.DataField = "EmpresaClave";
			 this.txtEmp.Height = 0.14F;
			 this.txtEmp.Left = 0F;
			 this.txtEmp.MultiLine = false;
			 this.txtEmp.Name = "txtEmp";
			 this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
			 this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txtEmp.Text = null;
			 this.txtEmp.Top = 0F;
			 this.txtEmp.Width = 0.28F;
			 // 
			 // groupFooterSucursal
			 // 
			 this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.txtDocumentosSucursal,
            this.textBox121,
            this.textBox9,
            this.textBox18,
            this.textBox36,
            this.textBox46,
            this.textBox69,
            this.textBox101,
            this.textBox102,
            this.textBox103});
			 this.groupFooterSucursal.Height = 0.3F;
			 this.groupFooterSucursal.Name = "groupFooterSucursal";
			 this.groupFooterSucursal.Visible = false;
			 this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			 this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
			 // 
			 // textBox32
			 // 
			 this.textBox32.Height = 0.14F;
			 this.textBox32.Left = 0.56F;
			 this.textBox32.Name = "textBox32";
			 this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox32.Text = "Total Sucursal";
			 this.textBox32.Top = 0F;
			 this.textBox32.Width = 1.597F;
			 // 
			 // txtDocumentosSucursal
			 // 
			 this.txtDocumentosSucursal.DataField = "Documento";
			 this.txtDocumentosSucursal.DistinctField = "Documento";
			 this.txtDocumentosSucursal.Height = 0.14F;
			 this.txtDocumentosSucursal.Left = 3.237F;
			 this.txtDocumentosSucursal.MultiLine = false;
			 this.txtDocumentosSucursal.Name = "txtDocumentosSucursal";
			 this.txtDocumentosSucursal.OutputFormat = resources.GetString("txtDocumentosSucursal.OutputFormat");
			 this.txtDocumentosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txtDocumentosSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.txtDocumentosSucursal.SummaryGroup = "groupSucursal";
			 this.txtDocumentosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.txtDocumentosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtDocumentosSucursal.Text = null;
			 this.txtDocumentosSucursal.Top = 0F;
			 this.txtDocumentosSucursal.Width = 0.398F;
			 // 
			 // textBox121
			 // 
			 this.textBox121.Height = 0.14F;
			 this.textBox121.Left = 2.187F;
			 this.textBox121.MultiLine = false;
			 this.textBox121.Name = "textBox121";
			 this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
			 this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox121.Text = "Comprobantes:";
			 this.textBox121.Top = 0F;
			 this.textBox121.Width = 1.025F;
			 // 
			 // textBox9
			 // 
			 this.textBox9.CanGrow = false;
			 this.textBox9.CanShrink = true;
			 this.textBox9.DataField = "ImporteMovimiento";
			 this.textBox9.Height = 0.14F;
			 this.textBox9.Left = 9.580001F;
			 this.textBox9.MultiLine = false;
			 this.textBox9.Name = "textBox9";
			 this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			 this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox9.SummaryGroup = "groupSucursal";
			 this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox9.Text = null;
			 this.textBox9.Top = 0F;
			 this.textBox9.Width = 1.417999F;
			 // 
			 // textBox18
			 // 
			 this.textBox18.CanShrink = true;
			 this.textBox18.Height = 0.14F;
			 this.textBox18.Left = 0F;
			 this.textBox18.Name = "textBox18";
			 this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox18.Text = null;
			 this.textBox18.Top = 0F;
			 this.textBox18.Visible = false;
			 this.textBox18.Width = 0.5400001F;
			 // 
			 // textBox36
			 // 
			 this.textBox36.CanShrink = true;
			 this.textBox36.Height = 0.14F;
			 this.textBox36.Left = 11.02F;
			 this.textBox36.Name = "textBox36";
			 this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox36.Text = ".";
			 this.textBox36.Top = 0F;
			 this.textBox36.Width = 0.0440011F;
			 // 
			 // textBox46
			 // 
			 this.textBox46.CanGrow = false;
			 this.textBox46.CanShrink = true;
			 this.textBox46.DataField = "IVA";
			 this.textBox46.Height = 0.14F;
			 this.textBox46.Left = 5.998F;
			 this.textBox46.MultiLine = false;
			 this.textBox46.Name = "textBox46";
			 this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			 this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox46.SummaryGroup = "groupSucursal";
			 this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox46.Text = null;
			 this.textBox46.Top = 0F;
			 this.textBox46.Width = 0.8619995F;
			 // 
			 // textBox69
			 // 
			 this.textBox69.CanGrow = false;
			 this.textBox69.CanShrink = true;
			 this.textBox69.DataField = "SubTotal";
			 this.textBox69.Height = 0.14F;
			 this.textBox69.Left = 5.116F;
			 this.textBox69.MultiLine = false;
			 this.textBox69.Name = "textBox69";
			 this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			 this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox69.SummaryGroup = "groupSucursal";
			 this.textBox69.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox69.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox69.Text = null;
			 this.textBox69.Top = 0F;
			 this.textBox69.Width = 0.8619993F;
			 // 
			 // groupCuenta
			 // 
			 this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox40});
			 this.groupCuenta.DataField = "CuentaClave";
			 this.groupCuenta.Height = 0.1875F;
			 this.groupCuenta.Name = "groupCuenta";
			 this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
			 // 
			 // textBox8
			 // 
			 this.textBox8.CanGrow = false;
			 this.textBox8.DataField = "CuentaNombre";
			 this.textBox8.Height = 0.14F;
			 this.textBox8.Left = 0.9400001F;
			 this.textBox8.Name = "textBox8";
			 this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
				 "e; white-space: nowrap; ddo-char-set: 1";
			 this.textBox8.Text = null;
			 this.textBox8.Top = 0F;
			 this.textBox8.Width = 10.058F;
			 // 
			 // textBox40
			 // 
			 this.textBox40.DataField = "CuentaClave";
			 this.textBox40.Height = 0.14F;
			 this.textBox40.Left = 0.56F;
			 this.textBox40.MultiLine = false;
			 this.textBox40.Name = "textBox40";
			 this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
			 this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.textBox40.Text = "1234";
			 this.textBox40.Top = 0F;
			 this.textBox40.Width = 0.34F;
			 // 
			 // groupFooterCuenta
			 // 
			 this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox120,
            this.textBox6,
            this.textBox16,
            this.textBox34,
            this.textBox51,
            this.textBox68,
            this.textBox98,
            this.textBox99,
            this.textBox100});
			 this.groupFooterCuenta.Height = 0.3F;
			 this.groupFooterCuenta.Name = "groupFooterCuenta";
			 this.groupFooterCuenta.Visible = false;
			 this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
			 // 
			 // textBox29
			 // 
			 this.textBox29.Height = 0.14F;
			 this.textBox29.Left = 0.56F;
			 this.textBox29.Name = "textBox29";
			 this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox29.Text = "Total Cuenta";
			 this.textBox29.Top = 0F;
			 this.textBox29.Width = 1.597F;
			 // 
			 // textBox30
			 // 
			 this.textBox30.DataField = "Documento";
			 this.textBox30.DistinctField = "Documento";
			 this.textBox30.Height = 0.14F;
			 this.textBox30.Left = 3.237F;
			 this.textBox30.MultiLine = false;
			 this.textBox30.Name = "textBox30";
			 this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			 this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.textBox30.SummaryGroup = "groupCuenta";
			 this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox30.Text = null;
			 this.textBox30.Top = 0F;
			 this.textBox30.Width = 0.398F;
			 // 
			 // textBox120
			 // 
			 this.textBox120.Height = 0.14F;
			 this.textBox120.Left = 2.187F;
			 this.textBox120.MultiLine = false;
			 this.textBox120.Name = "textBox120";
			 this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
			 this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox120.Text = "Comprobantes:";
			 this.textBox120.Top = 0F;
			 this.textBox120.Width = 1.025F;
			 // 
			 // textBox6
			 // 
			 this.textBox6.CanGrow = false;
			 this.textBox6.CanShrink = true;
			 this.textBox6.DataField = "ImporteMovimiento";
			 this.textBox6.Height = 0.14F;
			 this.textBox6.Left = 9.578F;
			 this.textBox6.MultiLine = false;
			 this.textBox6.Name = "textBox6";
			 this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			 this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox6.SummaryGroup = "groupCuenta";
			 this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox6.Text = null;
			 this.textBox6.Top = 0F;
			 this.textBox6.Width = 1.417999F;
			 // 
			 // textBox16
			 // 
			 this.textBox16.CanShrink = true;
			 this.textBox16.Height = 0.14F;
			 this.textBox16.Left = 0F;
			 this.textBox16.Name = "textBox16";
			 this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox16.Text = null;
			 this.textBox16.Top = 0F;
			 this.textBox16.Visible = false;
			 this.textBox16.Width = 0.5400001F;
			 // 
			 // textBox34
			 // 
			 this.textBox34.CanShrink = true;
			 this.textBox34.Height = 0.14F;
			 this.textBox34.Left = 11.018F;
			 this.textBox34.Name = "textBox34";
			 this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox34.Text = ".";
			 this.textBox34.Top = 0F;
			 this.textBox34.Width = 0.0440011F;
			 // 
			 // textBox51
			 // 
			 this.textBox51.CanGrow = false;
			 this.textBox51.CanShrink = true;
			 this.textBox51.DataField = "IVA";
			 this.textBox51.Height = 0.14F;
			 this.textBox51.Left = 5.998F;
			 this.textBox51.MultiLine = false;
			 this.textBox51.Name = "textBox51";
			 this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
			 this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox51.SummaryGroup = "groupCuenta";
			 this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox51.Text = null;
			 this.textBox51.Top = 0F;
			 this.textBox51.Width = 0.8619995F;
			 // 
			 // textBox68
			 // 
			 this.textBox68.CanGrow = false;
			 this.textBox68.CanShrink = true;
			 this.textBox68.DataField = "SubTotal";
			 this.textBox68.Height = 0.14F;
			 this.textBox68.Left = 5.116F;
			 this.textBox68.MultiLine = false;
			 this.textBox68.Name = "textBox68";
			 this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
			 this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox68.SummaryGroup = "groupCuenta";
			 this.textBox68.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox68.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox68.Text = null;
			 this.textBox68.Top = 0F;
			 this.textBox68.Width = 0.8619993F;
			 // 
			 // groupGrupo
			 // 
			 this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox43});
			 this.groupGrupo.DataField = "GrupoClave";
			 this.groupGrupo.Height = 0.1875F;
			 this.groupGrupo.Name = "groupGrupo";
			 this.groupGrupo.Format += new System.EventHandler(this.groupGrupo_Format);
			 // 
			 // textBox42
			 // 
			 this.textBox42.CanGrow = false;
			 this.textBox42.DataField = "GrupoNombre";
			 this.textBox42.Height = 0.14F;
			 this.textBox42.Left = 1.32F;
			 this.textBox42.Name = "textBox42";
			 this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
				 "e; white-space: nowrap; ddo-char-set: 1";
			 this.textBox42.Text = null;
			 this.textBox42.Top = 0F;
			 this.textBox42.Width = 9.677999F;
			 // 
			 // textBox43
			 // 
			 this.textBox43.DataField = "GrupoClave";
			 this.textBox43.Height = 0.14F;
			 this.textBox43.Left = 0.9400001F;
			 this.textBox43.MultiLine = false;
			 this.textBox43.Name = "textBox43";
			 this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			 this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				 "-decoration: none; ddo-char-set: 1";
			 this.textBox43.Text = "1234";
			 this.textBox43.Top = 0F;
			 this.textBox43.Width = 0.34F;
			 // 
			 // groupFooterGrupo
			 // 
			 this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox28,
            this.textBox119,
            this.textBox5,
            this.textBox15,
            this.textBox31,
            this.textBox45,
            this.textBox56,
            this.textBox92,
            this.textBox93,
            this.textBox94});
			 this.groupFooterGrupo.Height = 0.3F;
			 this.groupFooterGrupo.Name = "groupFooterGrupo";
			 this.groupFooterGrupo.Visible = false;
			 this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
			 // 
			 // textBox26
			 // 
			 this.textBox26.Height = 0.14F;
			 this.textBox26.Left = 0.56F;
			 this.textBox26.Name = "textBox26";
			 this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox26.Text = "Total Grupo";
			 this.textBox26.Top = 0F;
			 this.textBox26.Width = 1.597F;
			 // 
			 // textBox28
			 // 
			 this.textBox28.DataField = "Documento";
			 this.textBox28.DistinctField = "Documento";
			 this.textBox28.Height = 0.14F;
			 this.textBox28.Left = 3.237F;
			 this.textBox28.MultiLine = false;
			 this.textBox28.Name = "textBox28";
			 this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			 this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.textBox28.SummaryGroup = "groupGrupo";
			 this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox28.Text = null;
			 this.textBox28.Top = 0F;
			 this.textBox28.Width = 0.398F;
			 // 
			 // textBox119
			 // 
			 this.textBox119.Height = 0.14F;
			 this.textBox119.Left = 2.187F;
			 this.textBox119.MultiLine = false;
			 this.textBox119.Name = "textBox119";
			 this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			 this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox119.Text = "Comprobantes:";
			 this.textBox119.Top = 0F;
			 this.textBox119.Width = 1.025F;
			 // 
			 // textBox5
			 // 
			 this.textBox5.CanGrow = false;
			 this.textBox5.CanShrink = true;
			 this.textBox5.DataField = "ImporteMovimiento";
			 this.textBox5.Height = 0.14F;
			 this.textBox5.Left = 9.580001F;
			 this.textBox5.MultiLine = false;
			 this.textBox5.Name = "textBox5";
			 this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			 this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox5.SummaryGroup = "groupGrupo";
			 this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox5.Text = null;
			 this.textBox5.Top = 0F;
			 this.textBox5.Width = 1.417999F;
			 // 
			 // textBox15
			 // 
			 this.textBox15.CanShrink = true;
			 this.textBox15.Height = 0.14F;
			 this.textBox15.Left = 0F;
			 this.textBox15.Name = "textBox15";
			 this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox15.Text = null;
			 this.textBox15.Top = 0F;
			 this.textBox15.Visible = false;
			 this.textBox15.Width = 0.5400001F;
			 // 
			 // textBox31
			 // 
			 this.textBox31.CanShrink = true;
			 this.textBox31.Height = 0.14F;
			 this.textBox31.Left = 11.02F;
			 this.textBox31.Name = "textBox31";
			 this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox31.Text = ".";
			 this.textBox31.Top = 0F;
			 this.textBox31.Width = 0.0440011F;
			 // 
			 // textBox45
			 // 
			 this.textBox45.CanGrow = false;
			 this.textBox45.CanShrink = true;
			 this.textBox45.DataField = "IVA";
			 this.textBox45.Height = 0.14F;
			 this.textBox45.Left = 5.998F;
			 this.textBox45.MultiLine = false;
			 this.textBox45.Name = "textBox45";
			 this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			 this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox45.SummaryGroup = "groupGrupo";
			 this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox45.Text = null;
			 this.textBox45.Top = 0F;
			 this.textBox45.Width = 0.8619995F;
			 // 
			 // textBox56
			 // 
			 this.textBox56.CanGrow = false;
			 this.textBox56.CanShrink = true;
			 this.textBox56.DataField = "SubTotal";
			 this.textBox56.Height = 0.14F;
			 this.textBox56.Left = 5.116F;
			 this.textBox56.MultiLine = false;
			 this.textBox56.Name = "textBox56";
			 this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			 this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox56.SummaryGroup = "groupGrupo";
			 this.textBox56.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox56.Text = null;
			 this.textBox56.Top = 0F;
			 this.textBox56.Width = 0.8619993F;
			 // 
			 // groupVendedor
			 // 
			 this.groupVendedor.DataField = "VendedorClave";
			 this.groupVendedor.Height = 0F;
			 this.groupVendedor.Name = "groupVendedor";
			 this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
			 // 
			 // groupFooterVendedor
			 // 
			 this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.textBox118,
            this.textBox3,
            this.textBox14,
            this.textBox25,
            this.textBox49,
            this.textBox55,
            this.textBox89,
            this.textBox90,
            this.textBox91});
			 this.groupFooterVendedor.Height = 0.3F;
			 this.groupFooterVendedor.Name = "groupFooterVendedor";
			 this.groupFooterVendedor.Visible = false;
			 this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			 // 
			 // textBox23
			 // 
			 this.textBox23.Height = 0.14F;
			 this.textBox23.Left = 0.56F;
			 this.textBox23.Name = "textBox23";
			 this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox23.Text = "Total Vendedor";
			 this.textBox23.Top = 0F;
			 this.textBox23.Width = 1.597F;
			 // 
			 // textBox27
			 // 
			 this.textBox27.DataField = "Documento";
			 this.textBox27.DistinctField = "Documento";
			 this.textBox27.Height = 0.14F;
			 this.textBox27.Left = 3.237F;
			 this.textBox27.MultiLine = false;
			 this.textBox27.Name = "textBox27";
			 this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			 this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.textBox27.SummaryGroup = "groupVendedor";
			 this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox27.Text = null;
			 this.textBox27.Top = 0F;
			 this.textBox27.Width = 0.398F;
			 // 
			 // textBox118
			 // 
			 this.textBox118.Height = 0.14F;
			 this.textBox118.Left = 2.187F;
			 this.textBox118.MultiLine = false;
			 this.textBox118.Name = "textBox118";
			 this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			 this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox118.Text = "Comprobantes:";
			 this.textBox118.Top = 0F;
			 this.textBox118.Width = 1.025F;
			 // 
			 // textBox3
			 // 
			 this.textBox3.CanGrow = false;
			 this.textBox3.CanShrink = true;
			 this.textBox3.DataField = "ImporteMovimiento";
			 this.textBox3.Height = 0.14F;
			 this.textBox3.Left = 9.578F;
			 this.textBox3.MultiLine = false;
			 this.textBox3.Name = "textBox3";
			 this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			 this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox3.SummaryGroup = "groupVendedor";
			 this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox3.Text = null;
			 this.textBox3.Top = 0F;
			 this.textBox3.Width = 1.417999F;
			 // 
			 // textBox14
			 // 
			 this.textBox14.CanShrink = true;
			 this.textBox14.Height = 0.14F;
			 this.textBox14.Left = 0F;
			 this.textBox14.Name = "textBox14";
			 this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				 "decoration: underline; ddo-char-set: 1";
			 this.textBox14.Text = null;
			 this.textBox14.Top = 0F;
			 this.textBox14.Visible = false;
			 this.textBox14.Width = 0.5400001F;
			 // 
			 // textBox25
			 // 
			 this.textBox25.CanShrink = true;
			 this.textBox25.Height = 0.14F;
			 this.textBox25.Left = 11.018F;
			 this.textBox25.Name = "textBox25";
			 this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox25.Text = ".";
			 this.textBox25.Top = 0F;
			 this.textBox25.Width = 0.0439992F;
			 // 
			 // textBox49
			 // 
			 this.textBox49.CanGrow = false;
			 this.textBox49.CanShrink = true;
			 this.textBox49.DataField = "IVA";
			 this.textBox49.Height = 0.14F;
			 this.textBox49.Left = 5.998F;
			 this.textBox49.MultiLine = false;
			 this.textBox49.Name = "textBox49";
			 this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			 this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox49.SummaryGroup = "groupVendedor";
			 this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox49.Text = null;
			 this.textBox49.Top = 0F;
			 this.textBox49.Width = 0.8619995F;
			 // 
			 // textBox55
			 // 
			 this.textBox55.CanGrow = false;
			 this.textBox55.CanShrink = true;
			 this.textBox55.DataField = "SubTotal";
			 this.textBox55.Height = 0.14F;
			 this.textBox55.Left = 5.116F;
			 this.textBox55.MultiLine = false;
			 this.textBox55.Name = "textBox55";
			 this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			 this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox55.SummaryGroup = "groupVendedor";
			 this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox55.Text = null;
			 this.textBox55.Top = 0F;
			 this.textBox55.Width = 0.8619993F;
			 // 
			 // groupCliente
			 // 
			 this.groupCliente.CanShrink = true;
			 this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.txtDireccion,
            this.txtTelefonos,
            this.txt4,
            this.txt5,
            this.txt3,
            this.txtTotalCliente,
            this.txtEmpresaGroup,
            this.txtSucursalGroup,
            this.txtCuentaGroup,
            this.txtGrupoGroup,
            this.txtImporteVencerGroup,
            this.txtImporteVencidoGroup,
            this.txtSaldoTotal,
            this.textBox39,
            this.txtClienteSuspendido,
            this.textBox952,
            this.textBox52,
            this.textBox78,
            this.textBox81,
            this.textBox82});
			 this.groupCliente.DataField = "ClienteNombre";
			 this.groupCliente.Height = 0.14F;
			 this.groupCliente.Name = "groupCliente";
			 this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
			 this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
			 // 
			 // txt1
			 // 
			 this.txt1.DataField = "ClienteClave";
			 this.txt1.Height = 0.14F;
			 this.txt1.Left = 1.15F;
			 this.txt1.MultiLine = false;
			 this.txt1.Name = "txt1";
			 this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
			 this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.txt1.Text = null;
			 this.txt1.Top = 0F;
			 this.txt1.Width = 0.54F;
			 // 
			 // txt2
			 // 
			 this.txt2.CanGrow = false;
			 this.txt2.DataField = "ClienteNombre";
			 this.txt2.Height = 0.14F;
			 this.txt2.Left = 1.73F;
			 this.txt2.Name = "txt2";
			 this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo" +
				 "-char-set: 1";
			 this.txt2.Text = null;
			 this.txt2.Top = 0F;
			 this.txt2.Width = 2.751F;
			 // 
			 // txtDireccion
			 // 
			 this.txtDireccion.DataField = "Direccion";
			 this.txtDireccion.Height = 0.14F;
			 this.txtDireccion.Left = 0F;
			 this.txtDireccion.Name = "txtDireccion";
			 this.txtDireccion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			 this.txtDireccion.Text = null;
			 this.txtDireccion.Top = 0.18F;
			 this.txtDireccion.Width = 6.295F;
			 // 
			 // txtTelefonos
			 // 
			 this.txtTelefonos.DataField = "Telefonos";
			 this.txtTelefonos.Height = 0.14F;
			 this.txtTelefonos.Left = 6.313F;
			 this.txtTelefonos.Name = "txtTelefonos";
			 this.txtTelefonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			 this.txtTelefonos.Text = null;
			 this.txtTelefonos.Top = 0.18F;
			 this.txtTelefonos.Width = 1.917F;
			 // 
			 // txt4
			 // 
			 this.txt4.DataField = "VendedorClave";
			 this.txt4.Height = 0.14F;
			 this.txt4.Left = 6.018F;
			 this.txt4.MultiLine = false;
			 this.txt4.Name = "txt4";
			 this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
			 this.txt4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				 "ar-set: 1";
			 this.txt4.Text = null;
			 this.txt4.Top = 0.615F;
			 this.txt4.Width = 0.3470001F;
			 // 
			 // txt5
			 // 
			 this.txt5.CanGrow = false;
			 this.txt5.DataField = "VendedorNombre";
			 this.txt5.Height = 0.14F;
			 this.txt5.Left = 6.365F;
			 this.txt5.Name = "txt5";
			 this.txt5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.txt5.Text = null;
			 this.txt5.Top = 0.615F;
			 this.txt5.Width = 1.917F;
			 // 
			 // txt3
			 // 
			 this.txt3.CanShrink = true;
			 this.txt3.Height = 0.14F;
			 this.txt3.Left = 5.433F;
			 this.txt3.Name = "txt3";
			 this.txt3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				 "char-set: 1";
			 this.txt3.Text = "Vendedor";
			 this.txt3.Top = 0.615F;
			 this.txt3.Width = 0.5299997F;
			 // 
			 // txtTotalCliente
			 // 
			 this.txtTotalCliente.CanGrow = false;
			 this.txtTotalCliente.CanShrink = true;
			 this.txtTotalCliente.DataField = "ImporteMovimiento";
			 this.txtTotalCliente.Height = 0.14F;
			 this.txtTotalCliente.Left = 4.69F;
			 this.txtTotalCliente.MultiLine = false;
			 this.txtTotalCliente.Name = "txtTotalCliente";
			 this.txtTotalCliente.OutputFormat = resources.GetString("txtTotalCliente.OutputFormat");
			 this.txtTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whi" +
				 "te-space: nowrap; ddo-char-set: 1";
			 this.txtTotalCliente.SummaryGroup = "groupCliente";
			 this.txtTotalCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.txtTotalCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtTotalCliente.Text = null;
			 this.txtTotalCliente.Top = 0.615F;
			 this.txtTotalCliente.Visible = false;
			 this.txtTotalCliente.Width = 0.3200001F;
			 // 
			 // txtEmpresaGroup
			 // 
			 this.txtEmpresaGroup.DataField = "EmpresaClave";
			 this.txtEmpresaGroup.Height = 0.14F;
			 this.txtEmpresaGroup.Left = 0F;
			 this.txtEmpresaGroup.MultiLine = false;
			 this.txtEmpresaGroup.Name = "txtEmpresaGroup";
			 this.txtEmpresaGroup.OutputFormat = resources.GetString("txtEmpresaGroup.OutputFormat");
			 this.txtEmpresaGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.txtEmpresaGroup.Text = null;
			 this.txtEmpresaGroup.Top = 0F;
			 this.txtEmpresaGroup.Visible = false;
			 this.txtEmpresaGroup.Width = 0.28F;
			 // 
			 // txtSucursalGroup
			 // 
			 this.txtSucursalGroup.DataField = "SucursalClave";
			 this.txtSucursalGroup.Height = 0.14F;
			 this.txtSucursalGroup.Left = 0.3F;
			 this.txtSucursalGroup.MultiLine = false;
			 this.txtSucursalGroup.Name = "txtSucursalGroup";
			 this.txtSucursalGroup.OutputFormat = resources.GetString("txtSucursalGroup.OutputFormat");
			 this.txtSucursalGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.txtSucursalGroup.Text = null;
			 this.txtSucursalGroup.Top = 0F;
			 this.txtSucursalGroup.Visible = false;
			 this.txtSucursalGroup.Width = 0.24F;
			 // 
			 // txtCuentaGroup
			 // 
			 this.txtCuentaGroup.DataField = "CuentaClave";
			 this.txtCuentaGroup.Height = 0.14F;
			 this.txtCuentaGroup.Left = 0.56F;
			 this.txtCuentaGroup.MultiLine = false;
			 this.txtCuentaGroup.Name = "txtCuentaGroup";
			 this.txtCuentaGroup.OutputFormat = resources.GetString("txtCuentaGroup.OutputFormat");
			 this.txtCuentaGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			 this.txtCuentaGroup.Text = null;
			 this.txtCuentaGroup.Top = 7.450581E-09F;
			 this.txtCuentaGroup.Visible = false;
			 this.txtCuentaGroup.Width = 0.34F;
			 // 
			 // txtGrupoGroup
			 // 
			 this.txtGrupoGroup.DataField = "GrupoClave";
			 this.txtGrupoGroup.Height = 0.14F;
			 this.txtGrupoGroup.Left = 0.9400001F;
			 this.txtGrupoGroup.MultiLine = false;
			 this.txtGrupoGroup.Name = "txtGrupoGroup";
			 this.txtGrupoGroup.OutputFormat = resources.GetString("txtGrupoGroup.OutputFormat");
			 this.txtGrupoGroup.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			 this.txtGrupoGroup.Text = null;
			 this.txtGrupoGroup.Top = 0F;
			 this.txtGrupoGroup.Visible = false;
			 this.txtGrupoGroup.Width = 0.18F;
			 // 
			 // txtImporteVencerGroup
			 // 
			 this.txtImporteVencerGroup.DataField = "ImporteVencer";
			 this.txtImporteVencerGroup.Height = 0.14F;
			 this.txtImporteVencerGroup.Left = 6.365F;
			 this.txtImporteVencerGroup.MultiLine = false;
			 this.txtImporteVencerGroup.Name = "txtImporteVencerGroup";
			 this.txtImporteVencerGroup.OutputFormat = resources.GetString("txtImporteVencerGroup.OutputFormat");
			 this.txtImporteVencerGroup.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
				 "o-char-set: 1";
			 this.txtImporteVencerGroup.SummaryGroup = "groupCliente";
			 this.txtImporteVencerGroup.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtImporteVencerGroup.Text = null;
			 this.txtImporteVencerGroup.Top = 0.615F;
			 this.txtImporteVencerGroup.Width = 0.8400007F;
			 // 
			 // txtImporteVencidoGroup
			 // 
			 this.txtImporteVencidoGroup.DataField = "ImporteVencido";
			 this.txtImporteVencidoGroup.Height = 0.14F;
			 this.txtImporteVencidoGroup.Left = 5.116F;
			 this.txtImporteVencidoGroup.MultiLine = false;
			 this.txtImporteVencidoGroup.Name = "txtImporteVencidoGroup";
			 this.txtImporteVencidoGroup.OutputFormat = resources.GetString("txtImporteVencidoGroup.OutputFormat");
			 this.txtImporteVencidoGroup.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
				 "o-char-set: 1";
			 this.txtImporteVencidoGroup.SummaryGroup = "groupCliente";
			 this.txtImporteVencidoGroup.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtImporteVencidoGroup.Text = null;
			 this.txtImporteVencidoGroup.Top = 0.615F;
			 this.txtImporteVencidoGroup.Width = 0.862F;
			 // 
			 // txtSaldoTotal
			 // 
			 this.txtSaldoTotal.Height = 0.14F;
			 this.txtSaldoTotal.Left = 9.578F;
			 this.txtSaldoTotal.MultiLine = false;
			 this.txtSaldoTotal.Name = "txtSaldoTotal";
			 this.txtSaldoTotal.OutputFormat = resources.GetString("txtSaldoTotal.OutputFormat");
			 this.txtSaldoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.txtSaldoTotal.Text = null;
			 this.txtSaldoTotal.Top = 0F;
			 this.txtSaldoTotal.Visible = false;
			 this.txtSaldoTotal.Width = 1.100001F;
			 // 
			 // textBox39
			 // 
			 this.textBox39.CanShrink = true;
			 this.textBox39.Height = 0.14F;
			 this.textBox39.Left = 11.018F;
			 this.textBox39.Name = "textBox39";
			 this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				 "t-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox39.Text = ".";
			 this.textBox39.Top = 0F;
			 this.textBox39.Width = 0.0439992F;
			 // 
			 // txtClienteSuspendido
			 // 
			 this.txtClienteSuspendido.DataField = "= SuspenderCredito ? \"Bloq\" : \"\"";
			 this.txtClienteSuspendido.Height = 0.14F;
			 this.txtClienteSuspendido.Left = 4.501F;
			 this.txtClienteSuspendido.MultiLine = false;
			 this.txtClienteSuspendido.Name = "txtClienteSuspendido";
			 this.txtClienteSuspendido.OutputFormat = resources.GetString("txtClienteSuspendido.OutputFormat");
			 this.txtClienteSuspendido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
				 "-char-set: 1";
			 this.txtClienteSuspendido.Text = null;
			 this.txtClienteSuspendido.Top = 0F;
			 this.txtClienteSuspendido.Width = 0.5949998F;
			 // 
			 // textBox952
			 // 
			 this.textBox952.DataField = "IVA";
			 this.textBox952.Height = 0.14F;
			 this.textBox952.Left = 5.998F;
			 this.textBox952.MultiLine = false;
			 this.textBox952.Name = "textBox952";
			 this.textBox952.OutputFormat = resources.GetString("textBox952.OutputFormat");
			 this.textBox952.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.textBox952.SummaryGroup = "groupCliente";
			 this.textBox952.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox952.Text = null;
			 this.textBox952.Top = 0F;
			 this.textBox952.Width = 0.8620009F;
			 // 
			 // textBox52
			 // 
			 this.textBox52.DataField = "SubTotal";
			 this.textBox52.Height = 0.14F;
			 this.textBox52.Left = 5.116F;
			 this.textBox52.MultiLine = false;
			 this.textBox52.Name = "textBox52";
			 this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			 this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.textBox52.SummaryGroup = "groupCliente";
			 this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox52.Text = null;
			 this.textBox52.Top = 0F;
			 this.textBox52.Width = 0.8620007F;
			 // 
			 // groupFooterCliente
			 // 
			 this.groupFooterCliente.CanShrink = true;
			 this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtTotalSaldoCliente,
            this.textBox13,
            this.textBox24,
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.textBox44,
            this.textBox54,
            this.textBox86,
            this.textBox87,
            this.textBox88});
			 this.groupFooterCliente.Height = 0.3F;
			 this.groupFooterCliente.Name = "groupFooterCliente";
			 this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			 // 
			 // txtTotalDocumentos
			 // 
			 this.txtTotalDocumentos.CanGrow = false;
			 this.txtTotalDocumentos.CanShrink = true;
			 this.txtTotalDocumentos.DataField = "Documento";
			 this.txtTotalDocumentos.DistinctField = "Documento";
			 this.txtTotalDocumentos.Height = 0.14F;
			 this.txtTotalDocumentos.Left = 3.237F;
			 this.txtTotalDocumentos.MultiLine = false;
			 this.txtTotalDocumentos.Name = "txtTotalDocumentos";
			 this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
			 this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; whi" +
				 "te-space: nowrap; ddo-char-set: 1";
			 this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.txtTotalDocumentos.SummaryGroup = "groupCliente";
			 this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtTotalDocumentos.Text = null;
			 this.txtTotalDocumentos.Top = 0F;
			 this.txtTotalDocumentos.Width = 0.398F;
			 // 
			 // txtTotalClienteCliente
			 // 
			 this.txtTotalClienteCliente.CanShrink = true;
			 this.txtTotalClienteCliente.Height = 0.14F;
			 this.txtTotalClienteCliente.Left = 0.56F;
			 this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
			 this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
				 "har-set: 1";
			 this.txtTotalClienteCliente.Text = "Total Cliente";
			 this.txtTotalClienteCliente.Top = 0F;
			 this.txtTotalClienteCliente.Width = 1.597F;
			 // 
			 // txtDoctosCliente
			 // 
			 this.txtDoctosCliente.Height = 0.14F;
			 this.txtDoctosCliente.Left = 2.187F;
			 this.txtDoctosCliente.MultiLine = false;
			 this.txtDoctosCliente.Name = "txtDoctosCliente";
			 this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
			 this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.txtDoctosCliente.Text = "Comprobantes:";
			 this.txtDoctosCliente.Top = 0F;
			 this.txtDoctosCliente.Width = 1.025F;
			 // 
			 // txtTotalSaldoCliente
			 // 
			 this.txtTotalSaldoCliente.CanGrow = false;
			 this.txtTotalSaldoCliente.CanShrink = true;
			 this.txtTotalSaldoCliente.DataField = "ImporteMovimiento";
			 this.txtTotalSaldoCliente.Height = 0.14F;
			 this.txtTotalSaldoCliente.Left = 9.578F;
			 this.txtTotalSaldoCliente.MultiLine = false;
			 this.txtTotalSaldoCliente.Name = "txtTotalSaldoCliente";
			 this.txtTotalSaldoCliente.OutputFormat = resources.GetString("txtTotalSaldoCliente.OutputFormat");
			 this.txtTotalSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; whit" +
				 "e-space: nowrap; ddo-char-set: 1";
			 this.txtTotalSaldoCliente.SummaryGroup = "groupCliente";
			 this.txtTotalSaldoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.txtTotalSaldoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.txtTotalSaldoCliente.Text = null;
			 this.txtTotalSaldoCliente.Top = 0F;
			 this.txtTotalSaldoCliente.Width = 1.419999F;
			 // 
			 // textBox13
			 // 
			 this.textBox13.CanShrink = true;
			 this.textBox13.Height = 0.14F;
			 this.textBox13.Left = 0F;
			 this.textBox13.Name = "textBox13";
			 this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.textBox13.Text = null;
			 this.textBox13.Top = 0F;
			 this.textBox13.Visible = false;
			 this.textBox13.Width = 0.5400001F;
			 // 
			 // textBox24
			 // 
			 this.textBox24.CanShrink = true;
			 this.textBox24.Height = 0.14F;
			 this.textBox24.Left = 11.018F;
			 this.textBox24.Name = "textBox24";
			 this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				 "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox24.Text = ".";
			 this.textBox24.Top = 0F;
			 this.textBox24.Width = 0.0439992F;
			 // 
			 // textBox1
			 // 
			 this.textBox1.CanGrow = false;
			 this.textBox1.CanShrink = true;
			 this.textBox1.Height = 0.14F;
			 this.textBox1.Left = 0.56F;
			 this.textBox1.MultiLine = false;
			 this.textBox1.Name = "textBox1";
			 this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			 this.textBox1.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; tex" +
				 "t-align: left; white-space: nowrap; ddo-char-set: 1";
			 this.textBox1.Text = ".";
			 this.textBox1.Top = 0.152F;
			 this.textBox1.Width = 10.42F;
			 // 
			 // textBox2
			 // 
			 this.textBox2.CanShrink = true;
			 this.textBox2.Height = 0.14F;
			 this.textBox2.Left = 11.018F;
			 this.textBox2.Name = "textBox2";
			 this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				 "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox2.Text = null;
			 this.textBox2.Top = 0.152F;
			 this.textBox2.Width = 0.0439992F;
			 // 
			 // textBox7
			 // 
			 this.textBox7.CanShrink = true;
			 this.textBox7.Height = 0.14F;
			 this.textBox7.Left = 0F;
			 this.textBox7.Name = "textBox7";
			 this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.textBox7.Text = null;
			 this.textBox7.Top = 0.152F;
			 this.textBox7.Visible = false;
			 this.textBox7.Width = 0.5400001F;
			 // 
			 // textBox44
			 // 
			 this.textBox44.CanGrow = false;
			 this.textBox44.CanShrink = true;
			 this.textBox44.DataField = "IVA";
			 this.textBox44.Height = 0.14F;
			 this.textBox44.Left = 5.998F;
			 this.textBox44.MultiLine = false;
			 this.textBox44.Name = "textBox44";
			 this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			 this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox44.SummaryGroup = "groupCliente";
			 this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox44.Text = null;
			 this.textBox44.Top = 0F;
			 this.textBox44.Width = 0.8619995F;
			 // 
			 // textBox54
			 // 
			 this.textBox54.CanGrow = false;
			 this.textBox54.CanShrink = true;
			 this.textBox54.DataField = "SubTotal";
			 this.textBox54.Height = 0.14F;
			 this.textBox54.Left = 5.116F;
			 this.textBox54.MultiLine = false;
			 this.textBox54.Name = "textBox54";
			 this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			 this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox54.SummaryGroup = "groupCliente";
			 this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox54.Text = null;
			 this.textBox54.Top = 0F;
			 this.textBox54.Width = 0.8619993F;
			 // 
			 // groupHeader1
			 // 
			 this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.lblPoliza,
            this.lblFecha,
            this.lblConcepto,
            this.lblSerieFolio,
            this.lblVencimiento,
            this.textBox10,
            this.textBox12,
            this.lblDiasVencer,
            this.textBox20,
            this.textBox11,
            this.line5,
            this.line7,
            this.textBox41,
            this.textBox75,
            this.textBox76,
            this.textBox77});
			 this.groupHeader1.Height = 0.5025F;
			 this.groupHeader1.Name = "groupHeader1";
			 this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			 // 
			 // textBox62
			 // 
			 this.textBox62.CanShrink = true;
			 this.textBox62.Height = 0.14F;
			 this.textBox62.Left = 0F;
			 this.textBox62.Name = "textBox62";
			 this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox62.Text = "Emp";
			 this.textBox62.Top = 0.16F;
			 this.textBox62.Width = 0.28F;
			 // 
			 // textBox63
			 // 
			 this.textBox63.CanShrink = true;
			 this.textBox63.Height = 0.14F;
			 this.textBox63.Left = 0.3F;
			 this.textBox63.Name = "textBox63";
			 this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.textBox63.Text = "Suc";
			 this.textBox63.Top = 0.16F;
			 this.textBox63.Width = 0.24F;
			 // 
			 // textBox64
			 // 
			 this.textBox64.CanShrink = true;
			 this.textBox64.Height = 0.14F;
			 this.textBox64.Left = 0.56F;
			 this.textBox64.Name = "textBox64";
			 this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.textBox64.Text = "Cta";
			 this.textBox64.Top = 0.16F;
			 this.textBox64.Width = 0.34F;
			 // 
			 // textBox65
			 // 
			 this.textBox65.CanShrink = true;
			 this.textBox65.Height = 0.14F;
			 this.textBox65.Left = 0.9400001F;
			 this.textBox65.Name = "textBox65";
			 this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.textBox65.Text = "Gpo";
			 this.textBox65.Top = 0.16F;
			 this.textBox65.Width = 0.2699999F;
			 // 
			 // textBox66
			 // 
			 this.textBox66.CanShrink = true;
			 this.textBox66.Height = 0.14F;
			 this.textBox66.Left = 1.21F;
			 this.textBox66.Name = "textBox66";
			 this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.textBox66.Text = "Cliente";
			 this.textBox66.Top = 0.16F;
			 this.textBox66.Width = 0.5F;
			 // 
			 // lblPoliza
			 // 
			 this.lblPoliza.CanShrink = true;
			 this.lblPoliza.Height = 0.14F;
			 this.lblPoliza.Left = 1.73F;
			 this.lblPoliza.Name = "lblPoliza";
			 this.lblPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.lblPoliza.Text = "Movto";
			 this.lblPoliza.Top = 0.16F;
			 this.lblPoliza.Width = 0.427F;
			 // 
			 // lblFecha
			 // 
			 this.lblFecha.CanShrink = true;
			 this.lblFecha.Height = 0.14F;
			 this.lblFecha.Left = 2.187F;
			 this.lblFecha.Name = "lblFecha";
			 this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.lblFecha.Text = "Fecha";
			 this.lblFecha.Top = 0.16F;
			 this.lblFecha.Width = 0.5950001F;
			 // 
			 // lblConcepto
			 // 
			 this.lblConcepto.CanShrink = true;
			 this.lblConcepto.Height = 0.14F;
			 this.lblConcepto.Left = 2.802F;
			 this.lblConcepto.Name = "lblConcepto";
			 this.lblConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.lblConcepto.Text = "Concepto";
			 this.lblConcepto.Top = 0.16F;
			 this.lblConcepto.Width = 0.8970002F;
			 // 
			 // lblSerieFolio
			 // 
			 this.lblSerieFolio.CanShrink = true;
			 this.lblSerieFolio.Height = 0.14F;
			 this.lblSerieFolio.Left = 3.739F;
			 this.lblSerieFolio.Name = "lblSerieFolio";
			 this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.lblSerieFolio.Text = "SerieFolio";
			 this.lblSerieFolio.Top = 0.16F;
			 this.lblSerieFolio.Width = 0.7420001F;
			 // 
			 // lblVencimiento
			 // 
			 this.lblVencimiento.CanShrink = true;
			 this.lblVencimiento.Height = 0.14F;
			 this.lblVencimiento.Left = 4.501F;
			 this.lblVencimiento.Name = "lblVencimiento";
			 this.lblVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.lblVencimiento.Text = "Vencto.";
			 this.lblVencimiento.Top = 0.16F;
			 this.lblVencimiento.Width = 0.5950003F;
			 // 
			 // textBox10
			 // 
			 this.textBox10.CanShrink = true;
			 this.textBox10.Height = 0.14F;
			 this.textBox10.Left = 5.116F;
			 this.textBox10.Name = "textBox10";
			 this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox10.Text = "SubTotal";
			 this.textBox10.Top = 0.16F;
			 this.textBox10.Width = 0.8619998F;
			 // 
			 // textBox12
			 // 
			 this.textBox12.CanShrink = true;
			 this.textBox12.Height = 0.14F;
			 this.textBox12.Left = 9.578F;
			 this.textBox12.Name = "textBox12";
			 this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox12.Text = "Importe";
			 this.textBox12.Top = 0.16F;
			 this.textBox12.Width = 1.1F;
			 // 
			 // lblDiasVencer
			 // 
			 this.lblDiasVencer.CanShrink = true;
			 this.lblDiasVencer.Height = 0.14F;
			 this.lblDiasVencer.Left = 10.711F;
			 this.lblDiasVencer.Name = "lblDiasVencer";
			 this.lblDiasVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: underline; ddo-char-set: 1";
			 this.lblDiasVencer.Text = "Días";
			 this.lblDiasVencer.Top = 0.16F;
			 this.lblDiasVencer.Width = 0.2870002F;
			 // 
			 // textBox20
			 // 
			 this.textBox20.CanShrink = true;
			 this.textBox20.Height = 0.14F;
			 this.textBox20.Left = 11.018F;
			 this.textBox20.Name = "textBox20";
			 this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				 "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox20.Text = ".";
			 this.textBox20.Top = 0.16F;
			 this.textBox20.Width = 0.04400015F;
			 // 
			 // textBox11
			 // 
			 this.textBox11.CanShrink = true;
			 this.textBox11.CharacterSpacing = 5F;
			 this.textBox11.Height = 0.14F;
			 this.textBox11.Left = 2.187F;
			 this.textBox11.MultiLine = false;
			 this.textBox11.Name = "textBox11";
			 this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				 "xt-decoration: none; ddo-char-set: 1";
			 this.textBox11.Text = "COMPROBANTE";
			 this.textBox11.Top = -7.450581E-09F;
			 this.textBox11.Width = 2.294F;
			 // 
			 // line5
			 // 
			 this.line5.Height = 0F;
			 this.line5.Left = 2.179F;
			 this.line5.LineWeight = 1F;
			 this.line5.Name = "line5";
			 this.line5.Top = 0.071F;
			 this.line5.Width = 0.3630002F;
			 this.line5.X1 = 2.542F;
			 this.line5.X2 = 2.179F;
			 this.line5.Y1 = 0.071F;
			 this.line5.Y2 = 0.071F;
			 // 
			 // line7
			 // 
			 this.line7.Height = 0F;
			 this.line7.Left = 4.1F;
			 this.line7.LineWeight = 1F;
			 this.line7.Name = "line7";
			 this.line7.Top = 0.071F;
			 this.line7.Width = 0.3280001F;
			 this.line7.X1 = 4.428F;
			 this.line7.X2 = 4.1F;
			 this.line7.Y1 = 0.071F;
			 this.line7.Y2 = 0.071F;
			 // 
			 // textBox41
			 // 
			 this.textBox41.CanShrink = true;
			 this.textBox41.Height = 0.14F;
			 this.textBox41.Left = 5.998F;
			 this.textBox41.Name = "textBox41";
			 this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox41.Text = "IVA";
			 this.textBox41.Top = 0.16F;
			 this.textBox41.Width = 0.862F;
			 // 
			 // groupFooter1
			 // 
			 this.groupFooter1.Height = 0F;
			 this.groupFooter1.Name = "groupFooter1";
			 this.groupFooter1.Visible = false;
			 // 
			 // groupTipoGrupo
			 // 
			 this.groupTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox58,
            this.textBox59});
			 this.groupTipoGrupo.Height = 0.155F;
			 this.groupTipoGrupo.Name = "groupTipoGrupo";
			 this.groupTipoGrupo.Visible = false;
			 // 
			 // textBox58
			 // 
			 this.textBox58.CanGrow = false;
			 this.textBox58.DataField = "TipoGrupoNombre";
			 this.textBox58.Height = 0.14F;
			 this.textBox58.Left = 0.9400001F;
			 this.textBox58.Name = "textBox58";
			 this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
				 "e; white-space: nowrap; ddo-char-set: 1";
			 this.textBox58.Text = null;
			 this.textBox58.Top = 0F;
			 this.textBox58.Width = 10.058F;
			 // 
			 // textBox59
			 // 
			 this.textBox59.DataField = "TipoGrupoClave";
			 this.textBox59.Height = 0.14F;
			 this.textBox59.Left = 0.5600001F;
			 this.textBox59.MultiLine = false;
			 this.textBox59.Name = "textBox59";
			 this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			 this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				 "-decoration: none; ddo-char-set: 1";
			 this.textBox59.Text = "1234";
			 this.textBox59.Top = 0F;
			 this.textBox59.Width = 0.34F;
			 // 
			 // groupFooterTipoGrupo
			 // 
			 this.groupFooterTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox60,
            this.textBox61,
            this.textBox67,
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox50,
            this.textBox57,
            this.textBox95,
            this.textBox96,
            this.textBox97});
			 this.groupFooterTipoGrupo.Height = 0.3F;
			 this.groupFooterTipoGrupo.Name = "groupFooterTipoGrupo";
			 this.groupFooterTipoGrupo.Format += new System.EventHandler(this.groupFooterTipoGrupo_Format);
			 // 
			 // textBox60
			 // 
			 this.textBox60.Height = 0.14F;
			 this.textBox60.Left = 0.56F;
			 this.textBox60.Name = "textBox60";
			 this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox60.Text = "Total Tipo Grupo";
			 this.textBox60.Top = 0F;
			 this.textBox60.Width = 1.597F;
			 // 
			 // textBox61
			 // 
			 this.textBox61.DataField = "Documento";
			 this.textBox61.DistinctField = "Documento";
			 this.textBox61.Height = 0.14F;
			 this.textBox61.Left = 3.237F;
			 this.textBox61.MultiLine = false;
			 this.textBox61.Name = "textBox61";
			 this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
			 this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				 "har-set: 1";
			 this.textBox61.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			 this.textBox61.SummaryGroup = "groupTipoGrupo";
			 this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox61.Text = null;
			 this.textBox61.Top = 0F;
			 this.textBox61.Width = 0.398F;
			 // 
			 // textBox67
			 // 
			 this.textBox67.Height = 0.14F;
			 this.textBox67.Left = 2.187F;
			 this.textBox67.MultiLine = false;
			 this.textBox67.Name = "textBox67";
			 this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
			 this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			 this.textBox67.Text = "Comprobantes:";
			 this.textBox67.Top = 0F;
			 this.textBox67.Width = 1.025F;
			 // 
			 // textBox70
			 // 
			 this.textBox70.CanGrow = false;
			 this.textBox70.CanShrink = true;
			 this.textBox70.DataField = "ImporteMovimiento";
			 this.textBox70.Height = 0.14F;
			 this.textBox70.Left = 9.578F;
			 this.textBox70.MultiLine = false;
			 this.textBox70.Name = "textBox70";
			 this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
			 this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox70.SummaryGroup = "groupTipoGrupo";
			 this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox70.Text = null;
			 this.textBox70.Top = 0F;
			 this.textBox70.Width = 1.417999F;
			 // 
			 // textBox71
			 // 
			 this.textBox71.CanShrink = true;
			 this.textBox71.Height = 0.14F;
			 this.textBox71.Left = 0F;
			 this.textBox71.Name = "textBox71";
			 this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				 "-decoration: underline; ddo-char-set: 1";
			 this.textBox71.Text = null;
			 this.textBox71.Top = 0F;
			 this.textBox71.Visible = false;
			 this.textBox71.Width = 0.5400001F;
			 // 
			 // textBox72
			 // 
			 this.textBox72.CanShrink = true;
			 this.textBox72.Height = 0.14F;
			 this.textBox72.Left = 11.018F;
			 this.textBox72.Name = "textBox72";
			 this.textBox72.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				 "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			 this.textBox72.Text = ".";
			 this.textBox72.Top = 0F;
			 this.textBox72.Width = 0.0440011F;
			 // 
			 // textBox50
			 // 
			 this.textBox50.CanGrow = false;
			 this.textBox50.CanShrink = true;
			 this.textBox50.DataField = "IVA";
			 this.textBox50.Height = 0.14F;
			 this.textBox50.Left = 5.998F;
			 this.textBox50.MultiLine = false;
			 this.textBox50.Name = "textBox50";
			 this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			 this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox50.SummaryGroup = "groupTipoGrupo";
			 this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox50.Text = null;
			 this.textBox50.Top = 0F;
			 this.textBox50.Width = 0.8619995F;
			 // 
			 // textBox57
			 // 
			 this.textBox57.CanGrow = false;
			 this.textBox57.CanShrink = true;
			 this.textBox57.DataField = "SubTotal";
			 this.textBox57.Height = 0.14F;
			 this.textBox57.Left = 5.116F;
			 this.textBox57.MultiLine = false;
			 this.textBox57.Name = "textBox57";
			 this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
			 this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox57.SummaryGroup = "groupTipoGrupo";
			 this.textBox57.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox57.Text = null;
			 this.textBox57.Top = 0F;
			 this.textBox57.Width = 0.8619993F;
			 // 
			 // textBox75
			 // 
			 this.textBox75.CanShrink = true;
			 this.textBox75.Height = 0.14F;
			 this.textBox75.Left = 6.88F;
			 this.textBox75.Name = "textBox75";
			 this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox75.Text = "IVA Retenido";
			 this.textBox75.Top = 0.16F;
			 this.textBox75.Width = 0.862F;
			 // 
			 // textBox76
			 // 
			 this.textBox76.CanShrink = true;
			 this.textBox76.Height = 0.14F;
			 this.textBox76.Left = 7.762001F;
			 this.textBox76.Name = "textBox76";
			 this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox76.Text = "ISR Retenido";
			 this.textBox76.Top = 0.16F;
			 this.textBox76.Width = 0.862F;
			 // 
			 // textBox77
			 // 
			 this.textBox77.CanShrink = true;
			 this.textBox77.Height = 0.14F;
			 this.textBox77.Left = 8.644F;
			 this.textBox77.Name = "textBox77";
			 this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				 "t-decoration: underline; ddo-char-set: 1";
			 this.textBox77.Text = "IEPS";
			 this.textBox77.Top = 0.16F;
			 this.textBox77.Width = 0.862F;
			 // 
			 // textBox78
			 // 
			 this.textBox78.DataField = "IvaRetenido";
			 this.textBox78.Height = 0.14F;
			 this.textBox78.Left = 6.88F;
			 this.textBox78.MultiLine = false;
			 this.textBox78.Name = "textBox78";
			 this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
			 this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.textBox78.SummaryGroup = "groupCliente";
			 this.textBox78.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox78.Text = null;
			 this.textBox78.Top = 0F;
			 this.textBox78.Width = 0.8620007F;
			 // 
			 // textBox81
			 // 
			 this.textBox81.DataField = "IsrRetenido";
			 this.textBox81.Height = 0.14F;
			 this.textBox81.Left = 7.762001F;
			 this.textBox81.MultiLine = false;
			 this.textBox81.Name = "textBox81";
			 this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
			 this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.textBox81.SummaryGroup = "groupCliente";
			 this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox81.Text = null;
			 this.textBox81.Top = 0F;
			 this.textBox81.Width = 0.8620007F;
			 // 
			 // textBox82
			 // 
			 this.textBox82.DataField = "Ieps";
			 this.textBox82.Height = 0.14F;
			 this.textBox82.Left = 8.644F;
			 this.textBox82.MultiLine = false;
			 this.textBox82.Name = "textBox82";
			 this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
			 this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				 "-char-set: 1";
			 this.textBox82.SummaryGroup = "groupCliente";
			 this.textBox82.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox82.Text = null;
			 this.textBox82.Top = 0F;
			 this.textBox82.Width = 0.8620007F;
			 // 
			 // textBox83
			 // 
			 this.textBox83.DataField = "IvaRetenido";
			 this.textBox83.Height = 0.14F;
			 this.textBox83.Left = 6.88F;
			 this.textBox83.MultiLine = false;
			 this.textBox83.Name = "textBox83";
			 this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
			 this.textBox83.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.textBox83.Text = null;
			 this.textBox83.Top = 0F;
			 this.textBox83.Width = 0.862F;
			 // 
			 // textBox84
			 // 
			 this.textBox84.DataField = "IsrRetenido";
			 this.textBox84.Height = 0.14F;
			 this.textBox84.Left = 7.762001F;
			 this.textBox84.MultiLine = false;
			 this.textBox84.Name = "textBox84";
			 this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			 this.textBox84.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.textBox84.Text = null;
			 this.textBox84.Top = 0F;
			 this.textBox84.Width = 0.862F;
			 // 
			 // textBox85
			 // 
			 this.textBox85.DataField = "Ieps";
			 this.textBox85.Height = 0.14F;
			 this.textBox85.Left = 8.644F;
			 this.textBox85.MultiLine = false;
			 this.textBox85.Name = "textBox85";
			 this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
			 this.textBox85.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			 this.textBox85.Text = null;
			 this.textBox85.Top = 0F;
			 this.textBox85.Width = 0.862F;
			 // 
			 // textBox86
			 // 
			 this.textBox86.CanGrow = false;
			 this.textBox86.CanShrink = true;
			 this.textBox86.DataField = "IvaRetenido";
			 this.textBox86.Height = 0.14F;
			 this.textBox86.Left = 6.88F;
			 this.textBox86.MultiLine = false;
			 this.textBox86.Name = "textBox86";
			 this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			 this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox86.SummaryGroup = "groupCliente";
			 this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox86.Text = null;
			 this.textBox86.Top = 0F;
			 this.textBox86.Width = 0.8619993F;
			 // 
			 // textBox87
			 // 
			 this.textBox87.CanGrow = false;
			 this.textBox87.CanShrink = true;
			 this.textBox87.DataField = "IsrRetenido";
			 this.textBox87.Height = 0.14F;
			 this.textBox87.Left = 7.762001F;
			 this.textBox87.MultiLine = false;
			 this.textBox87.Name = "textBox87";
			 this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
			 this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox87.SummaryGroup = "groupCliente";
			 this.textBox87.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox87.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox87.Text = null;
			 this.textBox87.Top = 0F;
			 this.textBox87.Width = 0.8619993F;
			 // 
			 // textBox88
			 // 
			 this.textBox88.CanGrow = false;
			 this.textBox88.CanShrink = true;
			 this.textBox88.DataField = "Ieps";
			 this.textBox88.Height = 0.14F;
			 this.textBox88.Left = 8.644F;
			 this.textBox88.MultiLine = false;
			 this.textBox88.Name = "textBox88";
			 this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
			 this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox88.SummaryGroup = "groupCliente";
			 this.textBox88.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox88.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox88.Text = null;
			 this.textBox88.Top = 0F;
			 this.textBox88.Width = 0.8619993F;
			 // 
			 // textBox89
			 // 
			 this.textBox89.CanGrow = false;
			 this.textBox89.CanShrink = true;
			 this.textBox89.DataField = "IvaRetenido";
			 this.textBox89.Height = 0.14F;
			 this.textBox89.Left = 6.88F;
			 this.textBox89.MultiLine = false;
			 this.textBox89.Name = "textBox89";
			 this.textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");
			 this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox89.SummaryGroup = "groupVendedor";
			 this.textBox89.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox89.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox89.Text = null;
			 this.textBox89.Top = 0F;
			 this.textBox89.Width = 0.8619993F;
			 // 
			 // textBox90
			 // 
			 this.textBox90.CanGrow = false;
			 this.textBox90.CanShrink = true;
			 this.textBox90.DataField = "IsrRetenido";
			 this.textBox90.Height = 0.14F;
			 this.textBox90.Left = 7.762001F;
			 this.textBox90.MultiLine = false;
			 this.textBox90.Name = "textBox90";
			 this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
			 this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox90.SummaryGroup = "groupVendedor";
			 this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox90.Text = null;
			 this.textBox90.Top = 0F;
			 this.textBox90.Width = 0.8619993F;
			 // 
			 // textBox91
			 // 
			 this.textBox91.CanGrow = false;
			 this.textBox91.CanShrink = true;
			 this.textBox91.DataField = "Ieps";
			 this.textBox91.Height = 0.14F;
			 this.textBox91.Left = 8.644F;
			 this.textBox91.MultiLine = false;
			 this.textBox91.Name = "textBox91";
			 this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			 this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox91.SummaryGroup = "groupVendedor";
			 this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox91.Text = null;
			 this.textBox91.Top = 0F;
			 this.textBox91.Width = 0.8619993F;
			 // 
			 // textBox92
			 // 
			 this.textBox92.CanGrow = false;
			 this.textBox92.CanShrink = true;
			 this.textBox92.DataField = "IvaRetenido";
			 this.textBox92.Height = 0.14F;
			 this.textBox92.Left = 6.88F;
			 this.textBox92.MultiLine = false;
			 this.textBox92.Name = "textBox92";
			 this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
			 this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox92.SummaryGroup = "groupGrupo";
			 this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox92.Text = null;
			 this.textBox92.Top = 0F;
			 this.textBox92.Width = 0.8619993F;
			 // 
			 // textBox93
			 // 
			 this.textBox93.CanGrow = false;
			 this.textBox93.CanShrink = true;
			 this.textBox93.DataField = "IsrRetenido";
			 this.textBox93.Height = 0.14F;
			 this.textBox93.Left = 7.762001F;
			 this.textBox93.MultiLine = false;
			 this.textBox93.Name = "textBox93";
			 this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
			 this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox93.SummaryGroup = "groupGrupo";
			 this.textBox93.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox93.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox93.Text = null;
			 this.textBox93.Top = 0F;
			 this.textBox93.Width = 0.8619993F;
			 // 
			 // textBox94
			 // 
			 this.textBox94.CanGrow = false;
			 this.textBox94.CanShrink = true;
			 this.textBox94.DataField = "Ieps";
			 this.textBox94.Height = 0.14F;
			 this.textBox94.Left = 8.644F;
			 this.textBox94.MultiLine = false;
			 this.textBox94.Name = "textBox94";
			 this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			 this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox94.SummaryGroup = "groupGrupo";
			 this.textBox94.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox94.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox94.Text = null;
			 this.textBox94.Top = 0F;
			 this.textBox94.Width = 0.8619993F;
			 // 
			 // textBox95
			 // 
			 this.textBox95.CanGrow = false;
			 this.textBox95.CanShrink = true;
			 this.textBox95.DataField = "IvaRetenido";
			 this.textBox95.Height = 0.14F;
			 this.textBox95.Left = 6.88F;
			 this.textBox95.MultiLine = false;
			 this.textBox95.Name = "textBox95";
			 this.textBox95.OutputFormat = resources.GetString("textBox95.OutputFormat");
			 this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox95.SummaryGroup = "groupTipoGrupo";
			 this.textBox95.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox95.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox95.Text = null;
			 this.textBox95.Top = 0F;
			 this.textBox95.Width = 0.8619993F;
			 // 
			 // textBox96
			 // 
			 this.textBox96.CanGrow = false;
			 this.textBox96.CanShrink = true;
			 this.textBox96.DataField = "IsrRetenido";
			 this.textBox96.Height = 0.14F;
			 this.textBox96.Left = 7.762001F;
			 this.textBox96.MultiLine = false;
			 this.textBox96.Name = "textBox96";
			 this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			 this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox96.SummaryGroup = "groupTipoGrupo";
			 this.textBox96.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox96.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox96.Text = null;
			 this.textBox96.Top = 0F;
			 this.textBox96.Width = 0.8619993F;
			 // 
			 // textBox97
			 // 
			 this.textBox97.CanGrow = false;
			 this.textBox97.CanShrink = true;
			 this.textBox97.DataField = "Ieps";
			 this.textBox97.Height = 0.14F;
			 this.textBox97.Left = 8.644F;
			 this.textBox97.MultiLine = false;
			 this.textBox97.Name = "textBox97";
			 this.textBox97.OutputFormat = resources.GetString("textBox97.OutputFormat");
			 this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox97.SummaryGroup = "groupTipoGrupo";
			 this.textBox97.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox97.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox97.Text = null;
			 this.textBox97.Top = 0F;
			 this.textBox97.Width = 0.8619993F;
			 // 
			 // textBox98
			 // 
			 this.textBox98.CanGrow = false;
			 this.textBox98.CanShrink = true;
			 this.textBox98.DataField = "IvaRetenido";
			 this.textBox98.Height = 0.14F;
			 this.textBox98.Left = 6.88F;
			 this.textBox98.MultiLine = false;
			 this.textBox98.Name = "textBox98";
			 this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
			 this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox98.SummaryGroup = "groupCuenta";
			 this.textBox98.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox98.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox98.Text = null;
			 this.textBox98.Top = 0F;
			 this.textBox98.Width = 0.8619993F;
			 // 
			 // textBox99
			 // 
			 this.textBox99.CanGrow = false;
			 this.textBox99.CanShrink = true;
			 this.textBox99.DataField = "IsrRetenido";
			 this.textBox99.Height = 0.14F;
			 this.textBox99.Left = 7.762001F;
			 this.textBox99.MultiLine = false;
			 this.textBox99.Name = "textBox99";
			 this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
			 this.textBox99.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox99.SummaryGroup = "groupCuenta";
			 this.textBox99.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox99.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox99.Text = null;
			 this.textBox99.Top = 0F;
			 this.textBox99.Width = 0.8619993F;
			 // 
			 // textBox100
			 // 
			 this.textBox100.CanGrow = false;
			 this.textBox100.CanShrink = true;
			 this.textBox100.DataField = "Ieps";
			 this.textBox100.Height = 0.14F;
			 this.textBox100.Left = 8.644F;
			 this.textBox100.MultiLine = false;
			 this.textBox100.Name = "textBox100";
			 this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			 this.textBox100.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox100.SummaryGroup = "groupCuenta";
			 this.textBox100.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox100.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox100.Text = null;
			 this.textBox100.Top = 0F;
			 this.textBox100.Width = 0.8619993F;
			 // 
			 // textBox101
			 // 
			 this.textBox101.CanGrow = false;
			 this.textBox101.CanShrink = true;
			 this.textBox101.DataField = "IvaRetenido";
			 this.textBox101.Height = 0.14F;
			 this.textBox101.Left = 6.88F;
			 this.textBox101.MultiLine = false;
			 this.textBox101.Name = "textBox101";
			 this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			 this.textBox101.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox101.SummaryGroup = "groupSucursal";
			 this.textBox101.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox101.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox101.Text = null;
			 this.textBox101.Top = 0F;
			 this.textBox101.Width = 0.8619993F;
			 // 
			 // textBox102
			 // 
			 this.textBox102.CanGrow = false;
			 this.textBox102.CanShrink = true;
			 this.textBox102.DataField = "IsrRetenido";
			 this.textBox102.Height = 0.14F;
			 this.textBox102.Left = 7.762001F;
			 this.textBox102.MultiLine = false;
			 this.textBox102.Name = "textBox102";
			 this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			 this.textBox102.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox102.SummaryGroup = "groupSucursal";
			 this.textBox102.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox102.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox102.Text = null;
			 this.textBox102.Top = 0F;
			 this.textBox102.Width = 0.8619993F;
			 // 
			 // textBox103
			 // 
			 this.textBox103.CanGrow = false;
			 this.textBox103.CanShrink = true;
			 this.textBox103.DataField = "Ieps";
			 this.textBox103.Height = 0.14F;
			 this.textBox103.Left = 8.644F;
			 this.textBox103.MultiLine = false;
			 this.textBox103.Name = "textBox103";
			 this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
			 this.textBox103.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox103.SummaryGroup = "groupSucursal";
			 this.textBox103.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox103.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox103.Text = null;
			 this.textBox103.Top = 0F;
			 this.textBox103.Width = 0.8619993F;
			 // 
			 // textBox104
			 // 
			 this.textBox104.CanGrow = false;
			 this.textBox104.CanShrink = true;
			 this.textBox104.DataField = "IvaRetenido";
			 this.textBox104.Height = 0.14F;
			 this.textBox104.Left = 6.88F;
			 this.textBox104.MultiLine = false;
			 this.textBox104.Name = "textBox104";
			 this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			 this.textBox104.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox104.SummaryGroup = "groupEmpresa";
			 this.textBox104.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox104.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox104.Text = null;
			 this.textBox104.Top = 0F;
			 this.textBox104.Width = 0.8619993F;
			 // 
			 // textBox105
			 // 
			 this.textBox105.CanGrow = false;
			 this.textBox105.CanShrink = true;
			 this.textBox105.DataField = "IsrRetenido";
			 this.textBox105.Height = 0.14F;
			 this.textBox105.Left = 7.762001F;
			 this.textBox105.MultiLine = false;
			 this.textBox105.Name = "textBox105";
			 this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			 this.textBox105.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox105.SummaryGroup = "groupEmpresa";
			 this.textBox105.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox105.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox105.Text = null;
			 this.textBox105.Top = 0F;
			 this.textBox105.Width = 0.8619993F;
			 // 
			 // textBox106
			 // 
			 this.textBox106.CanGrow = false;
			 this.textBox106.CanShrink = true;
			 this.textBox106.DataField = "Ieps";
			 this.textBox106.Height = 0.14F;
			 this.textBox106.Left = 8.644F;
			 this.textBox106.MultiLine = false;
			 this.textBox106.Name = "textBox106";
			 this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			 this.textBox106.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				 "-space: nowrap; ddo-char-set: 1";
			 this.textBox106.SummaryGroup = "groupEmpresa";
			 this.textBox106.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			 this.textBox106.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			 this.textBox106.Text = null;
			 this.textBox106.Top = 0F;
			 this.textBox106.Width = 0.8619993F;
			 // 
			 // textBox107
			 // 
			 this.textBox107.DataField = "IvaRetenido";
			 this.textBox107.Height = 0.14F;
			 this.textBox107.Left = 6.88F;
			 this.textBox107.MultiLine = false;
			 this.textBox107.Name = "textBox107";
			 this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
			 this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				 "har-set: 1";
			 this.textBox107.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.textBox107.Text = null;
			 this.textBox107.Top = 0F;
			 this.textBox107.Width = 0.8619993F;
			 // 
			 // textBox108
			 // 
			 this.textBox108.DataField = "IsrRetenido";
			 this.textBox108.Height = 0.14F;
			 this.textBox108.Left = 7.762001F;
			 this.textBox108.MultiLine = false;
			 this.textBox108.Name = "textBox108";
			 this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
			 this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				 "har-set: 1";
			 this.textBox108.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.textBox108.Text = null;
			 this.textBox108.Top = 0F;
			 this.textBox108.Width = 0.8619993F;
			 // 
			 // textBox109
			 // 
			 this.textBox109.DataField = "Ieps";
			 this.textBox109.Height = 0.14F;
			 this.textBox109.Left = 8.644F;
			 this.textBox109.MultiLine = false;
			 this.textBox109.Name = "textBox109";
			 this.textBox109.OutputFormat = resources.GetString("textBox109.OutputFormat");
			 this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				 "har-set: 1";
			 this.textBox109.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			 this.textBox109.Text = null;
			 this.textBox109.Top = 0F;
			 this.textBox109.Width = 0.8619993F;
			 // 
			 // rptSaldos_IVA_Impuestos
			 // 
			 this.MasterReport = false;
			 this.PageSettings.PaperHeight = 11F;
			 this.PageSettings.PaperWidth = 8.5F;
			 this.PrintWidth = 11.1F;
			 this.Sections.Add(this.reportHeader1);
			 this.Sections.Add(this.groupHeader1);
			 this.Sections.Add(this.groupEmpresa);
			 this.Sections.Add(this.groupSucursal);
			 this.Sections.Add(this.groupCuenta);
			 this.Sections.Add(this.groupTipoGrupo);
			 this.Sections.Add(this.groupGrupo);
			 this.Sections.Add(this.groupVendedor);
			 this.Sections.Add(this.groupCliente);
			 this.Sections.Add(this.detail);
			 this.Sections.Add(this.groupFooterCliente);
			 this.Sections.Add(this.groupFooterVendedor);
			 this.Sections.Add(this.groupFooterGrupo);
			 this.Sections.Add(this.groupFooterTipoGrupo);
			 this.Sections.Add(this.groupFooterCuenta);
			 this.Sections.Add(this.groupFooterSucursal);
			 this.Sections.Add(this.groupFooterEmpresa);
			 this.Sections.Add(this.groupFooter1);
			 this.Sections.Add(this.reportFooter1);
			 this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
						 "e: 10pt; color: Black", "Normal"));
			 this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			 this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			 this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			 this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
			 this.DataInitialize += new System.EventHandler(this.rptSaldos_DataInitialize);
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_0)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_3)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_4)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_5)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_6)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_7)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_8)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_9)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_10)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_11)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_11)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_12)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_13)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencer)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencido)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencer)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencer)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSucursalGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtCuentaGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtGrupoGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtImporteVencerGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtImporteVencidoGroup)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtSaldoTotal)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtClienteSuspendido)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox952)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblConcepto)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencer)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
#pragma warning restore 1591
