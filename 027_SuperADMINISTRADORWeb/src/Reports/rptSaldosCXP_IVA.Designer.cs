namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptSaldosCXP_IVA : DataDynamics.ActiveReports.ActiveReport
	{

		#region ActiveReport Designer generated code


		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosCXP_IVA));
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
			this.ctrl_vencido_13 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_13 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_12 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoGeneral = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerGeneral = new DataDynamics.ActiveReports.TextBox();
			this.subRptResumenVencimientos = new DataDynamics.ActiveReports.SubReport();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerCuenta = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.groupGrupo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterGrupo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoGrupo = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerGrupo = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorVencido = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorVencer = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.txt1 = new DataDynamics.ActiveReports.TextBox();
			this.txt2 = new DataDynamics.ActiveReports.TextBox();
			this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
			this.txtTelefonos = new DataDynamics.ActiveReports.TextBox();
			this.txt4 = new DataDynamics.ActiveReports.TextBox();
			this.txt5 = new DataDynamics.ActiveReports.TextBox();
			this.txt3 = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupo = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtVencidoCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtVencerCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.textBox63 = new DataDynamics.ActiveReports.TextBox();
			this.textBox64 = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.textBox66 = new DataDynamics.ActiveReports.TextBox();
			this.textBox67 = new DataDynamics.ActiveReports.TextBox();
			this.textBox68 = new DataDynamics.ActiveReports.TextBox();
			this.textBox69 = new DataDynamics.ActiveReports.TextBox();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.lblNombreCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.txtEtiquetaSaldo = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.textBox60 = new DataDynamics.ActiveReports.TextBox();
			this.textBox61 = new DataDynamics.ActiveReports.TextBox();
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.textBox73 = new DataDynamics.ActiveReports.TextBox();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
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
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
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
            this.ctrl_vencido_13,
            this.ctrl_vencer_13,
            this.ctrl_vencido_12,
            this.ctrl_vencer_12,
            this.textBox7,
            this.textBox8,
            this.textBox21,
            this.textBox14,
            this.textBox38,
            this.textBox58});
			this.detail.Height = 0.29F;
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
			this.ctrl_vencido_0.Text = "123";
			this.ctrl_vencido_0.Top = 0F;
			this.ctrl_vencido_0.Width = 0.26F;
			// 
			// ctrl_vencido_1
			// 
			this.ctrl_vencido_1.DataField = "SucursalClave";
			this.ctrl_vencido_1.Height = 0.14F;
			this.ctrl_vencido_1.Left = 0.28F;
			this.ctrl_vencido_1.MultiLine = false;
			this.ctrl_vencido_1.Name = "ctrl_vencido_1";
			this.ctrl_vencido_1.OutputFormat = resources.GetString("ctrl_vencido_1.OutputFormat");
			this.ctrl_vencido_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_1.Text = null;
			this.ctrl_vencido_1.Top = 0F;
			this.ctrl_vencido_1.Width = 0.22F;
			// 
			// ctrl_vencido_2
			// 
			this.ctrl_vencido_2.DataField = "CuentaClave";
			this.ctrl_vencido_2.Height = 0.14F;
			this.ctrl_vencido_2.Left = 0.52F;
			this.ctrl_vencido_2.MultiLine = false;
			this.ctrl_vencido_2.Name = "ctrl_vencido_2";
			this.ctrl_vencido_2.OutputFormat = resources.GetString("ctrl_vencido_2.OutputFormat");
			this.ctrl_vencido_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_2.Text = "1234";
			this.ctrl_vencido_2.Top = 0F;
			this.ctrl_vencido_2.Width = 0.2749999F;
			// 
			// ctrl_vencido_3
			// 
			this.ctrl_vencido_3.DataField = "GrupoClave";
			this.ctrl_vencido_3.Height = 0.14F;
			this.ctrl_vencido_3.Left = 0.8100001F;
			this.ctrl_vencido_3.MultiLine = false;
			this.ctrl_vencido_3.Name = "ctrl_vencido_3";
			this.ctrl_vencido_3.OutputFormat = resources.GetString("ctrl_vencido_3.OutputFormat");
			this.ctrl_vencido_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_3.Text = "12";
			this.ctrl_vencido_3.Top = 0F;
			this.ctrl_vencido_3.Width = 0.24F;
			// 
			// ctrl_vencido_4
			// 
			this.ctrl_vencido_4.DataField = "ClienteClave";
			this.ctrl_vencido_4.Height = 0.14F;
			this.ctrl_vencido_4.Left = 2.376F;
			this.ctrl_vencido_4.MultiLine = false;
			this.ctrl_vencido_4.Name = "ctrl_vencido_4";
			this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
			this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_4.Text = "1234567";
			this.ctrl_vencido_4.Top = 0F;
			this.ctrl_vencido_4.Width = 0.4070001F;
			// 
			// ctrl_vencido_5
			// 
			this.ctrl_vencido_5.DataField = "NumeroPoliza";
			this.ctrl_vencido_5.Height = 0.14F;
			this.ctrl_vencido_5.Left = 2.803F;
			this.ctrl_vencido_5.MultiLine = false;
			this.ctrl_vencido_5.Name = "ctrl_vencido_5";
			this.ctrl_vencido_5.OutputFormat = resources.GetString("ctrl_vencido_5.OutputFormat");
			this.ctrl_vencido_5.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_5.Text = null;
			this.ctrl_vencido_5.Top = 0F;
			this.ctrl_vencido_5.Width = 0.4800003F;
			// 
			// ctrl_vencido_6
			// 
			this.ctrl_vencido_6.DataField = "Fecha";
			this.ctrl_vencido_6.Height = 0.14F;
			this.ctrl_vencido_6.Left = 3.302F;
			this.ctrl_vencido_6.MultiLine = false;
			this.ctrl_vencido_6.Name = "ctrl_vencido_6";
			this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
			this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencido_6.Text = "210812";
			this.ctrl_vencido_6.Top = 1.490116E-08F;
			this.ctrl_vencido_6.Width = 0.415F;
			// 
			// ctrl_vencido_7
			// 
			this.ctrl_vencido_7.DataField = "= FormaPago = \"\" ? ConceptoNombre : FormaPago";
			this.ctrl_vencido_7.Height = 0.14F;
			this.ctrl_vencido_7.Left = 1.446F;
			this.ctrl_vencido_7.MultiLine = false;
			this.ctrl_vencido_7.Name = "ctrl_vencido_7";
			this.ctrl_vencido_7.OutputFormat = resources.GetString("ctrl_vencido_7.OutputFormat");
			this.ctrl_vencido_7.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencido_7.Text = null;
			this.ctrl_vencido_7.Top = 0F;
			this.ctrl_vencido_7.Width = 0.9300003F;
			// 
			// ctrl_vencido_8
			// 
			this.ctrl_vencido_8.DataField = "Documento";
			this.ctrl_vencido_8.Height = 0.14F;
			this.ctrl_vencido_8.Left = 4.285F;
			this.ctrl_vencido_8.MultiLine = false;
			this.ctrl_vencido_8.Name = "ctrl_vencido_8";
			this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_8.Text = null;
			this.ctrl_vencido_8.Top = 0F;
			this.ctrl_vencido_8.Width = 0.612F;
			// 
			// ctrl_vencido_9
			// 
			this.ctrl_vencido_9.DataField = "FechaVencimientoVencido";
			this.ctrl_vencido_9.Height = 0.14F;
			this.ctrl_vencido_9.Left = 4.907001F;
			this.ctrl_vencido_9.Name = "ctrl_vencido_9";
			this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
			this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
			this.ctrl_vencido_9.Text = "122112";
			this.ctrl_vencido_9.Top = 0F;
			this.ctrl_vencido_9.Width = 0.405F;
			// 
			// ctrl_vencido_10
			// 
			this.ctrl_vencido_10.DataField = "ImporteVencido";
			this.ctrl_vencido_10.Height = 0.14F;
			this.ctrl_vencido_10.Left = 7.192F;
			this.ctrl_vencido_10.MultiLine = false;
			this.ctrl_vencido_10.Name = "ctrl_vencido_10";
			this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
			this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencido_10.Text = null;
			this.ctrl_vencido_10.Top = 0F;
			this.ctrl_vencido_10.Width = 0.7660003F;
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
			this.ctrl_vencer_0.Top = 0.15F;
			this.ctrl_vencer_0.Width = 0.26F;
			// 
			// ctrl_vencer_1
			// 
			this.ctrl_vencer_1.DataField = "SucursalClave";
			this.ctrl_vencer_1.Height = 0.14F;
			this.ctrl_vencer_1.Left = 0.28F;
			this.ctrl_vencer_1.MultiLine = false;
			this.ctrl_vencer_1.Name = "ctrl_vencer_1";
			this.ctrl_vencer_1.OutputFormat = resources.GetString("ctrl_vencer_1.OutputFormat");
			this.ctrl_vencer_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_1.Text = null;
			this.ctrl_vencer_1.Top = 0.15F;
			this.ctrl_vencer_1.Width = 0.22F;
			// 
			// ctrl_vencer_2
			// 
			this.ctrl_vencer_2.DataField = "CuentaClave";
			this.ctrl_vencer_2.Height = 0.14F;
			this.ctrl_vencer_2.Left = 0.52F;
			this.ctrl_vencer_2.MultiLine = false;
			this.ctrl_vencer_2.Name = "ctrl_vencer_2";
			this.ctrl_vencer_2.OutputFormat = resources.GetString("ctrl_vencer_2.OutputFormat");
			this.ctrl_vencer_2.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_2.Text = null;
			this.ctrl_vencer_2.Top = 0.15F;
			this.ctrl_vencer_2.Width = 0.2749999F;
			// 
			// ctrl_vencer_3
			// 
			this.ctrl_vencer_3.DataField = "GrupoClave";
			this.ctrl_vencer_3.Height = 0.14F;
			this.ctrl_vencer_3.Left = 0.8100001F;
			this.ctrl_vencer_3.MultiLine = false;
			this.ctrl_vencer_3.Name = "ctrl_vencer_3";
			this.ctrl_vencer_3.OutputFormat = resources.GetString("ctrl_vencer_3.OutputFormat");
			this.ctrl_vencer_3.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_3.Text = null;
			this.ctrl_vencer_3.Top = 0.15F;
			this.ctrl_vencer_3.Width = 0.24F;
			// 
			// ctrl_vencer_4
			// 
			this.ctrl_vencer_4.DataField = "ClienteClave";
			this.ctrl_vencer_4.Height = 0.14F;
			this.ctrl_vencer_4.Left = 2.376F;
			this.ctrl_vencer_4.MultiLine = false;
			this.ctrl_vencer_4.Name = "ctrl_vencer_4";
			this.ctrl_vencer_4.OutputFormat = resources.GetString("ctrl_vencer_4.OutputFormat");
			this.ctrl_vencer_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_4.Text = null;
			this.ctrl_vencer_4.Top = 0.15F;
			this.ctrl_vencer_4.Width = 0.4070001F;
			// 
			// ctrl_vencer_5
			// 
			this.ctrl_vencer_5.DataField = "NumeroPoliza";
			this.ctrl_vencer_5.Height = 0.14F;
			this.ctrl_vencer_5.Left = 2.803F;
			this.ctrl_vencer_5.MultiLine = false;
			this.ctrl_vencer_5.Name = "ctrl_vencer_5";
			this.ctrl_vencer_5.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_5.Text = null;
			this.ctrl_vencer_5.Top = 0.15F;
			this.ctrl_vencer_5.Width = 0.4800003F;
			// 
			// ctrl_vencer_6
			// 
			this.ctrl_vencer_6.DataField = "Fecha";
			this.ctrl_vencer_6.Height = 0.14F;
			this.ctrl_vencer_6.Left = 3.302F;
			this.ctrl_vencer_6.MultiLine = false;
			this.ctrl_vencer_6.Name = "ctrl_vencer_6";
			this.ctrl_vencer_6.OutputFormat = resources.GetString("ctrl_vencer_6.OutputFormat");
			this.ctrl_vencer_6.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_6.Text = "210212";
			this.ctrl_vencer_6.Top = 0.15F;
			this.ctrl_vencer_6.Width = 0.415F;
			// 
			// ctrl_vencer_7
			// 
			this.ctrl_vencer_7.DataField = "= FormaPago = \"\" ? ConceptoNombre : FormaPago";
			this.ctrl_vencer_7.Height = 0.14F;
			this.ctrl_vencer_7.Left = 1.446F;
			this.ctrl_vencer_7.MultiLine = false;
			this.ctrl_vencer_7.Name = "ctrl_vencer_7";
			this.ctrl_vencer_7.OutputFormat = resources.GetString("ctrl_vencer_7.OutputFormat");
			this.ctrl_vencer_7.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_7.Text = null;
			this.ctrl_vencer_7.Top = 0.15F;
			this.ctrl_vencer_7.Width = 0.9300003F;
			// 
			// ctrl_vencer_8
			// 
			this.ctrl_vencer_8.DataField = "Documento";
			this.ctrl_vencer_8.Height = 0.13F;
			this.ctrl_vencer_8.Left = 4.285F;
			this.ctrl_vencer_8.MultiLine = false;
			this.ctrl_vencer_8.Name = "ctrl_vencer_8";
			this.ctrl_vencer_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_8.Text = null;
			this.ctrl_vencer_8.Top = 0.15F;
			this.ctrl_vencer_8.Width = 0.612F;
			// 
			// ctrl_vencer_9
			// 
			this.ctrl_vencer_9.DataField = "FechaVencimientoVencer";
			this.ctrl_vencer_9.Height = 0.13F;
			this.ctrl_vencer_9.Left = 4.907001F;
			this.ctrl_vencer_9.Name = "ctrl_vencer_9";
			this.ctrl_vencer_9.OutputFormat = resources.GetString("ctrl_vencer_9.OutputFormat");
			this.ctrl_vencer_9.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
			this.ctrl_vencer_9.Text = "122112";
			this.ctrl_vencer_9.Top = 0.15F;
			this.ctrl_vencer_9.Width = 0.405F;
			// 
			// ctrl_vencer_10
			// 
			this.ctrl_vencer_10.DataField = "ImporteVencer";
			this.ctrl_vencer_10.Height = 0.14F;
			this.ctrl_vencer_10.Left = 7.192F;
			this.ctrl_vencer_10.Name = "ctrl_vencer_10";
			this.ctrl_vencer_10.OutputFormat = resources.GetString("ctrl_vencer_10.OutputFormat");
			this.ctrl_vencer_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencer_10.Text = null;
			this.ctrl_vencer_10.Top = 0.15F;
			this.ctrl_vencer_10.Width = 0.7660003F;
			// 
			// ctrl_vencer_11
			// 
			this.ctrl_vencer_11.DataField = "DiasPagoVencer";
			this.ctrl_vencer_11.Height = 0.14F;
			this.ctrl_vencer_11.Left = 7.988001F;
			this.ctrl_vencer_11.MultiLine = false;
			this.ctrl_vencer_11.Name = "ctrl_vencer_11";
			this.ctrl_vencer_11.OutputFormat = resources.GetString("ctrl_vencer_11.OutputFormat");
			this.ctrl_vencer_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_11.Text = "123";
			this.ctrl_vencer_11.Top = 0.15F;
			this.ctrl_vencer_11.Width = 0.2220006F;
			// 
			// ctrl_vencido_11
			// 
			this.ctrl_vencido_11.DataField = "DiasPagosVencido";
			this.ctrl_vencido_11.Height = 0.14F;
			this.ctrl_vencido_11.Left = 7.988F;
			this.ctrl_vencido_11.MultiLine = false;
			this.ctrl_vencido_11.Name = "ctrl_vencido_11";
			this.ctrl_vencido_11.OutputFormat = resources.GetString("ctrl_vencido_11.OutputFormat");
			this.ctrl_vencido_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_11.Text = null;
			this.ctrl_vencido_11.Top = 0F;
			this.ctrl_vencido_11.Width = 0.2220001F;
			// 
			// ctrl_vencido_13
			// 
			this.ctrl_vencido_13.CanShrink = true;
			this.ctrl_vencido_13.DataField = "facturaProveedor";
			this.ctrl_vencido_13.Height = 0.14F;
			this.ctrl_vencido_13.Left = 3.735F;
			this.ctrl_vencido_13.Name = "ctrl_vencido_13";
			this.ctrl_vencido_13.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_13.Text = "12345678";
			this.ctrl_vencido_13.Top = 0F;
			this.ctrl_vencido_13.Width = 0.53F;
			// 
			// ctrl_vencer_13
			// 
			this.ctrl_vencer_13.CanShrink = true;
			this.ctrl_vencer_13.DataField = "facturaProveedor";
			this.ctrl_vencer_13.Height = 0.13F;
			this.ctrl_vencer_13.Left = 3.735F;
			this.ctrl_vencer_13.Name = "ctrl_vencer_13";
			this.ctrl_vencer_13.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_13.Text = null;
			this.ctrl_vencer_13.Top = 0.15F;
			this.ctrl_vencer_13.Width = 0.53F;
			// 
			// ctrl_vencido_12
			// 
			this.ctrl_vencido_12.DataField = "SaldoComprobanteVencido";
			this.ctrl_vencido_12.Height = 0.14F;
			this.ctrl_vencido_12.Left = 7.988F;
			this.ctrl_vencido_12.MultiLine = false;
			this.ctrl_vencido_12.Name = "ctrl_vencido_12";
			this.ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");
			this.ctrl_vencido_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencido_12.Text = null;
			this.ctrl_vencido_12.Top = 0F;
			this.ctrl_vencido_12.Width = 0.2809987F;
			// 
			// ctrl_vencer_12
			// 
			this.ctrl_vencer_12.DataField = "SaldoComprobanteVencer";
			this.ctrl_vencer_12.Height = 0.14F;
			this.ctrl_vencer_12.Left = 7.988F;
			this.ctrl_vencer_12.MultiLine = false;
			this.ctrl_vencer_12.Name = "ctrl_vencer_12";
			this.ctrl_vencer_12.OutputFormat = resources.GetString("ctrl_vencer_12.OutputFormat");
			this.ctrl_vencer_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencer_12.Text = null;
			this.ctrl_vencer_12.Top = 0.15F;
			this.ctrl_vencer_12.Width = 0.2809987F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "ConceptoClave";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 1.175F;
			this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.textBox7.Text = "123";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.2710001F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "ConceptoClave";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 1.175F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.textBox8.Text = "123";
			this.textBox8.Top = 0.15F;
			this.textBox8.Width = 0.2710001F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 8.279F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.0439992F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 8.279F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = ".";
			this.textBox14.Top = 0.15F;
			this.textBox14.Width = 0.0439992F;
			// 
			// textBox38
			// 
			this.textBox38.DataField = "IVA";
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 6.401F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox38.Text = null;
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.7719998F;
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
            this.textBox41,
            this.txtSaldoGeneral,
            this.textBox123,
            this.txtVencidoGeneral,
            this.txtVencerGeneral,
            this.subRptResumenVencimientos,
            this.textBox24,
            this.textBox48,
            this.textBox56,
            this.textBox75});
			this.reportFooter1.Height = 1.36875F;
			this.reportFooter1.KeepTogether = true;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// label24
			// 
			this.label24.Height = 0.14F;
			this.label24.HyperLink = null;
			this.label24.Left = 0.64F;
			this.label24.MultiLine = false;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.label24.Text = "Total General";
			this.label24.Top = 0F;
			this.label24.Width = 1.653F;
			// 
			// txtTotalComprobantes
			// 
			this.txtTotalComprobantes.DataField = "Documento";
			this.txtTotalComprobantes.DistinctField = "Documento";
			this.txtTotalComprobantes.Height = 0.14F;
			this.txtTotalComprobantes.Left = 3.302F;
			this.txtTotalComprobantes.MultiLine = false;
			this.txtTotalComprobantes.Name = "txtTotalComprobantes";
			this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
			this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalComprobantes.SummaryGroup = "groupCliente";
			this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalComprobantes.Text = null;
			this.txtTotalComprobantes.Top = 0F;
			this.txtTotalComprobantes.Width = 0.3329999F;
			// 
			// textBox41
			// 
			this.textBox41.Height = 0.13F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.57F;
			// 
			// txtSaldoGeneral
			// 
			this.txtSaldoGeneral.DataField = "ImporteMovimiento";
			this.txtSaldoGeneral.Height = 0.14F;
			this.txtSaldoGeneral.Left = 7.192F;
			this.txtSaldoGeneral.MultiLine = false;
			this.txtSaldoGeneral.Name = "txtSaldoGeneral";
			this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
			this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
			this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSaldoGeneral.Text = null;
			this.txtSaldoGeneral.Top = 0F;
			this.txtSaldoGeneral.Width = 0.7559996F;
			// 
			// textBox123
			// 
			this.textBox123.Height = 0.14F;
			this.textBox123.Left = 2.376F;
			this.textBox123.MultiLine = false;
			this.textBox123.Name = "textBox123";
			this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
			this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox123.Text = "Comprobantes:";
			this.textBox123.Top = 0F;
			this.textBox123.Width = 0.9070001F;
			// 
			// txtVencidoGeneral
			// 
			this.txtVencidoGeneral.DataField = "ImporteVencido";
			this.txtVencidoGeneral.Height = 0.14F;
			this.txtVencidoGeneral.Left = 3.935F;
			this.txtVencidoGeneral.MultiLine = false;
			this.txtVencidoGeneral.Name = "txtVencidoGeneral";
			this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
			this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
			this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtVencidoGeneral.Text = null;
			this.txtVencidoGeneral.Top = 0F;
			this.txtVencidoGeneral.Visible = false;
			this.txtVencidoGeneral.Width = 0.7720005F;
			// 
			// txtVencerGeneral
			// 
			this.txtVencerGeneral.DataField = "ImporteVencer";
			this.txtVencerGeneral.Height = 0.14F;
			this.txtVencerGeneral.Left = 4.726F;
			this.txtVencerGeneral.MultiLine = false;
			this.txtVencerGeneral.Name = "txtVencerGeneral";
			this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
			this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtVencerGeneral.SummaryGroup = "groupHeader1";
			this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtVencerGeneral.Text = null;
			this.txtVencerGeneral.Top = 0F;
			this.txtVencerGeneral.Visible = false;
			this.txtVencerGeneral.Width = 0.7660003F;
			// 
			// subRptResumenVencimientos
			// 
			this.subRptResumenVencimientos.CloseBorder = false;
			this.subRptResumenVencimientos.Height = 1.125F;
			this.subRptResumenVencimientos.Left = 0.04166667F;
			this.subRptResumenVencimientos.Name = "subRptResumenVencimientos";
			this.subRptResumenVencimientos.Report = null;
			this.subRptResumenVencimientos.ReportName = "Reporte de Resumen de Vencimientos";
			this.subRptResumenVencimientos.Top = 0.21875F;
			this.subRptResumenVencimientos.Width = 7.989583F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 7.958F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = ".";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.0439992F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.Height = 0.14F;
			this.textBox48.Left = 3.645F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox48.Text = ".";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.0439992F;
			// 
			// textBox56
			// 
			this.textBox56.DataField = "IVA";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 6.417F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox56.SummaryGroup = "groupHeader1";
			this.textBox56.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox56.Text = null;
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.7559993F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox37});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.1604167F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0.71F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtHeaderEmpresa.Text = "123";
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.3400001F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 1.175F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 6.921999F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox37.Text = "Empresa:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.72F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.txtVencidoEmpresa,
            this.txtVencerEmpresa,
            this.textBox17,
            this.textBox22,
            this.textBox46,
            this.textBox55,
            this.textBox74});
			this.groupFooterEmpresa.Height = 0.14F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Visible = false;
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// textBox35
			// 
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 0.64F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox35.Text = "Total Empresa";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 1.653F;
			// 
			// textBox33
			// 
			this.textBox33.DataField = "Documento";
			this.textBox33.DistinctField = "Documento";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 3.302F;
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
			this.textBox33.Width = 0.4150002F;
			// 
			// textBox122
			// 
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 2.376F;
			this.textBox122.MultiLine = false;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox122.Text = "Comprobantes:";
			this.textBox122.Top = 0F;
			this.textBox122.Width = 0.9070001F;
			// 
			// txtVencidoEmpresa
			// 
			this.txtVencidoEmpresa.DataField = "ImporteVencido";
			this.txtVencidoEmpresa.Height = 0.14F;
			this.txtVencidoEmpresa.Left = 5.622F;
			this.txtVencidoEmpresa.MultiLine = false;
			this.txtVencidoEmpresa.Name = "txtVencidoEmpresa";
			this.txtVencidoEmpresa.OutputFormat = resources.GetString("txtVencidoEmpresa.OutputFormat");
			this.txtVencidoEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtVencidoEmpresa.SummaryGroup = "groupEmpresa";
			this.txtVencidoEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoEmpresa.Text = null;
			this.txtVencidoEmpresa.Top = 0.646F;
			this.txtVencidoEmpresa.Visible = false;
			this.txtVencidoEmpresa.Width = 0.7720005F;
			// 
			// txtVencerEmpresa
			// 
			this.txtVencerEmpresa.DataField = "ImporteVencer";
			this.txtVencerEmpresa.Height = 0.14F;
			this.txtVencerEmpresa.Left = 6.413F;
			this.txtVencerEmpresa.MultiLine = false;
			this.txtVencerEmpresa.Name = "txtVencerEmpresa";
			this.txtVencerEmpresa.OutputFormat = resources.GetString("txtVencerEmpresa.OutputFormat");
			this.txtVencerEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtVencerEmpresa.SummaryGroup = "groupEmpresa";
			this.txtVencerEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerEmpresa.Text = null;
			this.txtVencerEmpresa.Top = 0.646F;
			this.txtVencerEmpresa.Visible = false;
			this.txtVencerEmpresa.Width = 0.7660003F;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "ImporteMovimiento";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 7.192F;
			this.textBox17.MultiLine = false;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox17.SummaryGroup = "groupEmpresa";
			this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.7560001F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 7.958F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = ".";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.0439992F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 3.735F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = ".";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 1.757F;
			// 
			// textBox55
			// 
			this.textBox55.CanGrow = false;
			this.textBox55.CanShrink = true;
			this.textBox55.DataField = "IVA";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 6.417F;
			this.textBox55.MultiLine = false;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox55.SummaryGroup = "groupEmpresa";
			this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.756F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.textBox31,
            this.textBox121,
            this.txtVencidoSucursal,
            this.txtVencerSucursal,
            this.textBox9,
            this.textBox20,
            this.textBox45,
            this.textBox54,
            this.textBox73});
			this.groupFooterSucursal.Height = 0.14F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Visible = false;
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// textBox32
			// 
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 0.64F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox32.Text = "Total Sucursal";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.653F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "Documento";
			this.textBox31.DistinctField = "Documento";
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 3.302F;
			this.textBox31.MultiLine = false;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox31.SummaryGroup = "groupSucursal";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.4150002F;
			// 
			// textBox121
			// 
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 2.376F;
			this.textBox121.MultiLine = false;
			this.textBox121.Name = "textBox121";
			this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox121.Text = "Comprobantes:";
			this.textBox121.Top = 0F;
			this.textBox121.Width = 0.9070001F;
			// 
			// txtVencidoSucursal
			// 
			this.txtVencidoSucursal.DataField = "ImporteVencido";
			this.txtVencidoSucursal.Height = 0.14F;
			this.txtVencidoSucursal.Left = 5.622F;
			this.txtVencidoSucursal.MultiLine = false;
			this.txtVencidoSucursal.Name = "txtVencidoSucursal";
			this.txtVencidoSucursal.OutputFormat = resources.GetString("txtVencidoSucursal.OutputFormat");
			this.txtVencidoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencidoSucursal.SummaryGroup = "groupSucursal";
			this.txtVencidoSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoSucursal.Text = null;
			this.txtVencidoSucursal.Top = 0.5420001F;
			this.txtVencidoSucursal.Visible = false;
			this.txtVencidoSucursal.Width = 0.7720005F;
			// 
			// txtVencerSucursal
			// 
			this.txtVencerSucursal.DataField = "ImporteVencer";
			this.txtVencerSucursal.Height = 0.14F;
			this.txtVencerSucursal.Left = 6.413F;
			this.txtVencerSucursal.MultiLine = false;
			this.txtVencerSucursal.Name = "txtVencerSucursal";
			this.txtVencerSucursal.OutputFormat = resources.GetString("txtVencerSucursal.OutputFormat");
			this.txtVencerSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencerSucursal.SummaryGroup = "groupSucursal";
			this.txtVencerSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerSucursal.Text = null;
			this.txtVencerSucursal.Top = 0.5420001F;
			this.txtVencerSucursal.Visible = false;
			this.txtVencerSucursal.Width = 0.7660003F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "ImporteMovimiento";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 7.192F;
			this.textBox9.MultiLine = false;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox9.SummaryGroup = "groupSucursal";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.7560001F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 7.958F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = ".";
			this.textBox20.Top = -3.72529E-09F;
			this.textBox20.Width = 0.0439992F;
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.14F;
			this.textBox45.Left = 3.735F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox45.Text = ".";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 1.757F;
			// 
			// textBox54
			// 
			this.textBox54.CanGrow = false;
			this.textBox54.CanShrink = true;
			this.textBox54.DataField = "IVA";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 6.417F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox54.SummaryGroup = "groupSucursal";
			this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.756F;
			// 
			// groupCuenta
			// 
			this.groupCuenta.DataField = "CuentaClave";
			this.groupCuenta.Height = 0F;
			this.groupCuenta.Name = "groupCuenta";
			this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
			// 
			// groupFooterCuenta
			// 
			this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox120,
            this.txtVencidoCuenta,
            this.txtVencerCuenta,
            this.textBox6,
            this.textBox19,
            this.textBox44,
            this.textBox53,
            this.textBox72});
			this.groupFooterCuenta.Height = 0.14F;
			this.groupFooterCuenta.Name = "groupFooterCuenta";
			this.groupFooterCuenta.Visible = false;
			this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
			// 
			// textBox29
			// 
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 0.64F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox29.Text = "Total Cuenta";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 1.653F;
			// 
			// textBox30
			// 
			this.textBox30.DataField = "Documento";
			this.textBox30.DistinctField = "Documento";
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 3.302F;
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
			this.textBox30.Width = 0.4150002F;
			// 
			// textBox120
			// 
			this.textBox120.Height = 0.14F;
			this.textBox120.Left = 2.376F;
			this.textBox120.MultiLine = false;
			this.textBox120.Name = "textBox120";
			this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = "Comprobantes:";
			this.textBox120.Top = 0F;
			this.textBox120.Width = 0.9070001F;
			// 
			// txtVencidoCuenta
			// 
			this.txtVencidoCuenta.DataField = "ImporteVencido";
			this.txtVencidoCuenta.Height = 0.14F;
			this.txtVencidoCuenta.Left = 5.622F;
			this.txtVencidoCuenta.MultiLine = false;
			this.txtVencidoCuenta.Name = "txtVencidoCuenta";
			this.txtVencidoCuenta.OutputFormat = resources.GetString("txtVencidoCuenta.OutputFormat");
			this.txtVencidoCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencidoCuenta.SummaryGroup = "groupCuenta";
			this.txtVencidoCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoCuenta.Text = null;
			this.txtVencidoCuenta.Top = 0.562F;
			this.txtVencidoCuenta.Visible = false;
			this.txtVencidoCuenta.Width = 0.7720005F;
			// 
			// txtVencerCuenta
			// 
			this.txtVencerCuenta.DataField = "ImporteVencer";
			this.txtVencerCuenta.Height = 0.14F;
			this.txtVencerCuenta.Left = 6.413F;
			this.txtVencerCuenta.MultiLine = false;
			this.txtVencerCuenta.Name = "txtVencerCuenta";
			this.txtVencerCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencerCuenta.SummaryGroup = "groupCuenta";
			this.txtVencerCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerCuenta.Text = null;
			this.txtVencerCuenta.Top = 0.562F;
			this.txtVencerCuenta.Visible = false;
			this.txtVencerCuenta.Width = 0.7660003F;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "ImporteMovimiento";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 7.192F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox6.SummaryGroup = "groupCuenta";
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.7560001F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 7.958F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = ".";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.0439992F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 3.735F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox44.Text = ".";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 1.757F;
			// 
			// textBox53
			// 
			this.textBox53.CanGrow = false;
			this.textBox53.CanShrink = true;
			this.textBox53.DataField = "IVA";
			this.textBox53.Height = 0.14F;
			this.textBox53.Left = 6.401F;
			this.textBox53.MultiLine = false;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox53.SummaryGroup = "groupCuenta";
			this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.7720003F;
			// 
			// groupGrupo
			// 
			this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox49,
            this.textBox51});
			this.groupGrupo.DataField = "GrupoClave";
			this.groupGrupo.Height = 0.175F;
			this.groupGrupo.Name = "groupGrupo";
			this.groupGrupo.Format += new System.EventHandler(this.groupGrupo_Format);
			// 
			// textBox49
			// 
			this.textBox49.DataField = "GrupoClave";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 0.8100001F;
			this.textBox49.MultiLine = false;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox49.Text = "1234";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.2769999F;
			// 
			// textBox51
			// 
			this.textBox51.CanGrow = false;
			this.textBox51.DataField = "GrupoNombre";
			this.textBox51.Height = 0.14F;
			this.textBox51.Left = 1.175F;
			this.textBox51.Name = "textBox51";
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
    "e; white-space: nowrap; ddo-char-set: 1";
			this.textBox51.Text = null;
			this.textBox51.Top = 0F;
			this.textBox51.Width = 6.922F;
			// 
			// groupFooterGrupo
			// 
			this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox28,
            this.textBox119,
            this.txtVencidoGrupo,
            this.txtVencerGrupo,
            this.textBox5,
            this.textBox18,
            this.textBox43,
            this.textBox52,
            this.textBox61});
			this.groupFooterGrupo.Height = 0.14F;
			this.groupFooterGrupo.Name = "groupFooterGrupo";
			this.groupFooterGrupo.Visible = false;
			this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 0.64F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox26.Text = "Total Grupo";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 1.653F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "Documento";
			this.textBox28.DistinctField = "Documento";
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 3.302F;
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
			this.textBox28.Width = 0.4150002F;
			// 
			// textBox119
			// 
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 2.376F;
			this.textBox119.MultiLine = false;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = "Comprobantes:";
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.9070001F;
			// 
			// txtVencidoGrupo
			// 
			this.txtVencidoGrupo.DataField = "ImporteVencido";
			this.txtVencidoGrupo.Height = 0.14F;
			this.txtVencidoGrupo.Left = 5.622F;
			this.txtVencidoGrupo.MultiLine = false;
			this.txtVencidoGrupo.Name = "txtVencidoGrupo";
			this.txtVencidoGrupo.OutputFormat = resources.GetString("txtVencidoGrupo.OutputFormat");
			this.txtVencidoGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencidoGrupo.SummaryGroup = "groupGrupo";
			this.txtVencidoGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoGrupo.Text = null;
			this.txtVencidoGrupo.Top = 0.594F;
			this.txtVencidoGrupo.Visible = false;
			this.txtVencidoGrupo.Width = 0.7720005F;
			// 
			// txtVencerGrupo
			// 
			this.txtVencerGrupo.DataField = "ImporteVencer";
			this.txtVencerGrupo.Height = 0.14F;
			this.txtVencerGrupo.Left = 6.413F;
			this.txtVencerGrupo.MultiLine = false;
			this.txtVencerGrupo.Name = "txtVencerGrupo";
			this.txtVencerGrupo.OutputFormat = resources.GetString("txtVencerGrupo.OutputFormat");
			this.txtVencerGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencerGrupo.SummaryGroup = "groupGrupo";
			this.txtVencerGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerGrupo.Text = null;
			this.txtVencerGrupo.Top = 0.594F;
			this.txtVencerGrupo.Visible = false;
			this.txtVencerGrupo.Width = 0.7660003F;
			// 
			// textBox5
			// 
			this.textBox5.CanGrow = false;
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "ImporteMovimiento";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 7.192F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox5.SummaryGroup = "groupGrupo";
			this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.7560001F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 7.958F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// textBox43
			// 
			this.textBox43.CanShrink = true;
			this.textBox43.Height = 0.14F;
			this.textBox43.Left = 3.735F;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox43.Text = ".";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 1.757F;
			// 
			// textBox52
			// 
			this.textBox52.CanGrow = false;
			this.textBox52.CanShrink = true;
			this.textBox52.DataField = "IVA";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 6.401F;
			this.textBox52.MultiLine = false;
			this.textBox52.Name = "textBox52";
			this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox52.SummaryGroup = "groupGrupo";
			this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 0.7720003F;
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
            this.txtVendedorVencido,
            this.txtVendedorVencer,
            this.textBox3,
            this.textBox16,
            this.textBox50,
            this.textBox39,
            this.textBox60});
			this.groupFooterVendedor.Height = 0.14F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Visible = false;
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			// 
			// textBox23
			// 
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 0.64F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox23.Text = "Total Vendedor";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 1.653F;
			// 
			// textBox27
			// 
			this.textBox27.DataField = "Documento";
			this.textBox27.DistinctField = "Documento";
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 3.302F;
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
			this.textBox27.Width = 0.4150002F;
			// 
			// textBox118
			// 
			this.textBox118.Height = 0.14F;
			this.textBox118.Left = 2.376F;
			this.textBox118.MultiLine = false;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox118.Text = "Comprobantes:";
			this.textBox118.Top = 0F;
			this.textBox118.Width = 0.9070001F;
			// 
			// txtVendedorVencido
			// 
			this.txtVendedorVencido.DataField = "ImporteVencido";
			this.txtVendedorVencido.Height = 0.14F;
			this.txtVendedorVencido.Left = 5.622F;
			this.txtVendedorVencido.MultiLine = false;
			this.txtVendedorVencido.Name = "txtVendedorVencido";
			this.txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
			this.txtVendedorVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVendedorVencido.SummaryGroup = "groupVendedor";
			this.txtVendedorVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencido.Text = null;
			this.txtVendedorVencido.Top = 0.6670001F;
			this.txtVendedorVencido.Visible = false;
			this.txtVendedorVencido.Width = 0.7720005F;
			// 
			// txtVendedorVencer
			// 
			this.txtVendedorVencer.DataField = "ImporteVencer";
			this.txtVendedorVencer.Height = 0.14F;
			this.txtVendedorVencer.Left = 6.413F;
			this.txtVendedorVencer.MultiLine = false;
			this.txtVendedorVencer.Name = "txtVendedorVencer";
			this.txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
			this.txtVendedorVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVendedorVencer.SummaryGroup = "groupVendedor";
			this.txtVendedorVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencer.Text = null;
			this.txtVendedorVencer.Top = 0.6670001F;
			this.txtVendedorVencer.Visible = false;
			this.txtVendedorVencer.Width = 0.7660003F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "ImporteMovimiento";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 7.192F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox3.SummaryGroup = "groupVendedor";
			this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.7560001F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 7.958F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.0439992F;
			// 
			// textBox50
			// 
			this.textBox50.CanShrink = true;
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 3.735F;
			this.textBox50.Name = "textBox50";
			this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox50.Text = ".";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 1.757F;
			// 
			// textBox39
			// 
			this.textBox39.CanGrow = false;
			this.textBox39.CanShrink = true;
			this.textBox39.DataField = "IVA";
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 6.401F;
			this.textBox39.MultiLine = false;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox39.SummaryGroup = "groupVendedor";
			this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox39.Text = null;
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.7720003F;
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
            this.txtSucursal,
            this.txtCuenta,
            this.txtGrupo,
            this.textBox25,
            this.textBox34,
            this.textBox36});
			this.groupCliente.DataField = "ClienteClave";
			this.groupCliente.Height = 0.13375F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
			// 
			// txt1
			// 
			this.txt1.DataField = "ClienteClave";
			this.txt1.Height = 0.14F;
			this.txt1.Left = 1.175F;
			this.txt1.MultiLine = false;
			this.txt1.Name = "txt1";
			this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
			this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txt1.Text = null;
			this.txt1.Top = 0F;
			this.txt1.Width = 0.378F;
			// 
			// txt2
			// 
			this.txt2.DataField = "ClienteNombre";
			this.txt2.Height = 0.14F;
			this.txt2.Left = 1.635F;
			this.txt2.Name = "txt2";
			this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txt2.Text = null;
			this.txt2.Top = 0F;
			this.txt2.Width = 3.248F;
			// 
			// txtDireccion
			// 
			this.txtDireccion.DataField = "Direccion";
			this.txtDireccion.Height = 0.14F;
			this.txtDireccion.Left = 0F;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.txtDireccion.Text = null;
			this.txtDireccion.Top = 0.15F;
			this.txtDireccion.Width = 6.107F;
			// 
			// txtTelefonos
			// 
			this.txtTelefonos.CanGrow = false;
			this.txtTelefonos.DataField = "Telefonos";
			this.txtTelefonos.Height = 0.14F;
			this.txtTelefonos.Left = 6.129F;
			this.txtTelefonos.Name = "txtTelefonos";
			this.txtTelefonos.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.txtTelefonos.Text = null;
			this.txtTelefonos.Top = 0.15F;
			this.txtTelefonos.Width = 2.24F;
			// 
			// txt4
			// 
			this.txt4.DataField = "VendedorClave";
			this.txt4.Height = 0.14F;
			this.txt4.Left = 5.638F;
			this.txt4.MultiLine = false;
			this.txt4.Name = "txt4";
			this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
			this.txt4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txt4.Text = null;
			this.txt4.Top = 0F;
			this.txt4.Width = 0.4690003F;
			// 
			// txt5
			// 
			this.txt5.CanGrow = false;
			this.txt5.DataField = "VendedorNombre";
			this.txt5.Height = 0.14F;
			this.txt5.Left = 6.129F;
			this.txt5.Name = "txt5";
			this.txt5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txt5.Text = null;
			this.txt5.Top = 0F;
			this.txt5.Width = 2.14F;
			// 
			// txt3
			// 
			this.txt3.CanShrink = true;
			this.txt3.Height = 0.14F;
			this.txt3.Left = 4.908F;
			this.txt3.Name = "txt3";
			this.txt3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txt3.Text = "Vendedor:";
			this.txt3.Top = 0F;
			this.txt3.Width = 0.7F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalClave";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.28F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.22F;
			// 
			// txtCuenta
			// 
			this.txtCuenta.DataField = "CuentaClave";
			this.txtCuenta.Height = 0.14F;
			this.txtCuenta.Left = 0.52F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCuenta.Text = null;
			this.txtCuenta.Top = 0F;
			this.txtCuenta.Width = 0.2749999F;
			// 
			// txtGrupo
			// 
			this.txtGrupo.DataField = "GrupoClave";
			this.txtGrupo.Height = 0.14F;
			this.txtGrupo.Left = 0.8100001F;
			this.txtGrupo.Name = "txtGrupo";
			this.txtGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtGrupo.Text = null;
			this.txtGrupo.Top = 0F;
			this.txtGrupo.Width = 0.2399999F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "EmpresaClave";
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 0F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.textBox25.Text = "123";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.26F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 8.279F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox34.Text = ".";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.0439992F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 8.369F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox36.Text = ".";
			this.textBox36.Top = 0.15F;
			this.textBox36.Width = 0.0439992F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtVencidoCliente,
            this.txtVencerCliente,
            this.textBox4,
            this.textBox15,
            this.textBox42,
            this.textBox47,
            this.textBox1,
            this.textBox59});
			this.groupFooterCliente.Height = 0.14F;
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
			this.txtTotalDocumentos.Left = 3.302F;
			this.txtTotalDocumentos.MultiLine = false;
			this.txtTotalDocumentos.Name = "txtTotalDocumentos";
			this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
			this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; whit" +
    "e-space: nowrap; ddo-char-set: 1";
			this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalDocumentos.SummaryGroup = "groupCliente";
			this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDocumentos.Text = null;
			this.txtTotalDocumentos.Top = 0F;
			this.txtTotalDocumentos.Width = 0.4150002F;
			// 
			// txtTotalClienteCliente
			// 
			this.txtTotalClienteCliente.CanShrink = true;
			this.txtTotalClienteCliente.Height = 0.14F;
			this.txtTotalClienteCliente.Left = 0.64F;
			this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
			this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtTotalClienteCliente.Text = "Total Proveedor";
			this.txtTotalClienteCliente.Top = 0F;
			this.txtTotalClienteCliente.Width = 1.653F;
			// 
			// txtDoctosCliente
			// 
			this.txtDoctosCliente.Height = 0.14F;
			this.txtDoctosCliente.Left = 2.376F;
			this.txtDoctosCliente.MultiLine = false;
			this.txtDoctosCliente.Name = "txtDoctosCliente";
			this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
			this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtDoctosCliente.Text = "Comprobantes:";
			this.txtDoctosCliente.Top = 0F;
			this.txtDoctosCliente.Width = 0.9070001F;
			// 
			// txtVencidoCliente
			// 
			this.txtVencidoCliente.DataField = "ImporteVencido";
			this.txtVencidoCliente.Height = 0.14F;
			this.txtVencidoCliente.Left = 5.622F;
			this.txtVencidoCliente.MultiLine = false;
			this.txtVencidoCliente.Name = "txtVencidoCliente";
			this.txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
			this.txtVencidoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencidoCliente.SummaryGroup = "groupCliente";
			this.txtVencidoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoCliente.Text = null;
			this.txtVencidoCliente.Top = 0.448F;
			this.txtVencidoCliente.Visible = false;
			this.txtVencidoCliente.Width = 0.7720005F;
			// 
			// txtVencerCliente
			// 
			this.txtVencerCliente.DataField = "ImporteVencer";
			this.txtVencerCliente.Height = 0.14F;
			this.txtVencerCliente.Left = 6.413F;
			this.txtVencerCliente.MultiLine = false;
			this.txtVencerCliente.Name = "txtVencerCliente";
			this.txtVencerCliente.OutputFormat = resources.GetString("txtVencerCliente.OutputFormat");
			this.txtVencerCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtVencerCliente.SummaryGroup = "groupCliente";
			this.txtVencerCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerCliente.Text = null;
			this.txtVencerCliente.Top = 0.448F;
			this.txtVencerCliente.Visible = false;
			this.txtVencerCliente.Width = 0.7660003F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "ImporteMovimiento";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 7.192F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox4.SummaryGroup = "groupCliente";
			this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.7559996F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 7.958001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = ".";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.0439992F;
			// 
			// textBox42
			// 
			this.textBox42.CanShrink = true;
			this.textBox42.Height = 0.14F;
			this.textBox42.Left = 3.735F;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox42.Text = ".";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 1.757F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 7.239F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox47.Text = ".";
			this.textBox47.Top = 0.448F;
			this.textBox47.Width = 0.0439992F;
			// 
			// textBox1
			// 
			this.textBox1.CanGrow = false;
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "IVA";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 6.401F;
			this.textBox1.MultiLine = false;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox1.SummaryGroup = "groupCliente";
			this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.7720003F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.textBox71,
            this.textBox10,
            this.textBox12,
            this.textBox2,
            this.textBox11,
            this.textBox13,
            this.lblNombreCliente,
            this.textBox40,
            this.txtEtiquetaSaldo,
            this.textBox57});
			this.groupHeader1.Height = 0.363F;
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
			this.textBox62.Top = 0.208F;
			this.textBox62.Width = 0.26F;
			// 
			// textBox63
			// 
			this.textBox63.CanShrink = true;
			this.textBox63.Height = 0.155F;
			this.textBox63.Left = 0.28F;
			this.textBox63.Name = "textBox63";
			this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox63.Text = "Suc";
			this.textBox63.Top = 0.208F;
			this.textBox63.Width = 0.22F;
			// 
			// textBox64
			// 
			this.textBox64.CanShrink = true;
			this.textBox64.Height = 0.155F;
			this.textBox64.Left = 0.52F;
			this.textBox64.Name = "textBox64";
			this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox64.Text = "Cta";
			this.textBox64.Top = 0.208F;
			this.textBox64.Width = 0.2749999F;
			// 
			// textBox65
			// 
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.155F;
			this.textBox65.Left = 0.8100001F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox65.Text = "Gpo";
			this.textBox65.Top = 0.208F;
			this.textBox65.Width = 0.24F;
			// 
			// textBox66
			// 
			this.textBox66.CanShrink = true;
			this.textBox66.Height = 0.155F;
			this.textBox66.Left = 2.376F;
			this.textBox66.Name = "textBox66";
			this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox66.Text = "Cliente";
			this.textBox66.Top = 0.208F;
			this.textBox66.Width = 0.4070001F;
			// 
			// textBox67
			// 
			this.textBox67.CanShrink = true;
			this.textBox67.Height = 0.155F;
			this.textBox67.Left = 2.803F;
			this.textBox67.Name = "textBox67";
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox67.Text = "Póliza";
			this.textBox67.Top = 0.208F;
			this.textBox67.Width = 0.4800003F;
			// 
			// textBox68
			// 
			this.textBox68.CanShrink = true;
			this.textBox68.Height = 0.155F;
			this.textBox68.Left = 3.302F;
			this.textBox68.Name = "textBox68";
			this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox68.Text = "Fecha";
			this.textBox68.Top = 0.208F;
			this.textBox68.Width = 0.415F;
			// 
			// textBox69
			// 
			this.textBox69.CanShrink = true;
			this.textBox69.Height = 0.155F;
			this.textBox69.Left = 1.175F;
			this.textBox69.Name = "textBox69";
			this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox69.Text = "Concepto";
			this.textBox69.Top = 0.208F;
			this.textBox69.Width = 1.181F;
			// 
			// textBox70
			// 
			this.textBox70.CanShrink = true;
			this.textBox70.Height = 0.155F;
			this.textBox70.Left = 4.285F;
			this.textBox70.Name = "textBox70";
			this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox70.Text = "Referencia";
			this.textBox70.Top = 0.208F;
			this.textBox70.Width = 0.612F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.Height = 0.155F;
			this.textBox71.Left = 4.907001F;
			this.textBox71.Name = "textBox71";
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox71.Text = "Vencto";
			this.textBox71.Top = 0.208F;
			this.textBox71.Width = 0.405F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.155F;
			this.textBox10.Left = 6.401F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox10.Text = "IVA";
			this.textBox10.Top = 0.208F;
			this.textBox10.Width = 0.7719989F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.155F;
			this.textBox12.Left = 7.191999F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = "Importe";
			this.textBox12.Top = 0.208F;
			this.textBox12.Width = 0.7660003F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.155F;
			this.textBox2.Left = 7.988F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Días";
			this.textBox2.Top = 0.208F;
			this.textBox2.Width = 0.2620006F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.155F;
			this.textBox11.Left = 3.735F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = "FactProv";
			this.textBox11.Top = 0.208F;
			this.textBox11.Width = 0.53F;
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
			this.textBox13.Top = 0.033F;
			this.textBox13.Visible = false;
			this.textBox13.Width = 1.05F;
			// 
			// lblNombreCliente
			// 
			this.lblNombreCliente.CanShrink = true;
			this.lblNombreCliente.Height = 0.14F;
			this.lblNombreCliente.Left = 1.175F;
			this.lblNombreCliente.Name = "lblNombreCliente";
			this.lblNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblNombreCliente.Text = "Nombre";
			this.lblNombreCliente.Top = 0.033F;
			this.lblNombreCliente.Visible = false;
			this.lblNombreCliente.Width = 3.8F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.Height = 0.155F;
			this.textBox40.Left = 8.279F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox40.Text = ".";
			this.textBox40.Top = 0.208F;
			this.textBox40.Width = 0.044F;
			// 
			// txtEtiquetaSaldo
			// 
			this.txtEtiquetaSaldo.CanShrink = true;
			this.txtEtiquetaSaldo.Height = 0.155F;
			this.txtEtiquetaSaldo.Left = 7.471F;
			this.txtEtiquetaSaldo.Name = "txtEtiquetaSaldo";
			this.txtEtiquetaSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.txtEtiquetaSaldo.Text = "Saldo";
			this.txtEtiquetaSaldo.Top = 0F;
			this.txtEtiquetaSaldo.Visible = false;
			this.txtEtiquetaSaldo.Width = 0.7789994F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0.02083333F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// textBox57
			// 
			this.textBox57.CanShrink = true;
			this.textBox57.Height = 0.155F;
			this.textBox57.Left = 5.348F;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox57.Text = "SubTotal";
			this.textBox57.Top = 0.193F;
			this.textBox57.Width = 1.031999F;
			// 
			// textBox58
			// 
			this.textBox58.DataField = "SubTotal";
			this.textBox58.Height = 0.14F;
			this.textBox58.Left = 5.348F;
			this.textBox58.Name = "textBox58";
			this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox58.Text = null;
			this.textBox58.Top = 0F;
			this.textBox58.Width = 1.032F;
			// 
			// textBox59
			// 
			this.textBox59.CanGrow = false;
			this.textBox59.CanShrink = true;
			this.textBox59.DataField = "SubTotal";
			this.textBox59.Height = 0.14F;
			this.textBox59.Left = 5.608F;
			this.textBox59.MultiLine = false;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox59.SummaryGroup = "groupCliente";
			this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox59.Text = null;
			this.textBox59.Top = 0F;
			this.textBox59.Width = 0.772F;
			// 
			// textBox60
			// 
			this.textBox60.CanGrow = false;
			this.textBox60.CanShrink = true;
			this.textBox60.DataField = "SubTotal";
			this.textBox60.Height = 0.14F;
			this.textBox60.Left = 5.608F;
			this.textBox60.MultiLine = false;
			this.textBox60.Name = "textBox60";
			this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
			this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox60.SummaryGroup = "groupVendedor";
			this.textBox60.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox60.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox60.Text = null;
			this.textBox60.Top = 0F;
			this.textBox60.Width = 0.772F;
			// 
			// textBox61
			// 
			this.textBox61.CanGrow = false;
			this.textBox61.CanShrink = true;
			this.textBox61.DataField = "SubTotal";
			this.textBox61.Height = 0.14F;
			this.textBox61.Left = 5.608F;
			this.textBox61.MultiLine = false;
			this.textBox61.Name = "textBox61";
			this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
			this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox61.SummaryGroup = "groupGrupo";
			this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox61.Text = null;
			this.textBox61.Top = 0F;
			this.textBox61.Width = 0.772F;
			// 
			// textBox72
			// 
			this.textBox72.CanGrow = false;
			this.textBox72.CanShrink = true;
			this.textBox72.DataField = "SubTotal";
			this.textBox72.Height = 0.14F;
			this.textBox72.Left = 5.608F;
			this.textBox72.MultiLine = false;
			this.textBox72.Name = "textBox72";
			this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox72.SummaryGroup = "groupCuenta";
			this.textBox72.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox72.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox72.Text = null;
			this.textBox72.Top = 0F;
			this.textBox72.Width = 0.772F;
			// 
			// textBox73
			// 
			this.textBox73.CanGrow = false;
			this.textBox73.CanShrink = true;
			this.textBox73.DataField = "SubTotal";
			this.textBox73.Height = 0.14F;
			this.textBox73.Left = 5.624F;
			this.textBox73.MultiLine = false;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox73.SummaryGroup = "groupSucursal";
			this.textBox73.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox73.Text = null;
			this.textBox73.Top = 0F;
			this.textBox73.Width = 0.756F;
			// 
			// textBox74
			// 
			this.textBox74.CanGrow = false;
			this.textBox74.CanShrink = true;
			this.textBox74.DataField = "SubTotal";
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 5.638F;
			this.textBox74.MultiLine = false;
			this.textBox74.Name = "textBox74";
			this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox74.SummaryGroup = "groupEmpresa";
			this.textBox74.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox74.Text = null;
			this.textBox74.Top = 1.490116E-08F;
			this.textBox74.Width = 0.756F;
			// 
			// textBox75
			// 
			this.textBox75.DataField = "SubTotal";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 5.638F;
			this.textBox75.MultiLine = false;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox75.SummaryGroup = "groupHeader1";
			this.textBox75.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox75.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox75.Text = null;
			this.textBox75.Top = 1.490116E-08F;
			this.textBox75.Width = 0.7559993F;
			// 
			// rptSaldosCXP_IVA
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.429666F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupCuenta);
			this.Sections.Add(this.groupGrupo);
			this.Sections.Add(this.groupVendedor);
			this.Sections.Add(this.groupCliente);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterVendedor);
			this.Sections.Add(this.groupFooterGrupo);
			this.Sections.Add(this.groupFooterCuenta);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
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
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
