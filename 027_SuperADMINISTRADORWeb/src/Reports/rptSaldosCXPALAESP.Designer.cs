namespace SuperADMINISTRADOR.Web.Reports {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using SuperADMINISTRADOR.Core;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using DataDynamics.ActiveReports.Export.Pdf;
	using System.Web.Mvc;

	partial class rptSaldosCXPALAESP {
		private Detail detail;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;
		private GroupHeader groupEmpresa;
		private GroupFooter groupFooterEmpresa;
		private GroupHeader groupSucursal;
		private GroupFooter groupFooterSucursal;
		private GroupHeader groupCuenta;
		private GroupFooter groupFooterCuenta;
		private GroupHeader groupGrupo;
		private GroupFooter groupFooterGrupo;
		private TextBox txtHeaderEmpresa;
		private TextBox txtEmpresa;
		private GroupHeader groupVendedor;
		private GroupFooter groupFooterVendedor;
		private TextBox ctrl_vencido_0;
		private TextBox ctrl_vencido_1;
		private TextBox ctrl_vencido_2;
		private TextBox ctrl_vencido_5;
		private TextBox ctrl_vencido_6;
		private GroupFooter groupFooterCliente;
		private GroupHeader groupCliente;
		private TextBox txt1;
		private TextBox txt2;
		private TextBox textBox23;
		private TextBox textBox26;
		private TextBox textBox35;
		private TextBox textBox32;
		private TextBox textBox29;
		private Label label24;
		private TextBox txtTotalDocumentos;
		private TextBox txtDireccion;
		private TextBox txtTelefonos;
		private TextBox txt4;
		private TextBox txt5;
		private TextBox txtTotalComprobantes;
		private TextBox textBox33;
		private TextBox textBox31;
		private TextBox textBox30;
		private TextBox textBox28;
		private TextBox textBox27;
		private TextBox txtTotalClienteCliente;
		private TextBox textBox41;
		private GroupHeader groupHeader1;
		private GroupFooter groupFooter1;
		private TextBox txt3;
		private TextBox textBox37;
		private TextBox textBox63;
		private TextBox textBox64;
		private TextBox textBox66;
		private TextBox textBox68;
		private TextBox textBox70;
		private TextBox textBox71;
		private TextBox txtSaldoGeneral;
		private TextBox textBox123;
		private TextBox textBox122;
		private TextBox textBox121;
		private TextBox textBox120;
		private TextBox textBox119;
		private TextBox textBox118;
		private TextBox txtDoctosCliente;
		private TextBox textBox10;
		private TextBox textBox12;
		private TextBox ctrl_vencido_7;
		private TextBox txtVencidoGeneral;
		private TextBox txtVencerGeneral;
		private TextBox txtVencidoEmpresa;
		private TextBox txtVencerEmpresa;
		private TextBox txtVencidoSucursal;
		private TextBox txtVencerSucursal;
		private TextBox txtVencidoCuenta;
		private TextBox txtVencidoGrupo;
		private TextBox txtVencerGrupo;
		private TextBox txtVendedorVencido;
		private TextBox txtVendedorVencer;
		private TextBox txtVencidoCliente;
		private TextBox txtVencerCliente;
		private TextBox ctrl_vencer_0;
		private TextBox ctrl_vencer_1;
		private TextBox ctrl_vencer_2;
		private TextBox ctrl_vencer_3;
		private TextBox ctrl_vencer_6;
		private TextBox ctrl_vencer_7;
		private TextBox ctrl_vencer_8;
		private TextBox ctrl_vencer_5;
		private TextBox textBox4;
		private TextBox textBox17;
		private TextBox textBox9;
		private TextBox textBox6;
		private TextBox textBox5;
		private TextBox textBox3;
		private TextBox ctrl_vencido_3;
		private TextBox txtSucursal;
		private TextBox txtCuenta;
		private TextBox txtVencerCuenta;
		private TextBox ctrl_vencido_8;
		private TextBox textBox1;
		private TextBox textBox2;
		private SubReport subRptResumenVencimientos;
		private TextBox ctrl_vencido_4;
		private TextBox ctrl_vencer_4;
		private TextBox textBox11;
		private TextBox ctrl_vencido_9;
		private TextBox ctrl_vencer_9;
		private TextBox textBox13;
		private TextBox lblNombreCliente;
		private TextBox textBox21;
		private TextBox textBox14;
		private TextBox textBox24;
		private TextBox textBox22;
		private TextBox textBox20;
		private TextBox textBox19;
		private TextBox textBox18;
		private TextBox textBox16;
		private TextBox textBox15;
		private TextBox textBox34;
		private TextBox textBox36;
		private TextBox textBox38;
		private TextBox textBox39;
		private TextBox textBox40;
		private TextBox txtEtiquetaSaldo;
		private TextBox textBox48;
		private TextBox textBox42;
		private TextBox textBox46;
		private TextBox textBox45;
		private TextBox textBox44;
		private TextBox textBox43;
		private TextBox textBox50;
		private TextBox textBox47;
		private TextBox textBox49;
		private TextBox textBox51;
		private TextBox textBox7;
		private TextBox textBox8;
		private TextBox textBox25;
		private TextBox textBox52;
		private TextBox textBox53;

		protected override void Dispose(bool disposing) {
			if(disposing) {
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptSaldosCXPALAESP));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ctrl_vencido_0 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_1 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_2 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_5 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_3 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_7 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_0 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_1 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_2 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_5 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_3 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_6 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_7 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_8 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_4 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencido_9 = new DataDynamics.ActiveReports.TextBox();
			this.ctrl_vencer_9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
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
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox63 = new DataDynamics.ActiveReports.TextBox();
			this.textBox64 = new DataDynamics.ActiveReports.TextBox();
			this.textBox66 = new DataDynamics.ActiveReports.TextBox();
			this.textBox68 = new DataDynamics.ActiveReports.TextBox();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.lblNombreCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.txtEtiquetaSaldo = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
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
            this.ctrl_vencido_5,
            this.ctrl_vencido_3,
            this.ctrl_vencido_6,
            this.ctrl_vencido_7,
            this.ctrl_vencer_0,
            this.ctrl_vencer_1,
            this.ctrl_vencer_2,
            this.ctrl_vencer_5,
            this.ctrl_vencer_3,
            this.ctrl_vencer_6,
            this.ctrl_vencer_7,
            this.ctrl_vencer_8,
            this.ctrl_vencido_8,
            this.ctrl_vencido_4,
            this.ctrl_vencer_4,
            this.ctrl_vencido_9,
            this.ctrl_vencer_9,
            this.textBox21,
            this.textBox14,
            this.textBox38,
            this.textBox39});
			this.detail.Height = 0.29F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// ctrl_vencido_0
			// 
			this.ctrl_vencido_0.DataField = "SucursalClave";
			this.ctrl_vencido_0.Height = 0.14F;
			this.ctrl_vencido_0.Left = 0.28F;
			this.ctrl_vencido_0.MultiLine = false;
			this.ctrl_vencido_0.Name = "ctrl_vencido_0";
			this.ctrl_vencido_0.OutputFormat = resources.GetString("ctrl_vencido_0.OutputFormat");
			this.ctrl_vencido_0.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_0.Text = null;
			this.ctrl_vencido_0.Top = 0F;
			this.ctrl_vencido_0.Width = 0.22F;
			// 
			// ctrl_vencido_1
			// 
			this.ctrl_vencido_1.DataField = "CuentaClave";
			this.ctrl_vencido_1.Height = 0.14F;
			this.ctrl_vencido_1.Left = 0.645F;
			this.ctrl_vencido_1.MultiLine = false;
			this.ctrl_vencido_1.Name = "ctrl_vencido_1";
			this.ctrl_vencido_1.OutputFormat = resources.GetString("ctrl_vencido_1.OutputFormat");
			this.ctrl_vencido_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_1.Text = "1234";
			this.ctrl_vencido_1.Top = 0F;
			this.ctrl_vencido_1.Width = 0.405F;
			// 
			// ctrl_vencido_2
			// 
			this.ctrl_vencido_2.DataField = "ClienteClave";
			this.ctrl_vencido_2.Height = 0.14F;
			this.ctrl_vencido_2.Left = 1.175F;
			this.ctrl_vencido_2.MultiLine = false;
			this.ctrl_vencido_2.Name = "ctrl_vencido_2";
			this.ctrl_vencido_2.OutputFormat = resources.GetString("ctrl_vencido_2.OutputFormat");
			this.ctrl_vencido_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_2.Text = "1234567";
			this.ctrl_vencido_2.Top = 0F;
			this.ctrl_vencido_2.Width = 0.6359999F;
			// 
			// ctrl_vencido_5
			// 
			this.ctrl_vencido_5.DataField = "Fecha";
			this.ctrl_vencido_5.Height = 0.14F;
			this.ctrl_vencido_5.Left = 3.942F;
			this.ctrl_vencido_5.MultiLine = false;
			this.ctrl_vencido_5.Name = "ctrl_vencido_5";
			this.ctrl_vencido_5.OutputFormat = resources.GetString("ctrl_vencido_5.OutputFormat");
			this.ctrl_vencido_5.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencido_5.Text = "21/08/12";
			this.ctrl_vencido_5.Top = 0F;
			this.ctrl_vencido_5.Width = 0.4749999F;
			// 
			// ctrl_vencido_3
			// 
			this.ctrl_vencido_3.DataField = "Documento";
			this.ctrl_vencido_3.Height = 0.14F;
			this.ctrl_vencido_3.Left = 2F;
			this.ctrl_vencido_3.MultiLine = false;
			this.ctrl_vencido_3.Name = "ctrl_vencido_3";
			this.ctrl_vencido_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_3.Text = null;
			this.ctrl_vencido_3.Top = 0F;
			this.ctrl_vencido_3.Width = 0.7360001F;
			// 
			// ctrl_vencido_6
			// 
			this.ctrl_vencido_6.DataField = "FechaVencimientoVencido";
			this.ctrl_vencido_6.Height = 0.14F;
			this.ctrl_vencido_6.Left = 4.468F;
			this.ctrl_vencido_6.Name = "ctrl_vencido_6";
			this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
			this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_6.Text = "122112";
			this.ctrl_vencido_6.Top = 0F;
			this.ctrl_vencido_6.Width = 0.644001F;
			// 
			// ctrl_vencido_7
			// 
			this.ctrl_vencido_7.DataField = "ImporteVencido";
			this.ctrl_vencido_7.Height = 0.14F;
			this.ctrl_vencido_7.Left = 5.712F;
			this.ctrl_vencido_7.MultiLine = false;
			this.ctrl_vencido_7.Name = "ctrl_vencido_7";
			this.ctrl_vencido_7.OutputFormat = resources.GetString("ctrl_vencido_7.OutputFormat");
			this.ctrl_vencido_7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencido_7.Text = null;
			this.ctrl_vencido_7.Top = 0F;
			this.ctrl_vencido_7.Width = 0.7720005F;
			// 
			// ctrl_vencer_0
			// 
			this.ctrl_vencer_0.DataField = "SucursalClave";
			this.ctrl_vencer_0.Height = 0.14F;
			this.ctrl_vencer_0.Left = 0.28F;
			this.ctrl_vencer_0.MultiLine = false;
			this.ctrl_vencer_0.Name = "ctrl_vencer_0";
			this.ctrl_vencer_0.OutputFormat = resources.GetString("ctrl_vencer_0.OutputFormat");
			this.ctrl_vencer_0.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_0.Text = null;
			this.ctrl_vencer_0.Top = 0.15F;
			this.ctrl_vencer_0.Width = 0.22F;
			// 
			// ctrl_vencer_1
			// 
			this.ctrl_vencer_1.DataField = "CuentaClave";
			this.ctrl_vencer_1.Height = 0.14F;
			this.ctrl_vencer_1.Left = 0.645F;
			this.ctrl_vencer_1.MultiLine = false;
			this.ctrl_vencer_1.Name = "ctrl_vencer_1";
			this.ctrl_vencer_1.OutputFormat = resources.GetString("ctrl_vencer_1.OutputFormat");
			this.ctrl_vencer_1.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_1.Text = null;
			this.ctrl_vencer_1.Top = 0.15F;
			this.ctrl_vencer_1.Width = 0.405F;
			// 
			// ctrl_vencer_2
			// 
			this.ctrl_vencer_2.DataField = "ClienteClave";
			this.ctrl_vencer_2.Height = 0.14F;
			this.ctrl_vencer_2.Left = 1.175F;
			this.ctrl_vencer_2.MultiLine = false;
			this.ctrl_vencer_2.Name = "ctrl_vencer_2";
			this.ctrl_vencer_2.OutputFormat = resources.GetString("ctrl_vencer_2.OutputFormat");
			this.ctrl_vencer_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_2.Text = null;
			this.ctrl_vencer_2.Top = 0.15F;
			this.ctrl_vencer_2.Width = 0.6359999F;
			// 
			// ctrl_vencer_5
			// 
			this.ctrl_vencer_5.DataField = "Fecha";
			this.ctrl_vencer_5.Height = 0.14F;
			this.ctrl_vencer_5.Left = 3.942F;
			this.ctrl_vencer_5.MultiLine = false;
			this.ctrl_vencer_5.Name = "ctrl_vencer_5";
			this.ctrl_vencer_5.OutputFormat = resources.GetString("ctrl_vencer_5.OutputFormat");
			this.ctrl_vencer_5.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.ctrl_vencer_5.Text = "210212";
			this.ctrl_vencer_5.Top = 0.15F;
			this.ctrl_vencer_5.Width = 0.4749999F;
			// 
			// ctrl_vencer_3
			// 
			this.ctrl_vencer_3.DataField = "Documento";
			this.ctrl_vencer_3.Height = 0.13F;
			this.ctrl_vencer_3.Left = 2.0F;
			this.ctrl_vencer_3.MultiLine = false;
			this.ctrl_vencer_3.Name = "ctrl_vencer_3";
			this.ctrl_vencer_3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_3.Text = null;
			this.ctrl_vencer_3.Top = 0.15F;
			this.ctrl_vencer_3.Width = 0.7360001F;
			// 
			// ctrl_vencer_6
			// 
			this.ctrl_vencer_6.DataField = "FechaVencimientoVencer";
			this.ctrl_vencer_6.Height = 0.13F;
			this.ctrl_vencer_6.Left = 4.468F;
			this.ctrl_vencer_6.Name = "ctrl_vencer_6";
			this.ctrl_vencer_6.OutputFormat = resources.GetString("ctrl_vencer_6.OutputFormat");
			this.ctrl_vencer_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_6.Text = "122112";
			this.ctrl_vencer_6.Top = 0.15F;
			this.ctrl_vencer_6.Width = 0.644001F;
			// 
			// ctrl_vencer_7
			// 
			this.ctrl_vencer_7.DataField = "ImporteVencer";
			this.ctrl_vencer_7.Height = 0.14F;
			this.ctrl_vencer_7.Left = 6.503F;
			this.ctrl_vencer_7.Name = "ctrl_vencer_7";
			this.ctrl_vencer_7.OutputFormat = resources.GetString("ctrl_vencer_7.OutputFormat");
			this.ctrl_vencer_7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencer_7.Text = null;
			this.ctrl_vencer_7.Top = 0.15F;
			this.ctrl_vencer_7.Width = 0.7660003F;
			// 
			// ctrl_vencer_8
			// 
			this.ctrl_vencer_8.DataField = "DiasPagoVencer";
			this.ctrl_vencer_8.Height = 0.14F;
			this.ctrl_vencer_8.Left = 7.299001F;
			this.ctrl_vencer_8.MultiLine = false;
			this.ctrl_vencer_8.Name = "ctrl_vencer_8";
			this.ctrl_vencer_8.OutputFormat = resources.GetString("ctrl_vencer_8.OutputFormat");
			this.ctrl_vencer_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_8.Text = "123";
			this.ctrl_vencer_8.Top = 0.15F;
			this.ctrl_vencer_8.Width = 0.2220006F;
			// 
			// ctrl_vencido_8
			// 
			this.ctrl_vencido_8.DataField = "DiasPagosVencido";
			this.ctrl_vencido_8.Height = 0.14F;
			this.ctrl_vencido_8.Left = 5.422001F;
			this.ctrl_vencido_8.MultiLine = false;
			this.ctrl_vencido_8.Name = "ctrl_vencido_8";
			this.ctrl_vencido_8.OutputFormat = resources.GetString("ctrl_vencido_8.OutputFormat");
			this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_8.Text = null;
			this.ctrl_vencido_8.Top = 0F;
			this.ctrl_vencido_8.Width = 0.2659993F;
			// 
			// ctrl_vencido_4
			// 
			this.ctrl_vencido_4.CanShrink = true;
			this.ctrl_vencido_4.DataField = "facturaProveedor";
			this.ctrl_vencido_4.Height = 0.14F;
			this.ctrl_vencido_4.Left = 2.935F;
			this.ctrl_vencido_4.Name = "ctrl_vencido_4";
			this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencido_4.Text = "123456789";
			this.ctrl_vencido_4.Top = 0F;
			this.ctrl_vencido_4.Width = 0.7199999F;
			// 
			// ctrl_vencer_4
			// 
			this.ctrl_vencer_4.CanShrink = true;
			this.ctrl_vencer_4.DataField = "facturaProveedor";
			this.ctrl_vencer_4.Height = 0.13F;
			this.ctrl_vencer_4.Left = 2.935F;
			this.ctrl_vencer_4.Name = "ctrl_vencer_4";
			this.ctrl_vencer_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.ctrl_vencer_4.Text = "123456789";
			this.ctrl_vencer_4.Top = 0.15F;
			this.ctrl_vencer_4.Width = 0.7199999F;
			// 
			// ctrl_vencido_9
			// 
			this.ctrl_vencido_9.DataField = "SaldoComprobanteVencido";
			this.ctrl_vencido_9.Height = 0.14F;
			this.ctrl_vencido_9.Left = 7.58F;
			this.ctrl_vencido_9.MultiLine = false;
			this.ctrl_vencido_9.Name = "ctrl_vencido_9";
			this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
			this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencido_9.Text = null;
			this.ctrl_vencido_9.Top = 0F;
			this.ctrl_vencido_9.Width = 0.7789994F;
			// 
			// ctrl_vencer_9
			// 
			this.ctrl_vencer_9.DataField = "SaldoComprobanteVencer";
			this.ctrl_vencer_9.Height = 0.14F;
			this.ctrl_vencer_9.Left = 7.58F;
			this.ctrl_vencer_9.MultiLine = false;
			this.ctrl_vencer_9.Name = "ctrl_vencer_9";
			this.ctrl_vencer_9.OutputFormat = resources.GetString("ctrl_vencer_9.OutputFormat");
			this.ctrl_vencer_9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.ctrl_vencer_9.Text = null;
			this.ctrl_vencer_9.Top = 0.15F;
			this.ctrl_vencer_9.Width = 0.7789994F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 8.368999F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.0439992F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 8.368999F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = ".";
			this.textBox14.Top = 0.15F;
			this.textBox14.Width = 0.0439992F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 7.329F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox38.Text = ".";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.0439992F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 5.422001F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox39.Text = ".";
			this.textBox39.Top = 0.14F;
			this.textBox39.Width = 0.0439992F;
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
            this.textBox48});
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
			this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtSaldoGeneral.Left = 7.58F;
			this.txtSaldoGeneral.MultiLine = false;
			this.txtSaldoGeneral.Name = "txtSaldoGeneral";
			this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
			this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
			this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSaldoGeneral.Text = null;
			this.txtSaldoGeneral.Top = 0F;
			this.txtSaldoGeneral.Width = 0.7789994F;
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
			this.txtVencidoGeneral.Left = 5.712001F;
			this.txtVencidoGeneral.MultiLine = false;
			this.txtVencidoGeneral.Name = "txtVencidoGeneral";
			this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
			this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
			this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtVencidoGeneral.Text = null;
			this.txtVencidoGeneral.Top = 0F;
			this.txtVencidoGeneral.Width = 0.7720005F;
			// 
			// txtVencerGeneral
			// 
			this.txtVencerGeneral.DataField = "ImporteVencer";
			this.txtVencerGeneral.Height = 0.14F;
			this.txtVencerGeneral.Left = 6.503001F;
			this.txtVencerGeneral.MultiLine = false;
			this.txtVencerGeneral.Name = "txtVencerGeneral";
			this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
			this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerGeneral.SummaryGroup = "groupHeader1";
			this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtVencerGeneral.Text = null;
			this.txtVencerGeneral.Top = 0F;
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
			this.textBox24.Left = 8.369002F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox48.Text = ".";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.0439992F;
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
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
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
            this.textBox46});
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
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtVencidoEmpresa.Left = 5.712F;
			this.txtVencidoEmpresa.MultiLine = false;
			this.txtVencidoEmpresa.Name = "txtVencidoEmpresa";
			this.txtVencidoEmpresa.OutputFormat = resources.GetString("txtVencidoEmpresa.OutputFormat");
			this.txtVencidoEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoEmpresa.SummaryGroup = "groupEmpresa";
			this.txtVencidoEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoEmpresa.Text = null;
			this.txtVencidoEmpresa.Top = 0F;
			this.txtVencidoEmpresa.Width = 0.7720005F;
			// 
			// txtVencerEmpresa
			// 
			this.txtVencerEmpresa.DataField = "ImporteVencer";
			this.txtVencerEmpresa.Height = 0.14F;
			this.txtVencerEmpresa.Left = 6.503F;
			this.txtVencerEmpresa.MultiLine = false;
			this.txtVencerEmpresa.Name = "txtVencerEmpresa";
			this.txtVencerEmpresa.OutputFormat = resources.GetString("txtVencerEmpresa.OutputFormat");
			this.txtVencerEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerEmpresa.SummaryGroup = "groupEmpresa";
			this.txtVencerEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerEmpresa.Text = null;
			this.txtVencerEmpresa.Top = 0F;
			this.txtVencerEmpresa.Width = 0.7660003F;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "ImporteMovimiento";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 7.58F;
			this.textBox17.MultiLine = false;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox17.SummaryGroup = "groupEmpresa";
			this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.7789994F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 8.368999F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = ".";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 1.757F;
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
            this.textBox45});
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
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtVencidoSucursal.Left = 5.712F;
			this.txtVencidoSucursal.MultiLine = false;
			this.txtVencidoSucursal.Name = "txtVencidoSucursal";
			this.txtVencidoSucursal.OutputFormat = resources.GetString("txtVencidoSucursal.OutputFormat");
			this.txtVencidoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoSucursal.SummaryGroup = "groupSucursal";
			this.txtVencidoSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoSucursal.Text = null;
			this.txtVencidoSucursal.Top = 0F;
			this.txtVencidoSucursal.Width = 0.7720005F;
			// 
			// txtVencerSucursal
			// 
			this.txtVencerSucursal.DataField = "ImporteVencer";
			this.txtVencerSucursal.Height = 0.14F;
			this.txtVencerSucursal.Left = 6.503F;
			this.txtVencerSucursal.MultiLine = false;
			this.txtVencerSucursal.Name = "txtVencerSucursal";
			this.txtVencerSucursal.OutputFormat = resources.GetString("txtVencerSucursal.OutputFormat");
			this.txtVencerSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerSucursal.SummaryGroup = "groupSucursal";
			this.txtVencerSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerSucursal.Text = null;
			this.txtVencerSucursal.Top = 0F;
			this.txtVencerSucursal.Width = 0.7660003F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "ImporteMovimiento";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 7.58F;
			this.textBox9.MultiLine = false;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox9.SummaryGroup = "groupSucursal";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.7789994F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 8.369F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = ".";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.0439992F;
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.14F;
			this.textBox45.Left = 3.735F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox45.Text = ".";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 1.757F;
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
            this.textBox44});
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
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtVencidoCuenta.Left = 5.712F;
			this.txtVencidoCuenta.MultiLine = false;
			this.txtVencidoCuenta.Name = "txtVencidoCuenta";
			this.txtVencidoCuenta.OutputFormat = resources.GetString("txtVencidoCuenta.OutputFormat");
			this.txtVencidoCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoCuenta.SummaryGroup = "groupCuenta";
			this.txtVencidoCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoCuenta.Text = null;
			this.txtVencidoCuenta.Top = 0F;
			this.txtVencidoCuenta.Width = 0.7720005F;
			// 
			// txtVencerCuenta
			// 
			this.txtVencerCuenta.DataField = "ImporteVencer";
			this.txtVencerCuenta.Height = 0.14F;
			this.txtVencerCuenta.Left = 6.503F;
			this.txtVencerCuenta.MultiLine = false;
			this.txtVencerCuenta.Name = "txtVencerCuenta";
			this.txtVencerCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerCuenta.SummaryGroup = "groupCuenta";
			this.txtVencerCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerCuenta.Text = null;
			this.txtVencerCuenta.Top = 0F;
			this.txtVencerCuenta.Width = 0.7660003F;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "ImporteMovimiento";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 7.58F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox6.SummaryGroup = "groupCuenta";
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.7789994F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 8.369F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox44.Text = ".";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 1.757F;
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
			this.textBox49.Left = 0.7730001F;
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
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
				"; white-space: nowrap; ddo-char-set: 1";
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
            this.textBox43});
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
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtVencidoGrupo.Left = 5.712F;
			this.txtVencidoGrupo.MultiLine = false;
			this.txtVencidoGrupo.Name = "txtVencidoGrupo";
			this.txtVencidoGrupo.OutputFormat = resources.GetString("txtVencidoGrupo.OutputFormat");
			this.txtVencidoGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoGrupo.SummaryGroup = "groupGrupo";
			this.txtVencidoGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoGrupo.Text = null;
			this.txtVencidoGrupo.Top = 0F;
			this.txtVencidoGrupo.Width = 0.7720005F;
			// 
			// txtVencerGrupo
			// 
			this.txtVencerGrupo.DataField = "ImporteVencer";
			this.txtVencerGrupo.Height = 0.14F;
			this.txtVencerGrupo.Left = 6.503F;
			this.txtVencerGrupo.MultiLine = false;
			this.txtVencerGrupo.Name = "txtVencerGrupo";
			this.txtVencerGrupo.OutputFormat = resources.GetString("txtVencerGrupo.OutputFormat");
			this.txtVencerGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerGrupo.SummaryGroup = "groupGrupo";
			this.txtVencerGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerGrupo.Text = null;
			this.txtVencerGrupo.Top = 0F;
			this.txtVencerGrupo.Width = 0.7660003F;
			// 
			// textBox5
			// 
			this.textBox5.CanGrow = false;
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "ImporteMovimiento";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 7.58F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox5.SummaryGroup = "groupGrupo";
			this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.7789994F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 8.368999F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox43.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox43.Text = ".";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 1.757F;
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
            this.textBox50});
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
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtVendedorVencido.Left = 5.712F;
			this.txtVendedorVencido.MultiLine = false;
			this.txtVendedorVencido.Name = "txtVendedorVencido";
			this.txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
			this.txtVendedorVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVendedorVencido.SummaryGroup = "groupVendedor";
			this.txtVendedorVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencido.Text = null;
			this.txtVendedorVencido.Top = 0F;
			this.txtVendedorVencido.Width = 0.7720005F;
			// 
			// txtVendedorVencer
			// 
			this.txtVendedorVencer.DataField = "ImporteVencer";
			this.txtVendedorVencer.Height = 0.14F;
			this.txtVendedorVencer.Left = 6.503F;
			this.txtVendedorVencer.MultiLine = false;
			this.txtVendedorVencer.Name = "txtVendedorVencer";
			this.txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
			this.txtVendedorVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVendedorVencer.SummaryGroup = "groupVendedor";
			this.txtVendedorVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencer.Text = null;
			this.txtVendedorVencer.Top = 0F;
			this.txtVendedorVencer.Width = 0.7660003F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "ImporteMovimiento";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 7.58F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox3.SummaryGroup = "groupVendedor";
			this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.7789994F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 8.368999F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox50.Text = ".";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 1.757F;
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
			this.txtCuenta.Left = 0.64F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCuenta.Text = null;
			this.txtCuenta.Top = 0F;
			this.txtCuenta.Width = 0.41F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 8.279F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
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
            this.textBox47});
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
			this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
				"-space: nowrap; ddo-char-set: 1";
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
			this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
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
			this.txtVencidoCliente.Left = 5.712F;
			this.txtVencidoCliente.MultiLine = false;
			this.txtVencidoCliente.Name = "txtVencidoCliente";
			this.txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
			this.txtVencidoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencidoCliente.SummaryGroup = "groupCliente";
			this.txtVencidoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencidoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencidoCliente.Text = null;
			this.txtVencidoCliente.Top = 0F;
			this.txtVencidoCliente.Width = 0.7720005F;
			// 
			// txtVencerCliente
			// 
			this.txtVencerCliente.DataField = "ImporteVencer";
			this.txtVencerCliente.Height = 0.14F;
			this.txtVencerCliente.Left = 6.503F;
			this.txtVencerCliente.MultiLine = false;
			this.txtVencerCliente.Name = "txtVencerCliente";
			this.txtVencerCliente.OutputFormat = resources.GetString("txtVencerCliente.OutputFormat");
			this.txtVencerCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.txtVencerCliente.SummaryGroup = "groupCliente";
			this.txtVencerCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVencerCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVencerCliente.Text = null;
			this.txtVencerCliente.Top = 0F;
			this.txtVencerCliente.Width = 0.7660003F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "ImporteMovimiento";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 7.58F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox4.SummaryGroup = "groupCliente";
			this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.7789994F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 8.369001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: left; text-decoration: underline; ddo-char-set: 1";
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
			this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox42.Text = ".";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 1.757F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 7.329F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox47.Text = ".";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.0439992F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox63,
            this.textBox64,
            this.textBox66,
            this.textBox68,
            this.textBox70,
            this.textBox71,
            this.textBox10,
            this.textBox12,
            this.textBox1,
            this.textBox2,
            this.textBox11,
            this.textBox13,
            this.lblNombreCliente,
            this.textBox40,
            this.txtEtiquetaSaldo,
            this.textBox7,
            this.textBox8,
            this.textBox25,
            this.textBox52,
            this.textBox53});
			this.groupHeader1.Height = 0.59175F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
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
			this.textBox64.Left = 0.645F;
			this.textBox64.Name = "textBox64";
			this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox64.Text = "Cuenta";
			this.textBox64.Top = 0.208F;
			this.textBox64.Width = 0.405F;
			// 
			// textBox66
			// 
			this.textBox66.CanShrink = true;
			this.textBox66.Height = 0.155F;
			this.textBox66.Left = 1.175F;
			this.textBox66.Name = "textBox66";
			this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox66.Text = "Proveedor";
			this.textBox66.Top = 0.208F;
			this.textBox66.Width = 0.6359999F;
			// 
			// textBox68
			// 
			this.textBox68.CanShrink = true;
			this.textBox68.Height = 0.155F;
			this.textBox68.Left = 3.942F;
			this.textBox68.Name = "textBox68";
			this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox68.Text = "Fecha";
			this.textBox68.Top = 0.208F;
			this.textBox68.Width = 0.4749999F;
			// 
			// textBox70
			// 
			this.textBox70.CanShrink = true;
			this.textBox70.Height = 0.155F;
			this.textBox70.Left = 2F;
			this.textBox70.Name = "textBox70";
			this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox70.Text = "Referencia";
			this.textBox70.Top = 0.208F;
			this.textBox70.Width = 0.7360001F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.Height = 0.155F;
			this.textBox71.Left = 4.468F;
			this.textBox71.Name = "textBox71";
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox71.Text = "Fecha";
			this.textBox71.Top = 0.208F;
			this.textBox71.Width = 0.644001F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.155F;
			this.textBox10.Left = 5.712F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox10.Text = "Vencido";
			this.textBox10.Top = 0.383F;
			this.textBox10.Width = 0.7720005F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.155F;
			this.textBox12.Left = 6.503F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = "Por Vencer";
			this.textBox12.Top = 0.383F;
			this.textBox12.Width = 0.7660003F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.155F;
			this.textBox1.Left = 5.422F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Días";
			this.textBox1.Top = 0.383F;
			this.textBox1.Width = 0.2659993F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.155F;
			this.textBox2.Left = 7.299002F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Días";
			this.textBox2.Top = 0.383F;
			this.textBox2.Width = 0.2620006F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.155F;
			this.textBox11.Left = 2.935F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = "Factura";
			this.textBox11.Top = 0.208F;
			this.textBox11.Width = 0.7199999F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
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
			this.textBox40.Left = 8.369F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox40.Text = ".";
			this.textBox40.Top = 0.383F;
			this.textBox40.Width = 0.044F;
			// 
			// txtEtiquetaSaldo
			// 
			this.txtEtiquetaSaldo.CanShrink = true;
			this.txtEtiquetaSaldo.Height = 0.155F;
			this.txtEtiquetaSaldo.Left = 7.58F;
			this.txtEtiquetaSaldo.Name = "txtEtiquetaSaldo";
			this.txtEtiquetaSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.txtEtiquetaSaldo.Text = "Total";
			this.txtEtiquetaSaldo.Top = 0.383F;
			this.txtEtiquetaSaldo.Visible = false;
			this.txtEtiquetaSaldo.Width = 0.7789994F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0.02083333F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.Height = 0.155F;
			this.textBox7.Left = 5.422F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox7.Text = "VENCIDO";
			this.textBox7.Top = 0.208F;
			this.textBox7.Width = 1.062F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.155F;
			this.textBox8.Left = 2.935F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox8.Text = "Proveedor";
			this.textBox8.Top = 0.383F;
			this.textBox8.Width = 0.72F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.155F;
			this.textBox25.Left = 3.942F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox25.Text = "Factura";
			this.textBox25.Top = 0.383F;
			this.textBox25.Width = 0.4750001F;
			// 
			// textBox52
			// 
			this.textBox52.CanShrink = true;
			this.textBox52.Height = 0.155F;
			this.textBox52.Left = 4.468F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox52.Text = "Vencimiento";
			this.textBox52.Top = 0.383F;
			this.textBox52.Width = 0.6440003F;
			// 
			// textBox53
			// 
			this.textBox53.CanShrink = true;
			this.textBox53.Height = 0.155F;
			this.textBox53.Left = 6.518F;
			this.textBox53.Name = "textBox53";
			this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox53.Text = "POR VENCER";
			this.textBox53.Top = 0.208F;
			this.textBox53.Width = 1.062F;
			// 
			// rptSaldosCXPALAESP
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.408832F;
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
						"e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
						"lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		} 
		#endregion
	}
}
