namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptVerificadorMovimientosComisionistas
    {
        #region ActiveReport Designer generated code




        private void InitializeComponent()
        {
           
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorMovimientosComisionistas));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.txtPolizaNumero = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoDetalle = new DataDynamics.ActiveReports.TextBox();
			this.txtDocuAfectaDetalle = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.txtPolizaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtPolizaClaveNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoSerieDetalle = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoNumeroDetalle = new DataDynamics.ActiveReports.TextBox();
			this.txtDocuSerieDetalle = new DataDynamics.ActiveReports.TextBox();
			this.txtDocuAfectaNumeroDetalle = new DataDynamics.ActiveReports.TextBox();
			this.textBox117 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox86 = new DataDynamics.ActiveReports.TextBox();
			this.textBox88 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox85 = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.textBox91 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalR = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalC = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox73 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.textBox92 = new DataDynamics.ActiveReports.TextBox();
			this.textBox94 = new DataDynamics.ActiveReports.TextBox();
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
			this.textBox82 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.textBox97 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.textBox60 = new DataDynamics.ActiveReports.TextBox();
			this.textBox61 = new DataDynamics.ActiveReports.TextBox();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.textBox63 = new DataDynamics.ActiveReports.TextBox();
			this.textBox64 = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.textBox66 = new DataDynamics.ActiveReports.TextBox();
			this.textBox67 = new DataDynamics.ActiveReports.TextBox();
			this.textBox68 = new DataDynamics.ActiveReports.TextBox();
			this.textBox115 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox116 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.textBox124 = new DataDynamics.ActiveReports.TextBox();
			this.textBox132 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupComisionista = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderComisionista = new DataDynamics.ActiveReports.TextBox();
			this.txtComisionista = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterComisionista = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalComisionista = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalComisionistaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox69 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalComisionistaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalComisionistaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.textBox100 = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteR = new DataDynamics.ActiveReports.TextBox();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteC = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox80 = new DataDynamics.ActiveReports.TextBox();
			this.textBox101 = new DataDynamics.ActiveReports.TextBox();
			this.textBox103 = new DataDynamics.ActiveReports.TextBox();
			this.groupDocumentoAfecta = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderDocumentoAfecta = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumentoAfecta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox78 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAfecta = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAfectaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox81 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAfectaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAfectaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox79 = new DataDynamics.ActiveReports.TextBox();
			this.textBox104 = new DataDynamics.ActiveReports.TextBox();
			this.textBox106 = new DataDynamics.ActiveReports.TextBox();
			this.groupConcepto = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterConcepto = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoR = new DataDynamics.ActiveReports.TextBox();
			this.textBox87 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoC = new DataDynamics.ActiveReports.TextBox();
			this.textBox77 = new DataDynamics.ActiveReports.TextBox();
			this.textBox107 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.groupDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderDocumento = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox90 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoR = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoC = new DataDynamics.ActiveReports.TextBox();
			this.textBox76 = new DataDynamics.ActiveReports.TextBox();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox110 = new DataDynamics.ActiveReports.TextBox();
			this.groupFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderFecha = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox99 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox111 = new DataDynamics.ActiveReports.TextBox();
			this.textBox112 = new DataDynamics.ActiveReports.TextBox();
			this.groupPoliza = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderPolizaClaveNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderPolizaNumero = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderPolizaNombre = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterPoliza = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox102 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPoliza = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaR = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaST = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaC = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox113 = new DataDynamics.ActiveReports.TextBox();
			this.textBox114 = new DataDynamics.ActiveReports.TextBox();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.textBox125 = new DataDynamics.ActiveReports.TextBox();
			this.textBox126 = new DataDynamics.ActiveReports.TextBox();
			this.textBox127 = new DataDynamics.ActiveReports.TextBox();
			this.textBox128 = new DataDynamics.ActiveReports.TextBox();
			this.textBox129 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaNumero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuAfectaDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaClaveNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSerieDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoNumeroDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuSerieDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuAfectaNumeroDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderComisionista)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComisionista)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionista)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderDocumentoAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaClaveNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaNumero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.txtPolizaNumero,
            this.textBox24,
            this.textBox25,
            this.txtDocumentoDetalle,
            this.txtDocuAfectaDetalle,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox36,
            this.textBox37,
            this.textBox46,
            this.txtPolizaNombre,
            this.txtPolizaClaveNombre,
            this.txtDocumentoSerieDetalle,
            this.txtDocumentoNumeroDetalle,
            this.txtDocuSerieDetalle,
            this.txtDocuAfectaNumeroDetalle,
            this.textBox117,
            this.textBox123,
            this.textBox125,
            this.textBox126,
            this.textBox127,
            this.textBox128});
			this.detail.Height = 0.2080834F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox42
			// 
			this.textBox42.Height = 0.098F;
			this.textBox42.Left = 0F;
			this.textBox42.MultiLine = false;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; " +
    "ddo-char-set: 1";
			this.textBox42.Text = null;
			this.textBox42.Top = 0.098F;
			this.textBox42.Width = 0.198F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = "SucursalClave";
			this.textBox19.Height = 0.098F;
			this.textBox19.Left = 0.218F;
			this.textBox19.MultiLine = false;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.2F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "CuentaClave";
			this.textBox20.Height = 0.098F;
			this.textBox20.Left = 0.44F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.302F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "ClienteClave";
			this.textBox21.Height = 0.098F;
			this.textBox21.Left = 0.77F;
			this.textBox21.MultiLine = false;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.3900001F;
			// 
			// textBox22
			// 
			this.textBox22.CanGrow = false;
			this.textBox22.DataField = "ClienteNombre";
			this.textBox22.Height = 0.098F;
			this.textBox22.Left = 1.19F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 1F;
			// 
			// txtPolizaNumero
			// 
			this.txtPolizaNumero.DataField = "Poliza";
			this.txtPolizaNumero.Height = 0.098F;
			this.txtPolizaNumero.Left = 2.19F;
			this.txtPolizaNumero.MultiLine = false;
			this.txtPolizaNumero.Name = "txtPolizaNumero";
			this.txtPolizaNumero.OutputFormat = resources.GetString("txtPolizaNumero.OutputFormat");
			this.txtPolizaNumero.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.txtPolizaNumero.Text = null;
			this.txtPolizaNumero.Top = 0.281F;
			this.txtPolizaNumero.Width = 0.3900002F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "Fecha";
			this.textBox24.Height = 0.098F;
			this.textBox24.Left = 2.62F;
			this.textBox24.MultiLine = false;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.5F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "Con";
			this.textBox25.Height = 0.098F;
			this.textBox25.Left = 3.15F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.2F;
			// 
			// txtDocumentoDetalle
			// 
			this.txtDocumentoDetalle.DataField = "Documento";
			this.txtDocumentoDetalle.Height = 0.098F;
			this.txtDocumentoDetalle.Left = 3.36F;
			this.txtDocumentoDetalle.MultiLine = false;
			this.txtDocumentoDetalle.Name = "txtDocumentoDetalle";
			this.txtDocumentoDetalle.OutputFormat = resources.GetString("txtDocumentoDetalle.OutputFormat");
			this.txtDocumentoDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.txtDocumentoDetalle.Text = null;
			this.txtDocumentoDetalle.Top = 0F;
			this.txtDocumentoDetalle.Width = 0.6000002F;
			// 
			// txtDocuAfectaDetalle
			// 
			this.txtDocuAfectaDetalle.DataField = "DocumentoAfecta";
			this.txtDocuAfectaDetalle.Height = 0.098F;
			this.txtDocuAfectaDetalle.Left = 3.99F;
			this.txtDocuAfectaDetalle.MultiLine = false;
			this.txtDocuAfectaDetalle.Name = "txtDocuAfectaDetalle";
			this.txtDocuAfectaDetalle.OutputFormat = resources.GetString("txtDocuAfectaDetalle.OutputFormat");
			this.txtDocuAfectaDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.txtDocuAfectaDetalle.Text = null;
			this.txtDocuAfectaDetalle.Top = 0F;
			this.txtDocuAfectaDetalle.Width = 0.5999997F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "ComisionistaClave";
			this.textBox31.Height = 0.098F;
			this.textBox31.Left = 4.62F;
			this.textBox31.MultiLine = false;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.7000002F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "ComisionistaNombre";
			this.textBox32.Height = 0.098F;
			this.textBox32.Left = 5.34F;
			this.textBox32.MultiLine = false;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox32.Text = null;
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.027F;
			// 
			// textBox33
			// 
			this.textBox33.DataField = "LineaNombre";
			this.textBox33.Height = 0.098F;
			this.textBox33.Left = 6.4F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 1.01F;
			// 
			// textBox34
			// 
			this.textBox34.DataField = "= TipoComision == 1? \"Ventas\" : \"Trabajos\"";
			this.textBox34.Height = 0.098F;
			this.textBox34.Left = 7.44F;
			this.textBox34.MultiLine = false;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox34.Text = null;
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.58F;
			// 
			// textBox36
			// 
			this.textBox36.DataField = "ImporteComision";
			this.textBox36.Height = 0.098F;
			this.textBox36.Left = 6.4F;
			this.textBox36.MultiLine = false;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.textBox36.Text = null;
			this.textBox36.Top = 0.098F;
			this.textBox36.Width = 1.01F;
			// 
			// textBox37
			// 
			this.textBox37.DataField = "PorcComision";
			this.textBox37.Height = 0.098F;
			this.textBox37.Left = 7.44F;
			this.textBox37.MultiLine = false;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.textBox37.Text = null;
			this.textBox37.Top = 0.098F;
			this.textBox37.Width = 0.58F;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "EmpresaClave";
			this.textBox46.Height = 0.098F;
			this.textBox46.Left = 0F;
			this.textBox46.MultiLine = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			this.textBox46.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.198F;
			// 
			// txtPolizaNombre
			// 
			this.txtPolizaNombre.DataField = "TipoPoliza";
			this.txtPolizaNombre.Height = 0.098F;
			this.txtPolizaNombre.Left = 2.58F;
			this.txtPolizaNombre.MultiLine = false;
			this.txtPolizaNombre.Name = "txtPolizaNombre";
			this.txtPolizaNombre.OutputFormat = resources.GetString("txtPolizaNombre.OutputFormat");
			this.txtPolizaNombre.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.txtPolizaNombre.Text = null;
			this.txtPolizaNombre.Top = 0.281F;
			this.txtPolizaNombre.Width = 0.4579999F;
			// 
			// txtPolizaClaveNombre
			// 
			this.txtPolizaClaveNombre.Height = 0.098F;
			this.txtPolizaClaveNombre.Left = 2.21F;
			this.txtPolizaClaveNombre.MultiLine = false;
			this.txtPolizaClaveNombre.Name = "txtPolizaClaveNombre";
			this.txtPolizaClaveNombre.OutputFormat = resources.GetString("txtPolizaClaveNombre.OutputFormat");
			this.txtPolizaClaveNombre.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.txtPolizaClaveNombre.Text = null;
			this.txtPolizaClaveNombre.Top = 0F;
			this.txtPolizaClaveNombre.Width = 0.4F;
			// 
			// txtDocumentoSerieDetalle
			// 
			this.txtDocumentoSerieDetalle.DataField = "DocuSerie";
			this.txtDocumentoSerieDetalle.Height = 0.098F;
			this.txtDocumentoSerieDetalle.Left = 3.3F;
			this.txtDocumentoSerieDetalle.MultiLine = false;
			this.txtDocumentoSerieDetalle.Name = "txtDocumentoSerieDetalle";
			this.txtDocumentoSerieDetalle.OutputFormat = resources.GetString("txtDocumentoSerieDetalle.OutputFormat");
			this.txtDocumentoSerieDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: center" +
    "; ddo-char-set: 1";
			this.txtDocumentoSerieDetalle.Text = null;
			this.txtDocumentoSerieDetalle.Top = 0.281F;
			this.txtDocumentoSerieDetalle.Width = 0.6000002F;
			// 
			// txtDocumentoNumeroDetalle
			// 
			this.txtDocumentoNumeroDetalle.DataField = "Documento";
			this.txtDocumentoNumeroDetalle.Height = 0.098F;
			this.txtDocumentoNumeroDetalle.Left = 3.3F;
			this.txtDocumentoNumeroDetalle.MultiLine = false;
			this.txtDocumentoNumeroDetalle.Name = "txtDocumentoNumeroDetalle";
			this.txtDocumentoNumeroDetalle.OutputFormat = resources.GetString("txtDocumentoNumeroDetalle.OutputFormat");
			this.txtDocumentoNumeroDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: center" +
    "; ddo-char-set: 1";
			this.txtDocumentoNumeroDetalle.Text = null;
			this.txtDocumentoNumeroDetalle.Top = 0.379F;
			this.txtDocumentoNumeroDetalle.Width = 0.6000002F;
			// 
			// txtDocuSerieDetalle
			// 
			this.txtDocuSerieDetalle.DataField = "DocuAfecSerie";
			this.txtDocuSerieDetalle.Height = 0.098F;
			this.txtDocuSerieDetalle.Left = 3.9F;
			this.txtDocuSerieDetalle.MultiLine = false;
			this.txtDocuSerieDetalle.Name = "txtDocuSerieDetalle";
			this.txtDocuSerieDetalle.OutputFormat = resources.GetString("txtDocuSerieDetalle.OutputFormat");
			this.txtDocuSerieDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: center" +
    "; ddo-char-set: 1";
			this.txtDocuSerieDetalle.Text = null;
			this.txtDocuSerieDetalle.Top = 0.281F;
			this.txtDocuSerieDetalle.Width = 0.5999997F;
			// 
			// txtDocuAfectaNumeroDetalle
			// 
			this.txtDocuAfectaNumeroDetalle.DataField = "DocumentoAfecta";
			this.txtDocuAfectaNumeroDetalle.Height = 0.098F;
			this.txtDocuAfectaNumeroDetalle.Left = 3.9F;
			this.txtDocuAfectaNumeroDetalle.MultiLine = false;
			this.txtDocuAfectaNumeroDetalle.Name = "txtDocuAfectaNumeroDetalle";
			this.txtDocuAfectaNumeroDetalle.OutputFormat = resources.GetString("txtDocuAfectaNumeroDetalle.OutputFormat");
			this.txtDocuAfectaNumeroDetalle.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: center" +
    "; ddo-char-set: 1";
			this.txtDocuAfectaNumeroDetalle.Text = null;
			this.txtDocuAfectaNumeroDetalle.Top = 0.379F;
			this.txtDocuAfectaNumeroDetalle.Width = 0.5999997F;
			// 
			// textBox117
			// 
			this.textBox117.DataField = "ImporteVenta";
			this.textBox117.Height = 0.098F;
			this.textBox117.Left = 5.34F;
			this.textBox117.MultiLine = false;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right;" +
    " ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0.098F;
			this.textBox117.Width = 1.027F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox45,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox47,
            this.textBox86,
            this.textBox88});
			this.reportFooter1.Height = 0.098F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.098F;
			this.textBox45.Left = 1.1F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
    "do-char-set: 1";
			this.textBox45.Text = "Total de Registros:";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 2.79F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "ComisionistaClave";
			this.textBox52.Height = 0.098F;
			this.textBox52.Left = 3.9F;
			this.textBox52.Name = "textBox52";
			this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			this.textBox52.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
    "do-char-set: 1";
			this.textBox52.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 0.5999999F;
			// 
			// textBox53
			// 
			this.textBox53.DataField = "ImporteVenta";
			this.textBox53.Height = 0.098F;
			this.textBox53.Left = 5.2F;
			this.textBox53.MultiLine = false;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
    "do-char-set: 1";
			this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 1.1F;
			// 
			// textBox54
			// 
			this.textBox54.DataField = "ImporteComision";
			this.textBox54.Height = 0.098F;
			this.textBox54.Left = 6.3F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
    "do-char-set: 1";
			this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 1.1F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.Height = 0.098F;
			this.textBox47.Left = 0F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
    "o-char-set: 1";
			this.textBox47.Text = "          ";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 1.1F;
			// 
			// textBox86
			// 
			this.textBox86.CanShrink = true;
			this.textBox86.Height = 0.098F;
			this.textBox86.Left = 4.5F;
			this.textBox86.Name = "textBox86";
			this.textBox86.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
    "o-char-set: 1";
			this.textBox86.Text = "          ";
			this.textBox86.Top = 0F;
			this.textBox86.Width = 0.7000004F;
			// 
			// textBox88
			// 
			this.textBox88.CanShrink = true;
			this.textBox88.Height = 0.098F;
			this.textBox88.Left = 7.41F;
			this.textBox88.Name = "textBox88";
			this.textBox88.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
    "o-char-set: 1";
			this.textBox88.Text = "          ";
			this.textBox88.Top = 0F;
			this.textBox88.Width = 0.5840005F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.txtHeaderEmpresa,
            this.txtEmpresa});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.08333325F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			// 
			// textBox28
			// 
			this.textBox28.Height = 0.098F;
			this.textBox28.Left = 0F;
			this.textBox28.MultiLine = false;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
			this.textBox28.Text = "Empresa:";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.698F;
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.098F;
			this.txtHeaderEmpresa.Left = 0.7F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.4F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.098F;
			this.txtEmpresa.Left = 1.1F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 6.894001F;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
		#endregion

    }
}
