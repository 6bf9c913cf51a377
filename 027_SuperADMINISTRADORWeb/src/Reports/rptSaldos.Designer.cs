namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptSaldos
    {

        #region ActiveReport Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos));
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
            this.txt_dias_trans_vencido = new DataDynamics.ActiveReports.TextBox();
            this.txt_dias_trans_vencer = new DataDynamics.ActiveReports.TextBox();
            this.txtDiasVencerUp = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveClienteDetalle = new DataDynamics.ActiveReports.TextBox();
            this.PorVencerDown = new DataDynamics.ActiveReports.TextBox();
            this.PorVencerDown2 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerGeneral = new DataDynamics.ActiveReports.TextBox();
            this.subRptResumenVencimientos = new DataDynamics.ActiveReports.SubReport();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox102 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.txtDocumentosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox121 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox101 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox100 = new DataDynamics.ActiveReports.TextBox();
            this.groupGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoGrupo = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerGrupo = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.txtVendedorVencido = new DataDynamics.ActiveReports.TextBox();
            this.txtVendedorVencer = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox97 = new DataDynamics.ActiveReports.TextBox();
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
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.textBox152 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSaldoCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteUnaColumna = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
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
            this.lblDiasVencido = new DataDynamics.ActiveReports.TextBox();
            this.lblDiasVencer = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaSaldo = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.lblEtiquetaCliente = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupTipoGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.groupMonedas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox85 = new DataDynamics.ActiveReports.TextBox();
            this.textBox86 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterMonedas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox87 = new DataDynamics.ActiveReports.TextBox();
            this.textBox88 = new DataDynamics.ActiveReports.TextBox();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.textBox90 = new DataDynamics.ActiveReports.TextBox();
            this.textBox91 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.textBox94 = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.groupConsignado = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.textBox106 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterConsignado = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox107 = new DataDynamics.ActiveReports.TextBox();
            this.textBox108 = new DataDynamics.ActiveReports.TextBox();
            this.textBox109 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoConsignado = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerConsignado = new DataDynamics.ActiveReports.TextBox();
            this.textBox112 = new DataDynamics.ActiveReports.TextBox();
            this.textBox113 = new DataDynamics.ActiveReports.TextBox();
            this.textBox114 = new DataDynamics.ActiveReports.TextBox();
            this.textBox115 = new DataDynamics.ActiveReports.TextBox();
            this.textBox116 = new DataDynamics.ActiveReports.TextBox();
            this.textBox117 = new DataDynamics.ActiveReports.TextBox();
            this.textBox124 = new DataDynamics.ActiveReports.TextBox();
            this.textBox125 = new DataDynamics.ActiveReports.TextBox();
            this.textBox126 = new DataDynamics.ActiveReports.TextBox();
            this.textBox127 = new DataDynamics.ActiveReports.TextBox();
            this.textBox156 = new DataDynamics.ActiveReports.TextBox();
            this.groupZona = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox128 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterZona = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox130 = new DataDynamics.ActiveReports.TextBox();
            this.textBox131 = new DataDynamics.ActiveReports.TextBox();
            this.textBox132 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoZona = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerZona = new DataDynamics.ActiveReports.TextBox();
            this.textBox135 = new DataDynamics.ActiveReports.TextBox();
            this.textBox136 = new DataDynamics.ActiveReports.TextBox();
            this.textBox137 = new DataDynamics.ActiveReports.TextBox();
            this.textBox138 = new DataDynamics.ActiveReports.TextBox();
            this.textBox139 = new DataDynamics.ActiveReports.TextBox();
            this.textBox140 = new DataDynamics.ActiveReports.TextBox();
            this.textBox141 = new DataDynamics.ActiveReports.TextBox();
            this.textBox142 = new DataDynamics.ActiveReports.TextBox();
            this.textBox143 = new DataDynamics.ActiveReports.TextBox();
            this.textBox144 = new DataDynamics.ActiveReports.TextBox();
            this.textBox155 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentadeVentas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox110 = new DataDynamics.ActiveReports.TextBox();
            this.textBox111 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentadeVenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox133 = new DataDynamics.ActiveReports.TextBox();
            this.textBox134 = new DataDynamics.ActiveReports.TextBox();
            this.textBox145 = new DataDynamics.ActiveReports.TextBox();
            this.textBox146 = new DataDynamics.ActiveReports.TextBox();
            this.textBox147 = new DataDynamics.ActiveReports.TextBox();
            this.textBox148 = new DataDynamics.ActiveReports.TextBox();
            this.textBox149 = new DataDynamics.ActiveReports.TextBox();
            this.textBox150 = new DataDynamics.ActiveReports.TextBox();
            this.textBox151 = new DataDynamics.ActiveReports.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasVencerUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveClienteDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PorVencerDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PorVencerDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEtiquetaCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoConsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerConsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox144)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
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
            this.txt_dias_trans_vencido,
            this.txt_dias_trans_vencer,
            this.txtDiasVencerUp,
            this.txtDetalleNombreCliente,
            this.txtClaveClienteDetalle,
            this.PorVencerDown,
            this.PorVencerDown2});
            this.detail.Height = 0.292F;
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
            this.ctrl_vencido_1.Left = 0.30F;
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
            this.ctrl_vencido_2.Left = 0.560F;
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
            this.ctrl_vencido_4.DataField = "= EsPPD ? \"PPD\" : \"PUE\"";
            this.ctrl_vencido_4.Height = 0.14F;
            this.ctrl_vencido_4.Left = 1.15F;
            this.ctrl_vencido_4.MultiLine = false;
            this.ctrl_vencido_4.Name = "ctrl_vencido_4";
            this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
            this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_4.Text = null;
            this.ctrl_vencido_4.Top = 0F;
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
            this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_9.Text = null;
            this.ctrl_vencido_9.Top = 0F;
            this.ctrl_vencido_9.Width = 0.5950003F;
            // 
            // ctrl_vencido_10
            // 
            this.ctrl_vencido_10.DataField = "ImporteVencido";
            this.ctrl_vencido_10.Height = 0.14F;
            this.ctrl_vencido_10.Left = 5.116F;
            this.ctrl_vencido_10.MultiLine = false;
            this.ctrl_vencido_10.Name = "ctrl_vencido_10";
            this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
            this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_10.Text = null;
            this.ctrl_vencido_10.Top = 0F;
            this.ctrl_vencido_10.Width = 0.8619998F;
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
            this.ctrl_vencer_0.Top = 0.144F;
            this.ctrl_vencer_0.Width = 0.28F;
            // 
            // ctrl_vencer_1
            // 
            this.ctrl_vencer_1.DataField = "SucursalClave";
            this.ctrl_vencer_1.Height = 0.14F;
            this.ctrl_vencer_1.Left = 0.30F;
            this.ctrl_vencer_1.MultiLine = false;
            this.ctrl_vencer_1.Name = "ctrl_vencer_1";
            this.ctrl_vencer_1.OutputFormat = resources.GetString("ctrl_vencer_1.OutputFormat");
            this.ctrl_vencer_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencer_1.Text = null;
            this.ctrl_vencer_1.Top = 0.144F;
            this.ctrl_vencer_1.Width = 0.24F;
            // 
            // ctrl_vencer_2
            // 
            this.ctrl_vencer_2.DataField = "CuentaClave";
            this.ctrl_vencer_2.Height = 0.14F;
            this.ctrl_vencer_2.Left = 0.560F;
            this.ctrl_vencer_2.MultiLine = false;
            this.ctrl_vencer_2.Name = "ctrl_vencer_2";
            this.ctrl_vencer_2.OutputFormat = resources.GetString("ctrl_vencer_2.OutputFormat");
            this.ctrl_vencer_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencer_2.Text = null;
            this.ctrl_vencer_2.Top = 0.144F;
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
            this.ctrl_vencer_3.Top = 0.144F;
            this.ctrl_vencer_3.Width = 0.18F;
            // 
            // ctrl_vencer_4
            // 
            this.ctrl_vencer_4.DataField = "= EsPPD ? \"PPD\" : \"PUE\"";
            this.ctrl_vencer_4.Height = 0.14F;
            this.ctrl_vencer_4.Left = 1.15F;
            this.ctrl_vencer_4.MultiLine = false;
            this.ctrl_vencer_4.Name = "ctrl_vencer_4";
            this.ctrl_vencer_4.OutputFormat = resources.GetString("ctrl_vencer_4.OutputFormat");
            this.ctrl_vencer_4.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencer_4.Text = null;
            this.ctrl_vencer_4.Top = 0.144F;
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
            this.ctrl_vencer_5.Top = 0.144F;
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
            this.ctrl_vencer_6.Top = 0.144F;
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
            this.ctrl_vencer_7.Top = 0.144F;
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
            this.ctrl_vencer_8.Top = 0.144F;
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
            this.ctrl_vencer_9.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencer_9.Text = null;
            this.ctrl_vencer_9.Top = 0.144F;
            this.ctrl_vencer_9.Width = 0.595F;
            // 
            // ctrl_vencer_10
            // 
            this.ctrl_vencer_10.DataField = "ImporteVencer";
            this.ctrl_vencer_10.Height = 0.14F;
            this.ctrl_vencer_10.Left = 6.383F;
            this.ctrl_vencer_10.Name = "ctrl_vencer_10";
            this.ctrl_vencer_10.OutputFormat = resources.GetString("ctrl_vencer_10.OutputFormat");
            this.ctrl_vencer_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencer_10.Text = null;
            this.ctrl_vencer_10.Top = 0.144F;
            this.ctrl_vencer_10.Width = 0.8400006F;
            // 
            // ctrl_vencer_11
            // 
            this.ctrl_vencer_11.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagoVencer";
            this.ctrl_vencer_11.Height = 0.14F;
            this.ctrl_vencer_11.Left = 7.268F;
            this.ctrl_vencer_11.MultiLine = false;
            this.ctrl_vencer_11.Name = "ctrl_vencer_11";
            this.ctrl_vencer_11.OutputFormat = resources.GetString("ctrl_vencer_11.OutputFormat");
            this.ctrl_vencer_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencer_11.Text = null;
            this.ctrl_vencer_11.Top = 0.144F;
            this.ctrl_vencer_11.Width = 0.2870001F;
            // 
            // ctrl_vencido_11
            // 
            this.ctrl_vencido_11.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagosVencido";
            this.ctrl_vencido_11.Height = 0.14F;
            this.ctrl_vencido_11.Left = 6.018001F;
            this.ctrl_vencido_11.MultiLine = false;
            this.ctrl_vencido_11.Name = "ctrl_vencido_11";
            this.ctrl_vencido_11.OutputFormat = resources.GetString("ctrl_vencido_11.OutputFormat");
            this.ctrl_vencido_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_11.Text = null;
            this.ctrl_vencido_11.Top = 0F;
            this.ctrl_vencido_11.Width = 0.3469996F;
            // 
            // ctrl_vencido_12
            // 
            this.ctrl_vencido_12.DataField = "SaldoComprobanteVencidoRender";
            this.ctrl_vencido_12.Height = 0.14F;
            this.ctrl_vencido_12.Left = 7.579F;
            this.ctrl_vencido_12.MultiLine = false;
            this.ctrl_vencido_12.Name = "ctrl_vencido_12";
            this.ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");
            this.ctrl_vencido_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion
    }
}
