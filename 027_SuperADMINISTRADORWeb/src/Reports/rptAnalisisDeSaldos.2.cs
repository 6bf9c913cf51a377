/*
 * Lays out a balance report grouped by company, branch, account, group, seller and client, with
 * amounts subtotaled per group.
 */
using System;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAnalisisDeSaldos.
	/// </summary>
	public partial class rptAnalisisDeSaldos : ActiveReport
	{
		#region ActiveReports Designer generated code
/// <summary>
/// The Sections.Add order sets the group nesting, so footers close innermost first.
/// </summary>
private void InitializeComponent() 
{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAnalisisDeSaldos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.txtDias = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtDiagonal = new DataDynamics.ActiveReports.TextBox();
			this.txtPagos = new DataDynamics.ActiveReports.TextBox();
			this.txtPagosVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtDiasVencer = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.txtTotalGeneralImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGeneralVencido = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGeneralVencer = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox92 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.textBox94 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.textBox116 = new DataDynamics.ActiveReports.TextBox();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaVencido = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox85 = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.textBox90 = new DataDynamics.ActiveReports.TextBox();
			this.textBox91 = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.textBox99 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalVencido = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.textBox86 = new DataDynamics.ActiveReports.TextBox();
			this.textBox87 = new DataDynamics.ActiveReports.TextBox();
			this.textBox88 = new DataDynamics.ActiveReports.TextBox();
			this.textBox101 = new DataDynamics.ActiveReports.TextBox();
			this.textBox102 = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaVencido = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.textBox60 = new DataDynamics.ActiveReports.TextBox();
			this.textBox61 = new DataDynamics.ActiveReports.TextBox();
			this.textBox104 = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.groupGrupo = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderGrupo = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupo = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterGrupo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoVencido = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.textBox82 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox107 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorVencido = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.textBox81 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox110 = new DataDynamics.ActiveReports.TextBox();
			this.textBox111 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
			this.txtTelefonos = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.txtClienteImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteVencer = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteVencido = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocAfectaCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox113 = new DataDynamics.ActiveReports.TextBox();
			this.textBox114 = new DataDynamics.ActiveReports.TextBox();
			this.textBox117 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.line1 = new DataDynamics.ActiveReports.Line();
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
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.textBox73 = new DataDynamics.ActiveReports.TextBox();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
			this.textBox76 = new DataDynamics.ActiveReports.TextBox();
			this.textBox77 = new DataDynamics.ActiveReports.TextBox();
			this.textBox78 = new DataDynamics.ActiveReports.TextBox();
			this.textBox80 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiagonal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPagos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPagosVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiasVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteVencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteVencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocAfectaCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox19,
            this.textBox18,
            this.textBox20,
            this.textBox21,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.txtDias,
            this.textBox12,
            this.txtDiagonal,
            this.txtPagos,
            this.txtPagosVencer,
            this.txtDiasVencer});
			this.detail.Height = 0.1584167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox17
			// 
			this.textBox17.DataField = "EmpresaClave";
			this.textBox17.Height = 0.15F;
			this.textBox17.Left = 0F;
			this.textBox17.MultiLine = false;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.24F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = "SucursalClave";
			this.textBox19.Height = 0.15F;
			this.textBox19.Left = 0.24F;
			this.textBox19.MultiLine = false;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.25F;
			// 
			// textBox18
			// 
			this.textBox18.DataField = "CuentaClave";
			this.textBox18.Height = 0.15F;
			this.textBox18.Left = 0.49F;
			this.textBox18.MultiLine = false;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox18.Text = null;
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.3F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "GrupoClave";
			this.textBox20.Height = 0.15F;
			this.textBox20.Left = 0.802F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.18F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "ClienteClave";
			this.textBox21.Height = 0.15F;
			this.textBox21.Left = 0.98F;
			this.textBox21.MultiLine = false;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.5F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "NumeroPoliza";
			this.textBox3.Height = 0.15F;
			this.textBox3.Left = 1.49F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.51F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "Fecha";
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 2F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.45F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "ConceptoClave";
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 2.45F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.26F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "Documento";
			this.textBox6.Height = 0.15F;
			this.textBox6.Left = 2.73F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.58F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "DocumentoAfecta";
			this.textBox8.Height = 0.15F;
			this.textBox8.Left = 4.11F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.84F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "ImporteMovimiento";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 3.33F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.72F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "ImporteVencido";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 4.98F;
			this.textBox10.MultiLine = false;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.78F;
			// 
			// txtDias
			// 
			this.txtDias.Height = 0.15F;
			this.txtDias.Left = 5.78F;
			this.txtDias.MultiLine = false;
			this.txtDias.Name = "txtDias";
			this.txtDias.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtDias.Text = null;
			this.txtDias.Top = 0F;
			this.txtDias.Width = 0.27F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "ImporteVencer";
			this.textBox12.Height = 0.15F;
			this.textBox12.Left = 6.52F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.83F;
			// 
			// txtDiagonal
			// 
			this.txtDiagonal.Height = 0.15F;
			this.txtDiagonal.Left = 6.085001F;
			this.txtDiagonal.MultiLine = false;
			this.txtDiagonal.Name = "txtDiagonal";
			this.txtDiagonal.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.txtDiagonal.Text = "/";
			this.txtDiagonal.Top = 0F;
			this.txtDiagonal.Width = 0.07000028F;
			// 
			// txtPagos
			// 
			this.txtPagos.Height = 0.15F;
			this.txtPagos.Left = 6.174F;
			this.txtPagos.MultiLine = false;
			this.txtPagos.Name = "txtPagos";
			this.txtPagos.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.txtPagos.Text = null;
			this.txtPagos.Top = 0.002F;
			this.txtPagos.Width = 0.32F;
			// 
			// txtPagosVencer
			// 
			this.txtPagosVencer.Height = 0.15F;
			this.txtPagosVencer.Left = 7.837F;
			this.txtPagosVencer.MultiLine = false;
			this.txtPagosVencer.Name = "txtPagosVencer";
			this.txtPagosVencer.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.txtPagosVencer.Text = null;
			this.txtPagosVencer.Top = 0.002F;
			this.txtPagosVencer.Width = 0.27F;
			// 
			// txtDiasVencer
			// 
			this.txtDiasVencer.Height = 0.15F;
			this.txtDiasVencer.Left = 7.413F;
			this.txtDiasVencer.MultiLine = false;
			this.txtDiasVencer.Name = "txtDiasVencer";
			this.txtDiasVencer.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtDiasVencer.Text = null;
			this.txtDiasVencer.Top = 0F;
			this.txtDiasVencer.Width = 0.3800001F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			this.reportHeader1.Tag = "";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalGeneralImporte,
            this.txtTotalGeneralVencido,
            this.txtTotalGeneralVencer,
            this.textBox25,
            this.textBox41,
            this.textBox92,
            this.textBox93,
            this.textBox94,
            this.textBox95,
            this.textBox96,
            this.textBox116,
            this.textBox123});
			this.reportFooter1.Height = 0.18F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// label24
			// 
			this.label24.Height = 0.15F;
			this.label24.HyperLink = null;
			this.label24.Left = 0.64F;
			this.label24.MultiLine = false;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.label24.Text = "Total General";
			this.label24.Top = 0F;
			this.label24.Width = 1.592F;
			// 
			// txtTotalGeneralImporte
			// 
			this.txtTotalGeneralImporte.DataField = "ImporteMovimiento";
			this.txtTotalGeneralImporte.Height = 0.15F;
			this.txtTotalGeneralImporte.Left = 3.21F;
			this.txtTotalGeneralImporte.Name = "txtTotalGeneralImporte";
			this.txtTotalGeneralImporte.OutputFormat = resources.GetString("txtTotalGeneralImporte.OutputFormat");
			this.txtTotalGeneralImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtTotalGeneralImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalGeneralImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralImporte.Text = null;
			this.txtTotalGeneralImporte.Top = 0F;
			this.txtTotalGeneralImporte.Width = 0.84F;
			// 
			// txtTotalGeneralVencido
			// 
			this.txtTotalGeneralVencido.DataField = "ImporteVencido";
			this.txtTotalGeneralVencido.Height = 0.15F;
			this.txtTotalGeneralVencido.Left = 4.98F;
			this.txtTotalGeneralVencido.Name = "txtTotalGeneralVencido";
			this.txtTotalGeneralVencido.OutputFormat = resources.GetString("txtTotalGeneralVencido.OutputFormat");
			this.txtTotalGeneralVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtTotalGeneralVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalGeneralVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralVencido.Text = null;
			this.txtTotalGeneralVencido.Top = 0F;
			this.txtTotalGeneralVencido.Width = 0.78F;
			// 
			// txtTotalGeneralVencer
			// 
			this.txtTotalGeneralVencer.DataField = "ImporteVencer";
			this.txtTotalGeneralVencer.Height = 0.15F;
			this.txtTotalGeneralVencer.Left = 6.52F;
			this.txtTotalGeneralVencer.Name = "txtTotalGeneralVencer";
			this.txtTotalGeneralVencer.OutputFormat = resources.GetString("txtTotalGeneralVencer.OutputFormat");
			this.txtTotalGeneralVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtTotalGeneralVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalGeneralVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralVencer.Text = null;
			this.txtTotalGeneralVencer.Top = 0F;
			this.txtTotalGeneralVencer.Width = 0.83F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "Documento";
			this.textBox25.DistinctField = "Documento";
			this.textBox25.Height = 0.15F;
			this.textBox25.Left = 2.6F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox25.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox25.SummaryGroup = "groupCliente";
			this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.58F;
			// 
			// textBox41
			// 
			this.textBox41.Height = 0.15F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.57F;
			// 
			// textBox92
			// 
			this.textBox92.Height = 0.15F;
			this.textBox92.Left = 5.78F;
			this.textBox92.MultiLine = false;
			this.textBox92.Name = "textBox92";
			this.textBox92.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox92.Text = null;
			this.textBox92.Top = 0F;
			this.textBox92.Width = 0.27F;
			// 
			// textBox93
			// 
			this.textBox93.Height = 0.15F;
			this.textBox93.Left = 6.085001F;
			this.textBox93.MultiLine = false;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox93.Text = null;
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.07000028F;
			// 
			// textBox94
			// 
			this.textBox94.Height = 0.15F;
			this.textBox94.Left = 6.174F;
			this.textBox94.MultiLine = false;
			this.textBox94.Name = "textBox94";
			this.textBox94.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox94.Text = null;
			this.textBox94.Top = 0.002F;
			this.textBox94.Width = 0.32F;
			// 
			// textBox95
			// 
			this.textBox95.Height = 0.15F;
			this.textBox95.Left = 7.837F;
			this.textBox95.MultiLine = false;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox95.Text = null;
			this.textBox95.Top = 0.002F;
			this.textBox95.Width = 0.27F;
			// 
			// textBox96
			// 
			this.textBox96.Height = 0.15F;
			this.textBox96.Left = 7.413F;
			this.textBox96.MultiLine = false;
			this.textBox96.Name = "textBox96";
			this.textBox96.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.3800001F;
			// 
			// textBox116
			// 
			this.textBox116.Height = 0.15F;
			this.textBox116.Left = 4.11F;
			this.textBox116.MultiLine = false;
			this.textBox116.Name = "textBox116";
			this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
			this.textBox116.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox116.Text = null;
			this.textBox116.Top = 0F;
			this.textBox116.Width = 0.84F;
			// 
			// textBox123
			// 
			this.textBox123.Height = 0.15F;
			this.textBox123.Left = 2.32F;
			this.textBox123.MultiLine = false;
			this.textBox123.Name = "textBox123";
			this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
			this.textBox123.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox123.Text = null;
			this.textBox123.Top = 0F;
			this.textBox123.Width = 0.26F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox37});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.15F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.15F;
			this.txtHeaderEmpresa.Left = 0.573F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.315F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.15F;
			this.txtEmpresa.Left = 0.8840001F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 7.223F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.15F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox37.Text = "Empresa:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.57F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.txtEmpresaImporte,
            this.txtEmpresaVencer,
            this.txtEmpresaVencido,
            this.textBox33,
            this.textBox51,
            this.textBox56,
            this.textBox85,
            this.textBox89,
            this.textBox90,
            this.textBox91,
            this.textBox98,
            this.textBox99,
            this.textBox122});
			this.groupFooterEmpresa.Height = 0.3040833F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// textBox35
			// 
			this.textBox35.Height = 0.15F;
			this.textBox35.Left = 0.64F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox35.Text = "Empresa";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 1.8F;
			// 
			// txtEmpresaImporte
			// 
			this.txtEmpresaImporte.DataField = "ImporteMovimiento";
			this.txtEmpresaImporte.Height = 0.15F;
			this.txtEmpresaImporte.Left = 3.33F;
			this.txtEmpresaImporte.Name = "txtEmpresaImporte";
			this.txtEmpresaImporte.OutputFormat = resources.GetString("txtEmpresaImporte.OutputFormat");
			this.txtEmpresaImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtEmpresaImporte.SummaryGroup = "groupEmpresa";
			this.txtEmpresaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaImporte.Text = null;
			this.txtEmpresaImporte.Top = 0F;
			this.txtEmpresaImporte.Width = 0.72F;
			// 
			// txtEmpresaVencer
			// 
			this.txtEmpresaVencer.DataField = "ImporteVencer";
			this.txtEmpresaVencer.Height = 0.15F;
			this.txtEmpresaVencer.Left = 6.52F;
			this.txtEmpresaVencer.Name = "txtEmpresaVencer";
			this.txtEmpresaVencer.OutputFormat = resources.GetString("txtEmpresaVencer.OutputFormat");
			this.txtEmpresaVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtEmpresaVencer.SummaryGroup = "groupEmpresa";
			this.txtEmpresaVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaVencer.Text = null;
			this.txtEmpresaVencer.Top = 0F;
			this.txtEmpresaVencer.Width = 0.83F;
			// 
			// txtEmpresaVencido
			// 
			this.txtEmpresaVencido.DataField = "ImporteVencido";
			this.txtEmpresaVencido.Height = 0.15F;
			this.txtEmpresaVencido.Left = 4.98F;
			this.txtEmpresaVencido.Name = "txtEmpresaVencido";
			this.txtEmpresaVencido.OutputFormat = resources.GetString("txtEmpresaVencido.OutputFormat");
			this.txtEmpresaVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtEmpresaVencido.SummaryGroup = "groupEmpresa";
			this.txtEmpresaVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaVencido.Text = null;
			this.txtEmpresaVencido.Top = 0F;
			this.txtEmpresaVencido.Width = 0.78F;
			// 
			// textBox33
			// 
			this.textBox33.DataField = "Documento";
			this.textBox33.DistinctField = "Documento";
			this.textBox33.Height = 0.15F;
			this.textBox33.Left = 2.73F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox33.SummaryGroup = "groupEmpresa";
			this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.58F;
			// 
			// textBox51
			// 
			this.textBox51.Height = 0.15F;
			this.textBox51.Left = 0F;
			this.textBox51.Name = "textBox51";
			this.textBox51.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox51.Text = null;
			this.textBox51.Top = 0.15F;
			this.textBox51.Width = 8.107F;
			// 
			// textBox56
			// 
			this.textBox56.Height = 0.15F;
			this.textBox56.Left = 4.11F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox56.Text = null;
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.84F;
			// 
			// textBox85
			// 
			this.textBox85.Height = 0.15F;
			this.textBox85.Left = 0F;
			this.textBox85.Name = "textBox85";
			this.textBox85.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox85.Text = "Total";
			this.textBox85.Top = 0F;
			this.textBox85.Width = 0.57F;
			// 
			// textBox89
			// 
			this.textBox89.Height = 0.15F;
			this.textBox89.Left = 5.78F;
			this.textBox89.MultiLine = false;
			this.textBox89.Name = "textBox89";
			this.textBox89.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox89.Text = null;
			this.textBox89.Top = 0F;
			this.textBox89.Width = 0.27F;
			// 
			// textBox90
			// 
			this.textBox90.Height = 0.15F;
			this.textBox90.Left = 6.085001F;
			this.textBox90.MultiLine = false;
			this.textBox90.Name = "textBox90";
			this.textBox90.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox90.Text = null;
			this.textBox90.Top = 0F;
			this.textBox90.Width = 0.07000028F;
			// 
			// textBox91
			// 
			this.textBox91.Height = 0.15F;
			this.textBox91.Left = 6.174F;
			this.textBox91.MultiLine = false;
			this.textBox91.Name = "textBox91";
			this.textBox91.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox91.Text = null;
			this.textBox91.Top = 0.002F;
			this.textBox91.Width = 0.32F;
			// 
			// textBox98
			// 
			this.textBox98.Height = 0.15F;
			this.textBox98.Left = 7.413F;
			this.textBox98.MultiLine = false;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox98.Text = null;
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.3800001F;
			// 
			// textBox99
			// 
			this.textBox99.Height = 0.15F;
			this.textBox99.Left = 7.837F;
			this.textBox99.MultiLine = false;
			this.textBox99.Name = "textBox99";
			this.textBox99.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox99.Text = null;
			this.textBox99.Top = 0.002F;
			this.textBox99.Width = 0.27F;
			// 
			// textBox122
			// 
			this.textBox122.Height = 0.15F;
			this.textBox122.Left = 2.45F;
			this.textBox122.MultiLine = false;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox122.Text = null;
			this.textBox122.Top = 0F;
			this.textBox122.Width = 0.26F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox36});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.15F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			// 
			// txtHeaderSucursal
			// 
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.15F;
			this.txtHeaderSucursal.Left = 0.573F;
			this.txtHeaderSucursal.MultiLine = false;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.315F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalNombre";
			this.txtSucursal.Height = 0.15F;
			this.txtSucursal.Left = 0.8840001F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 7.223F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.Height = 0.15F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox36.Text = "Sucursal:";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.57F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.txtSucursalImporte,
            this.txtSucursalVencer,
            this.txtSucursalVencido,
            this.textBox31,
            this.textBox50,
            this.textBox55,
            this.textBox84,
            this.textBox86,
            this.textBox87,
            this.textBox88,
            this.textBox101,
            this.textBox102,
            this.textBox121});
			this.groupFooterSucursal.Height = 0.3459167F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// textBox32
			// 
			this.textBox32.Height = 0.15F;
			this.textBox32.Left = 0.64F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox32.Text = "Sucursal";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.8F;
			// 
			// txtSucursalImporte
			// 
			this.txtSucursalImporte.DataField = "ImporteMovimiento";
			this.txtSucursalImporte.Height = 0.15F;
			this.txtSucursalImporte.Left = 3.33F;
			this.txtSucursalImporte.Name = "txtSucursalImporte";
			this.txtSucursalImporte.OutputFormat = resources.GetString("txtSucursalImporte.OutputFormat");
			this.txtSucursalImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtSucursalImporte.SummaryGroup = "groupSucursal";
			this.txtSucursalImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalImporte.Text = null;
			this.txtSucursalImporte.Top = 0F;
			this.txtSucursalImporte.Width = 0.72F;
			// 
			// txtSucursalVencer
			// 
			this.txtSucursalVencer.DataField = "ImporteVencer";
			this.txtSucursalVencer.Height = 0.15F;
			this.txtSucursalVencer.Left = 6.52F;
			this.txtSucursalVencer.Name = "txtSucursalVencer";
			this.txtSucursalVencer.OutputFormat = resources.GetString("txtSucursalVencer.OutputFormat");
			this.txtSucursalVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtSucursalVencer.SummaryGroup = "groupSucursal";
			this.txtSucursalVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalVencer.Text = null;
			this.txtSucursalVencer.Top = 0F;
			this.txtSucursalVencer.Width = 0.83F;
			// 
			// txtSucursalVencido
			// 
			this.txtSucursalVencido.DataField = "ImporteVencido";
			this.txtSucursalVencido.Height = 0.15F;
			this.txtSucursalVencido.Left = 4.98F;
			this.txtSucursalVencido.Name = "txtSucursalVencido";
			this.txtSucursalVencido.OutputFormat = resources.GetString("txtSucursalVencido.OutputFormat");
			this.txtSucursalVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtSucursalVencido.SummaryGroup = "groupSucursal";
			this.txtSucursalVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalVencido.Text = null;
			this.txtSucursalVencido.Top = 0F;
			this.txtSucursalVencido.Width = 0.78F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "Documento";
			this.textBox31.DistinctField = "Documento";
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 2.73F;
			this.textBox31.MultiLine = false;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox31.SummaryGroup = "groupSucursal";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.58F;
			// 
			// textBox50
			// 
			this.textBox50.Height = 0.15F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox50.Text = null;
			this.textBox50.Top = 0.15F;
			this.textBox50.Width = 8.107F;
			// 
			// textBox55
			// 
			this.textBox55.Height = 0.15F;
			this.textBox55.Left = 4.11F;
			this.textBox55.MultiLine = false;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.84F;
			// 
			// textBox84
			// 
			this.textBox84.Height = 0.15F;
			this.textBox84.Left = 0F;
			this.textBox84.Name = "textBox84";
			this.textBox84.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox84.Text = "Total";
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.57F;
			// 
			// textBox86
			// 
			this.textBox86.Height = 0.15F;
			this.textBox86.Left = 5.78F;
			this.textBox86.MultiLine = false;
			this.textBox86.Name = "textBox86";
			this.textBox86.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox86.Text = null;
			this.textBox86.Top = 0F;
			this.textBox86.Width = 0.27F;
			// 
			// textBox87
			// 
			this.textBox87.Height = 0.15F;
			this.textBox87.Left = 6.085001F;
			this.textBox87.MultiLine = false;
			this.textBox87.Name = "textBox87";
			this.textBox87.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox87.Text = null;
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.07000028F;
			// 
			// textBox88
			// 
			this.textBox88.Height = 0.15F;
			this.textBox88.Left = 6.174F;
			this.textBox88.MultiLine = false;
			this.textBox88.Name = "textBox88";
			this.textBox88.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox88.Text = null;
			this.textBox88.Top = 0.002F;
			this.textBox88.Width = 0.32F;
			// 
			// textBox101
			// 
			this.textBox101.Height = 0.15F;
			this.textBox101.Left = 7.413F;
			this.textBox101.MultiLine = false;
			this.textBox101.Name = "textBox101";
			this.textBox101.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox101.Text = null;
			this.textBox101.Top = 0F;
			this.textBox101.Width = 0.3800001F;
			// 
			// textBox102
			// 
			this.textBox102.Height = 0.15F;
			this.textBox102.Left = 7.837F;
			this.textBox102.MultiLine = false;
			this.textBox102.Name = "textBox102";
			this.textBox102.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox102.Text = null;
			this.textBox102.Top = 0.002F;
			this.textBox102.Width = 0.27F;
			// 
			// textBox121
			// 
			this.textBox121.Height = 0.15F;
			this.textBox121.Left = 2.45F;
			this.textBox121.MultiLine = false;
			this.textBox121.Name = "textBox121";
			this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
			this.textBox121.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox121.Text = null;
			this.textBox121.Top = 0F;
			this.textBox121.Width = 0.26F;
			// 
			// groupCuenta
			// 
			this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderCuenta,
            this.txtCuenta,
            this.textBox34});
			this.groupCuenta.DataField = "CuentaClave";
			this.groupCuenta.Height = 0.15F;
			this.groupCuenta.Name = "groupCuenta";
			this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
			// 
			// txtHeaderCuenta
			// 
			this.txtHeaderCuenta.DataField = "CuentaClave";
			this.txtHeaderCuenta.Height = 0.15F;
			this.txtHeaderCuenta.Left = 0.573F;
			this.txtHeaderCuenta.MultiLine = false;
			this.txtHeaderCuenta.Name = "txtHeaderCuenta";
			this.txtHeaderCuenta.OutputFormat = resources.GetString("txtHeaderCuenta.OutputFormat");
			this.txtHeaderCuenta.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtHeaderCuenta.Text = null;
			this.txtHeaderCuenta.Top = 0F;
			this.txtHeaderCuenta.Width = 0.315F;
			// 
			// txtCuenta
			// 
			this.txtCuenta.DataField = "CuentaNombre";
			this.txtCuenta.Height = 0.15F;
			this.txtCuenta.Left = 0.8840001F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtCuenta.Text = null;
			this.txtCuenta.Top = 0F;
			this.txtCuenta.Width = 7.223F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.15F;
			this.textBox34.Left = 0F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox34.Text = "Cuenta:";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.57F;
			// 
			// groupFooterCuenta
			// 
			this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.txtCuentaImporte,
            this.txtCuentaVencer,
            this.txtCuentaVencido,
            this.textBox30,
            this.textBox49,
            this.textBox54,
            this.textBox83,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.textBox104,
            this.textBox105,
            this.textBox120});
			this.groupFooterCuenta.Height = 0.304F;
			this.groupFooterCuenta.Name = "groupFooterCuenta";
			this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
			// 
			// textBox29
			// 
			this.textBox29.Height = 0.15F;
			this.textBox29.Left = 0.64F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox29.Text = "Cuenta";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 1.8F;
			// 
			// txtCuentaImporte
			// 
			this.txtCuentaImporte.DataField = "ImporteMovimiento";
			this.txtCuentaImporte.Height = 0.15F;
			this.txtCuentaImporte.Left = 3.33F;
			this.txtCuentaImporte.Name = "txtCuentaImporte";
			this.txtCuentaImporte.OutputFormat = resources.GetString("txtCuentaImporte.OutputFormat");
			this.txtCuentaImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtCuentaImporte.SummaryGroup = "groupCuenta";
			this.txtCuentaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCuentaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCuentaImporte.Text = null;
			this.txtCuentaImporte.Top = 0F;
			this.txtCuentaImporte.Width = 0.72F;
			// 
			// txtCuentaVencer
			// 
			this.txtCuentaVencer.DataField = "ImporteVencer";
			this.txtCuentaVencer.Height = 0.15F;
			this.txtCuentaVencer.Left = 6.52F;
			this.txtCuentaVencer.Name = "txtCuentaVencer";
			this.txtCuentaVencer.OutputFormat = resources.GetString("txtCuentaVencer.OutputFormat");
			this.txtCuentaVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtCuentaVencer.SummaryGroup = "groupCuenta";
			this.txtCuentaVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCuentaVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCuentaVencer.Text = null;
			this.txtCuentaVencer.Top = 0F;
			this.txtCuentaVencer.Width = 0.83F;
			// 
			// txtCuentaVencido
			// 
			this.txtCuentaVencido.DataField = "ImporteVencido";
			this.txtCuentaVencido.Height = 0.15F;
			this.txtCuentaVencido.Left = 4.98F;
			this.txtCuentaVencido.Name = "txtCuentaVencido";
			this.txtCuentaVencido.OutputFormat = resources.GetString("txtCuentaVencido.OutputFormat");
			this.txtCuentaVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtCuentaVencido.SummaryGroup = "groupCuenta";
			this.txtCuentaVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCuentaVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCuentaVencido.Text = null;
			this.txtCuentaVencido.Top = 0F;
			this.txtCuentaVencido.Width = 0.78F;
			// 
			// textBox30
			// 
			this.textBox30.DataField = "Documento";
			this.textBox30.DistinctField = "Documento";
			this.textBox30.Height = 0.15F;
			this.textBox30.Left = 2.73F;
			this.textBox30.MultiLine = false;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox30.SummaryGroup = "groupCuenta";
			this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox30.Text = null;
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.58F;
			// 
			// textBox49
			// 
			this.textBox49.Height = 0.15F;
			this.textBox49.Left = 0F;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox49.Text = null;
			this.textBox49.Top = 0.15F;
			this.textBox49.Width = 8.107F;
			// 
			// textBox54
			// 
			this.textBox54.Height = 0.15F;
			this.textBox54.Left = 4.11F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.84F;
			// 
			// textBox83
			// 
			this.textBox83.Height = 0.15F;
			this.textBox83.Left = 0F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox83.Text = "Total";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.57F;
			// 
			// textBox59
			// 
			this.textBox59.Height = 0.15F;
			this.textBox59.Left = 5.78F;
			this.textBox59.MultiLine = false;
			this.textBox59.Name = "textBox59";
			this.textBox59.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox59.Text = null;
			this.textBox59.Top = 0F;
			this.textBox59.Width = 0.27F;
			// 
			// textBox60
			// 
			this.textBox60.Height = 0.15F;
			this.textBox60.Left = 6.085001F;
			this.textBox60.MultiLine = false;
			this.textBox60.Name = "textBox60";
			this.textBox60.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox60.Text = null;
			this.textBox60.Top = 0F;
			this.textBox60.Width = 0.07000028F;
			// 
			// textBox61
			// 
			this.textBox61.Height = 0.15F;
			this.textBox61.Left = 6.174F;
			this.textBox61.MultiLine = false;
			this.textBox61.Name = "textBox61";
			this.textBox61.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox61.Text = null;
			this.textBox61.Top = 0.002F;
			this.textBox61.Width = 0.32F;
			// 
			// textBox104
			// 
			this.textBox104.Height = 0.15F;
			this.textBox104.Left = 7.413F;
			this.textBox104.MultiLine = false;
			this.textBox104.Name = "textBox104";
			this.textBox104.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0F;
			this.textBox104.Width = 0.3800001F;
			// 
			// textBox105
			// 
			this.textBox105.Height = 0.15F;
			this.textBox105.Left = 7.837F;
			this.textBox105.MultiLine = false;
			this.textBox105.Name = "textBox105";
			this.textBox105.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0.002F;
			this.textBox105.Width = 0.27F;
			// 
			// textBox120
			// 
			this.textBox120.Height = 0.15F;
			this.textBox120.Left = 2.45F;
			this.textBox120.MultiLine = false;
			this.textBox120.Name = "textBox120";
			this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
			this.textBox120.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 0.26F;
			// 
			// groupGrupo
			// 
			this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderGrupo,
            this.txtGrupo,
            this.textBox16});
			this.groupGrupo.DataField = "GrupoClave";
			this.groupGrupo.Height = 0.15F;
			this.groupGrupo.Name = "groupGrupo";
			this.groupGrupo.Format += new System.EventHandler(this.groupGrupo_Format);
			// 
			// txtHeaderGrupo
			// 
			this.txtHeaderGrupo.DataField = "GrupoClave";
			this.txtHeaderGrupo.Height = 0.15F;
			this.txtHeaderGrupo.Left = 0.573F;
			this.txtHeaderGrupo.MultiLine = false;
			this.txtHeaderGrupo.Name = "txtHeaderGrupo";
			this.txtHeaderGrupo.OutputFormat = resources.GetString("txtHeaderGrupo.OutputFormat");
			this.txtHeaderGrupo.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtHeaderGrupo.Text = null;
			this.txtHeaderGrupo.Top = 0F;
			this.txtHeaderGrupo.Width = 0.315F;
			// 
			// txtGrupo
			// 
			this.txtGrupo.DataField = "GrupoNombre";
			this.txtGrupo.Height = 0.15F;
			this.txtGrupo.Left = 0.8840001F;
			this.txtGrupo.Name = "txtGrupo";
			this.txtGrupo.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtGrupo.Text = null;
			this.txtGrupo.Top = 0F;
			this.txtGrupo.Width = 7.223F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.15F;
			this.textBox16.Left = 0F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox16.Text = "Grupo:";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.57F;
			// 
			// groupFooterGrupo
			// 
			this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtGrupoImporte,
            this.txtGrupoVencer,
            this.txtGrupoVencido,
            this.textBox28,
            this.textBox48,
            this.textBox53,
            this.textBox82,
            this.textBox47,
            this.textBox57,
            this.textBox58,
            this.textBox107,
            this.textBox108,
            this.textBox119});
			this.groupFooterGrupo.Height = 0.304F;
			this.groupFooterGrupo.Name = "groupFooterGrupo";
			this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.15F;
			this.textBox26.Left = 0.64F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox26.Text = "Grupo";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 1.8F;
			// 
			// txtGrupoImporte
			// 
			this.txtGrupoImporte.DataField = "ImporteMovimiento";
			this.txtGrupoImporte.Height = 0.15F;
			this.txtGrupoImporte.Left = 3.33F;
			this.txtGrupoImporte.Name = "txtGrupoImporte";
			this.txtGrupoImporte.OutputFormat = resources.GetString("txtGrupoImporte.OutputFormat");
			this.txtGrupoImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtGrupoImporte.SummaryGroup = "groupGrupo";
			this.txtGrupoImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGrupoImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGrupoImporte.Text = null;
			this.txtGrupoImporte.Top = 0F;
			this.txtGrupoImporte.Width = 0.72F;
			// 
			// txtGrupoVencer
			// 
			this.txtGrupoVencer.DataField = "ImporteVencer";
			this.txtGrupoVencer.Height = 0.15F;
			this.txtGrupoVencer.Left = 6.52F;
			this.txtGrupoVencer.Name = "txtGrupoVencer";
			this.txtGrupoVencer.OutputFormat = resources.GetString("txtGrupoVencer.OutputFormat");
			this.txtGrupoVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtGrupoVencer.SummaryGroup = "groupGrupo";
			this.txtGrupoVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGrupoVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGrupoVencer.Text = null;
			this.txtGrupoVencer.Top = 0F;
			this.txtGrupoVencer.Width = 0.83F;
			// 
			// txtGrupoVencido
			// 
			this.txtGrupoVencido.DataField = "ImporteVencido";
			this.txtGrupoVencido.Height = 0.15F;
			this.txtGrupoVencido.Left = 4.98F;
			this.txtGrupoVencido.Name = "txtGrupoVencido";
			this.txtGrupoVencido.OutputFormat = resources.GetString("txtGrupoVencido.OutputFormat");
			this.txtGrupoVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtGrupoVencido.SummaryGroup = "groupGrupo";
			this.txtGrupoVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGrupoVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGrupoVencido.Text = null;
			this.txtGrupoVencido.Top = 0F;
			this.txtGrupoVencido.Width = 0.78F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "Documento";
			this.textBox28.DistinctField = "Documento";
			this.textBox28.Height = 0.15F;
			this.textBox28.Left = 2.73F;
			this.textBox28.MultiLine = false;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox28.SummaryGroup = "groupGrupo";
			this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox28.Text = null;
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.58F;
			// 
			// textBox48
			// 
			this.textBox48.Height = 0.15F;
			this.textBox48.Left = 0F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox48.Text = null;
			this.textBox48.Top = 0.15F;
			this.textBox48.Width = 8.107F;
			// 
			// textBox53
			// 
			this.textBox53.Height = 0.15F;
			this.textBox53.Left = 4.11F;
			this.textBox53.MultiLine = false;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.84F;
			// 
			// textBox82
			// 
			this.textBox82.Height = 0.15F;
			this.textBox82.Left = 0F;
			this.textBox82.Name = "textBox82";
			this.textBox82.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox82.Text = "Total";
			this.textBox82.Top = 0F;
			this.textBox82.Width = 0.57F;
			// 
			// textBox47
			// 
			this.textBox47.Height = 0.15F;
			this.textBox47.Left = 5.78F;
			this.textBox47.MultiLine = false;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox47.Text = null;
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.27F;
			// 
			// textBox57
			// 
			this.textBox57.Height = 0.15F;
			this.textBox57.Left = 6.085001F;
			this.textBox57.MultiLine = false;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox57.Text = null;
			this.textBox57.Top = 0F;
			this.textBox57.Width = 0.07000028F;
			// 
			// textBox58
			// 
			this.textBox58.Height = 0.15F;
			this.textBox58.Left = 6.174F;
			this.textBox58.MultiLine = false;
			this.textBox58.Name = "textBox58";
			this.textBox58.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox58.Text = null;
			this.textBox58.Top = 0.002F;
			this.textBox58.Width = 0.32F;
			// 
			// textBox107
			// 
			this.textBox107.Height = 0.15F;
			this.textBox107.Left = 7.413F;
			this.textBox107.MultiLine = false;
			this.textBox107.Name = "textBox107";
			this.textBox107.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox107.Text = null;
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.3800001F;
			// 
			// textBox108
			// 
			this.textBox108.Height = 0.15F;
			this.textBox108.Left = 7.837F;
			this.textBox108.MultiLine = false;
			this.textBox108.Name = "textBox108";
			this.textBox108.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox108.Text = null;
			this.textBox108.Top = 0.002F;
			this.textBox108.Width = 0.27F;
			// 
			// textBox119
			// 
			this.textBox119.Height = 0.15F;
			this.textBox119.Left = 2.45F;
			this.textBox119.MultiLine = false;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.26F;
			// 
			// groupVendedor
			// 
			this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox15});
			this.groupVendedor.DataField = "VendedorClave";
			this.groupVendedor.Height = 0.15F;
			this.groupVendedor.Name = "groupVendedor";
			this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
			// 
			// textBox1
			// 
			this.textBox1.DataField = "= VendedorNombre == null ? \"Sin Vendedor asignado\" :  VendedorNombre";
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 1.193F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 6.914F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "= VendedorClave == null ? 0000000 :  VendedorClave";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 0.573F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.62F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.15F;
			this.textBox15.Left = 0F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox15.Text = "Vendedor:";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.57F;
			// 
			// groupFooterVendedor
			// 
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.txtVendedorVencer,
            this.txtVendedorVencido,
            this.txtVendedorImporte,
            this.textBox27,
            this.textBox39,
            this.textBox52,
            this.textBox81,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.textBox110,
            this.textBox111,
            this.textBox118});
			this.groupFooterVendedor.Height = 0.304F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			// 
			// textBox23
			// 
			this.textBox23.Height = 0.15F;
			this.textBox23.Left = 0.64F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox23.Text = "Vendedor";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 1.8F;
			// 
			// txtVendedorVencer
			// 
			this.txtVendedorVencer.DataField = "ImporteVencer";
			this.txtVendedorVencer.Height = 0.15F;
			this.txtVendedorVencer.Left = 6.52F;
			this.txtVendedorVencer.Name = "txtVendedorVencer";
			this.txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
			this.txtVendedorVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtVendedorVencer.SummaryGroup = "groupVendedor";
			this.txtVendedorVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencer.Text = null;
			this.txtVendedorVencer.Top = 0F;
			this.txtVendedorVencer.Width = 0.83F;
			// 
			// txtVendedorVencido
			// 
			this.txtVendedorVencido.DataField = "ImporteVencido";
			this.txtVendedorVencido.Height = 0.15F;
			this.txtVendedorVencido.Left = 4.98F;
			this.txtVendedorVencido.Name = "txtVendedorVencido";
			this.txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
			this.txtVendedorVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtVendedorVencido.SummaryGroup = "groupVendedor";
			this.txtVendedorVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorVencido.Text = null;
			this.txtVendedorVencido.Top = 0F;
			this.txtVendedorVencido.Width = 0.78F;
			// 
			// txtVendedorImporte
			// 
			this.txtVendedorImporte.DataField = "ImporteMovimiento";
			this.txtVendedorImporte.Height = 0.15F;
			this.txtVendedorImporte.Left = 3.33F;
			this.txtVendedorImporte.Name = "txtVendedorImporte";
			this.txtVendedorImporte.OutputFormat = resources.GetString("txtVendedorImporte.OutputFormat");
			this.txtVendedorImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; d" +
				"do-char-set: 1";
			this.txtVendedorImporte.SummaryGroup = "groupVendedor";
			this.txtVendedorImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorImporte.Text = null;
			this.txtVendedorImporte.Top = 0F;
			this.txtVendedorImporte.Width = 0.72F;
			// 
			// textBox27
			// 
			this.textBox27.DataField = "Documento";
			this.textBox27.DistinctField = "Documento";
			this.textBox27.Height = 0.15F;
			this.textBox27.Left = 2.73F;
			this.textBox27.MultiLine = false;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox27.SummaryGroup = "groupVendedor";
			this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox27.Text = null;
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.58F;
			// 
			// textBox39
			// 
			this.textBox39.Height = 0.15F;
			this.textBox39.Left = 0F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox39.Text = null;
			this.textBox39.Top = 0.15F;
			this.textBox39.Width = 8.107F;
			// 
			// textBox52
			// 
			this.textBox52.Height = 0.15F;
			this.textBox52.Left = 4.11F;
			this.textBox52.MultiLine = false;
			this.textBox52.Name = "textBox52";
			this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			this.textBox52.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 0.84F;
			// 
			// textBox81
			// 
			this.textBox81.Height = 0.15F;
			this.textBox81.Left = 0F;
			this.textBox81.Name = "textBox81";
			this.textBox81.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.textBox81.Text = "Total";
			this.textBox81.Top = 0F;
			this.textBox81.Width = 0.57F;
			// 
			// textBox44
			// 
			this.textBox44.Height = 0.15F;
			this.textBox44.Left = 5.78F;
			this.textBox44.MultiLine = false;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox44.Text = null;
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.27F;
			// 
			// textBox45
			// 
			this.textBox45.Height = 0.15F;
			this.textBox45.Left = 6.085001F;
			this.textBox45.MultiLine = false;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox45.Text = null;
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.07000028F;
			// 
			// textBox46
			// 
			this.textBox46.Height = 0.15F;
			this.textBox46.Left = 6.174F;
			this.textBox46.MultiLine = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0.002F;
			this.textBox46.Width = 0.32F;
			// 
			// textBox110
			// 
			this.textBox110.Height = 0.15F;
			this.textBox110.Left = 7.413F;
			this.textBox110.MultiLine = false;
			this.textBox110.Name = "textBox110";
			this.textBox110.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0F;
			this.textBox110.Width = 0.3800001F;
			// 
			// textBox111
			// 
			this.textBox111.Height = 0.15F;
			this.textBox111.Left = 7.837F;
			this.textBox111.MultiLine = false;
			this.textBox111.Name = "textBox111";
			this.textBox111.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = 0.002F;
			this.textBox111.Width = 0.27F;
			// 
			// textBox118
			// 
			this.textBox118.Height = 0.15F;
			this.textBox118.Left = 2.45F;
			this.textBox118.MultiLine = false;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox118.Text = null;
			this.textBox118.Top = 0F;
			this.textBox118.Width = 0.26F;
			// 
			// groupCliente
			// 
			this.groupCliente.CanShrink = true;
			this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox14,
            this.txtDireccion,
            this.txtTelefonos,
            this.textBox22,
            this.textBox24,
            this.textBox11,
            this.textBox13});
			this.groupCliente.DataField = "ClienteNombre";
			this.groupCliente.Height = 0.6315832F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
			// 
			// textBox7
			// 
			this.textBox7.DataField = "ClienteClave";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 0.5729999F;
			this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.62F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "ClienteNombre";
			this.textBox14.Height = 0.15F;
			this.textBox14.Left = 1.189F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 6.918001F;
			// 
			// txtDireccion
			// 
			this.txtDireccion.DataField = "Direccion";
			this.txtDireccion.Height = 0.15F;
			this.txtDireccion.Left = 0F;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.txtDireccion.Text = null;
			this.txtDireccion.Top = 0.296F;
			this.txtDireccion.Width = 8.107F;
			// 
			// txtTelefonos
			// 
			this.txtTelefonos.DataField = "Telefonos";
			this.txtTelefonos.Height = 0.15F;
			this.txtTelefonos.Left = 0F;
			this.txtTelefonos.Name = "txtTelefonos";
			this.txtTelefonos.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.txtTelefonos.Text = null;
			this.txtTelefonos.Top = 0.45F;
			this.txtTelefonos.Width = 8.107F;
			// 
			// textBox22
			// 
			this.textBox22.DataField = "VendedorClave";
			this.textBox22.Height = 0.15F;
			this.textBox22.Left = 0.5729999F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0.148F;
			this.textBox22.Width = 0.62F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "VendedorNombre";
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 1.189F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0.148F;
			this.textBox24.Width = 6.918001F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.15F;
			this.textBox11.Left = 0F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox11.Text = "Cliente:";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.57F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.15F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox13.Text = "Vendedor:";
			this.textBox13.Top = 0.148F;
			this.textBox13.Width = 0.57F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClienteImporte,
            this.txtClienteVencer,
            this.txtClienteVencido,
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtTotalCliente,
            this.txtTotalDocAfectaCliente,
            this.textBox40,
            this.textBox38,
            this.textBox42,
            this.textBox43,
            this.textBox113,
            this.textBox114,
            this.textBox117});
			this.groupFooterCliente.Height = 0.304F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			// 
			// txtClienteImporte
			// 
			this.txtClienteImporte.CanGrow = false;
			this.txtClienteImporte.CanShrink = true;
			this.txtClienteImporte.DataField = "ImporteMovimiento";
			this.txtClienteImporte.Height = 0.15F;
			this.txtClienteImporte.Left = 3.33F;
			this.txtClienteImporte.Name = "txtClienteImporte";
			this.txtClienteImporte.OutputFormat = resources.GetString("txtClienteImporte.OutputFormat");
			this.txtClienteImporte.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; w" +
				"hite-space: nowrap; ddo-char-set: 1";
			this.txtClienteImporte.SummaryGroup = "groupCliente";
			this.txtClienteImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteImporte.Text = null;
			this.txtClienteImporte.Top = 0F;
			this.txtClienteImporte.Width = 0.72F;
			// 
			// txtClienteVencer
			// 
			this.txtClienteVencer.CanGrow = false;
			this.txtClienteVencer.CanShrink = true;
			this.txtClienteVencer.DataField = "ImporteVencer";
			this.txtClienteVencer.Height = 0.15F;
			this.txtClienteVencer.Left = 6.52F;
			this.txtClienteVencer.Name = "txtClienteVencer";
			this.txtClienteVencer.OutputFormat = resources.GetString("txtClienteVencer.OutputFormat");
			this.txtClienteVencer.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; " +
				"white-space: nowrap; ddo-char-set: 1";
			this.txtClienteVencer.SummaryGroup = "groupCliente";
			this.txtClienteVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteVencer.Text = null;
			this.txtClienteVencer.Top = 0F;
			this.txtClienteVencer.Width = 0.83F;
			// 
			// txtClienteVencido
			// 
			this.txtClienteVencido.CanGrow = false;
			this.txtClienteVencido.CanShrink = true;
			this.txtClienteVencido.DataField = "ImporteVencido";
			this.txtClienteVencido.Height = 0.15F;
			this.txtClienteVencido.Left = 4.98F;
			this.txtClienteVencido.Name = "txtClienteVencido";
			this.txtClienteVencido.OutputFormat = resources.GetString("txtClienteVencido.OutputFormat");
			this.txtClienteVencido.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; " +
				"white-space: nowrap; ddo-char-set: 1";
			this.txtClienteVencido.SummaryGroup = "groupCliente";
			this.txtClienteVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteVencido.Text = null;
			this.txtClienteVencido.Top = 0F;
			this.txtClienteVencido.Width = 0.78F;
			// 
			// txtTotalDocumentos
			// 
			this.txtTotalDocumentos.CanGrow = false;
			this.txtTotalDocumentos.CanShrink = true;
			this.txtTotalDocumentos.DataField = "Documento";
			this.txtTotalDocumentos.DistinctField = "Documento";
			this.txtTotalDocumentos.Height = 0.15F;
			this.txtTotalDocumentos.Left = 2.73F;
			this.txtTotalDocumentos.MultiLine = false;
			this.txtTotalDocumentos.Name = "txtTotalDocumentos";
			this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
			this.txtTotalDocumentos.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; w" +
				"hite-space: nowrap; ddo-char-set: 1";
			this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalDocumentos.SummaryGroup = "groupCliente";
			this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDocumentos.Text = null;
			this.txtTotalDocumentos.Top = 0F;
			this.txtTotalDocumentos.Width = 0.58F;
			// 
			// txtTotalClienteCliente
			// 
			this.txtTotalClienteCliente.CanShrink = true;
			this.txtTotalClienteCliente.Height = 0.15F;
			this.txtTotalClienteCliente.Left = 0.64F;
			this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
			this.txtTotalClienteCliente.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 0";
			this.txtTotalClienteCliente.Text = "Cliente";
			this.txtTotalClienteCliente.Top = 0F;
			this.txtTotalClienteCliente.Width = 1.8F;
			// 
			// txtTotalCliente
			// 
			this.txtTotalCliente.Height = 0.15F;
			this.txtTotalCliente.Left = 4.842877E-08F;
			this.txtTotalCliente.Name = "txtTotalCliente";
			this.txtTotalCliente.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; d" +
				"do-char-set: 1";
			this.txtTotalCliente.Text = "Total";
			this.txtTotalCliente.Top = 0F;
			this.txtTotalCliente.Width = 0.57F;
			// 
			// txtTotalDocAfectaCliente
			// 
			this.txtTotalDocAfectaCliente.Height = 0.15F;
			this.txtTotalDocAfectaCliente.Left = 4.11F;
			this.txtTotalDocAfectaCliente.MultiLine = false;
			this.txtTotalDocAfectaCliente.Name = "txtTotalDocAfectaCliente";
			this.txtTotalDocAfectaCliente.OutputFormat = resources.GetString("txtTotalDocAfectaCliente.OutputFormat");
			this.txtTotalDocAfectaCliente.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtTotalDocAfectaCliente.Text = null;
			this.txtTotalDocAfectaCliente.Top = 0F;
			this.txtTotalDocAfectaCliente.Width = 0.84F;
			// 
			// textBox40
			// 
			this.textBox40.Height = 0.15F;
			this.textBox40.Left = 0F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0.15F;
			this.textBox40.Width = 8.107F;
			// 
			// textBox38
			// 
			this.textBox38.Height = 0.15F;
			this.textBox38.Left = 5.78F;
			this.textBox38.MultiLine = false;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox38.Text = null;
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.27F;
			// 
			// textBox42
			// 
			this.textBox42.Height = 0.15F;
			this.textBox42.Left = 6.085001F;
			this.textBox42.MultiLine = false;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.textBox42.Text = null;
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.07000028F;
			// 
			// textBox43
			// 
			this.textBox43.Height = 0.15F;
			this.textBox43.Left = 6.174F;
			this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox43.Text = null;
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.32F;
			// 
			// textBox113
			// 
			this.textBox113.Height = 0.15F;
			this.textBox113.Left = 7.413F;
			this.textBox113.MultiLine = false;
			this.textBox113.Name = "textBox113";
			this.textBox113.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox113.Text = null;
			this.textBox113.Top = 0F;
			this.textBox113.Width = 0.3800001F;
			// 
			// textBox114
			// 
			this.textBox114.Height = 0.15F;
			this.textBox114.Left = 7.837F;
			this.textBox114.MultiLine = false;
			this.textBox114.Name = "textBox114";
			this.textBox114.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.textBox114.Text = null;
			this.textBox114.Top = 0F;
			this.textBox114.Width = 0.27F;
			// 
			// textBox117
			// 
			this.textBox117.Height = 0.15F;
			this.textBox117.Left = 2.45F;
			this.textBox117.MultiLine = false;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0F;
			this.textBox117.Width = 0.26F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line1,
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
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76,
            this.textBox77,
            this.textBox78,
            this.textBox80});
			this.groupHeader1.Height = 0.17F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// line1
			// 
			this.line1.Height = 0.001999989F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.157F;
			this.line1.Width = 8.107001F;
			this.line1.X1 = 0F;
			this.line1.X2 = 8.107001F;
			this.line1.Y1 = 0.157F;
			this.line1.Y2 = 0.159F;
			// 
			// textBox62
			// 
			this.textBox62.CanShrink = true;
			this.textBox62.Height = 0.15F;
			this.textBox62.Left = 0F;
			this.textBox62.Name = "textBox62";
			this.textBox62.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox62.Text = "Emp";
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.24F;
			// 
			// textBox63
			// 
			this.textBox63.CanShrink = true;
			this.textBox63.Height = 0.15F;
			this.textBox63.Left = 0.24F;
			this.textBox63.Name = "textBox63";
			this.textBox63.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox63.Text = "Suc";
			this.textBox63.Top = 0F;
			this.textBox63.Width = 0.25F;
			// 
			// textBox64
			// 
			this.textBox64.CanShrink = true;
			this.textBox64.Height = 0.15F;
			this.textBox64.Left = 0.49F;
			this.textBox64.Name = "textBox64";
			this.textBox64.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox64.Text = "Cta";
			this.textBox64.Top = 0F;
			this.textBox64.Width = 0.3F;
			// 
			// textBox65
			// 
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.15F;
			this.textBox65.Left = 0.8F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox65.Text = "Gr";
			this.textBox65.Top = 0F;
			this.textBox65.Width = 0.18F;
			// 
			// textBox66
			// 
			this.textBox66.CanShrink = true;
			this.textBox66.Height = 0.15F;
			this.textBox66.Left = 0.98F;
			this.textBox66.Name = "textBox66";
			this.textBox66.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox66.Text = "Cliente";
			this.textBox66.Top = 0F;
			this.textBox66.Width = 0.5F;
			// 
			// textBox67
			// 
			this.textBox67.CanShrink = true;
			this.textBox67.Height = 0.15F;
			this.textBox67.Left = 1.49F;
			this.textBox67.Name = "textBox67";
			this.textBox67.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox67.Text = "Póliza";
			this.textBox67.Top = 0F;
			this.textBox67.Width = 0.51F;
			// 
			// textBox68
			// 
			this.textBox68.CanShrink = true;
			this.textBox68.Height = 0.15F;
			this.textBox68.Left = 2F;
			this.textBox68.Name = "textBox68";
			this.textBox68.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox68.Text = "Fecha";
			this.textBox68.Top = 0F;
			this.textBox68.Width = 0.45F;
			// 
			// textBox69
			// 
			this.textBox69.CanShrink = true;
			this.textBox69.Height = 0.15F;
			this.textBox69.Left = 2.45F;
			this.textBox69.Name = "textBox69";
			this.textBox69.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox69.Text = "Con";
			this.textBox69.Top = 0F;
			this.textBox69.Width = 0.26F;
			// 
			// textBox70
			// 
			this.textBox70.CanShrink = true;
			this.textBox70.Height = 0.15F;
			this.textBox70.Left = 2.73F;
			this.textBox70.Name = "textBox70";
			this.textBox70.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox70.Text = "Documento";
			this.textBox70.Top = 0F;
			this.textBox70.Width = 0.58F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.Height = 0.15F;
			this.textBox71.Left = 3.33F;
			this.textBox71.Name = "textBox71";
			this.textBox71.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox71.Text = "ImporteMov";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.72F;
			// 
			// textBox72
			// 
			this.textBox72.CanShrink = true;
			this.textBox72.Height = 0.15F;
			this.textBox72.Left = 4.11F;
			this.textBox72.Name = "textBox72";
			this.textBox72.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox72.Text = "DoctoAfecta";
			this.textBox72.Top = 0F;
			this.textBox72.Width = 0.84F;
			// 
			// textBox73
			// 
			this.textBox73.CanShrink = true;
			this.textBox73.Height = 0.15F;
			this.textBox73.Left = 4.98F;
			this.textBox73.Name = "textBox73";
			this.textBox73.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox73.Text = "Vencido";
			this.textBox73.Top = 0F;
			this.textBox73.Width = 0.78F;
			// 
			// textBox74
			// 
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.15F;
			this.textBox74.Left = 5.78F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox74.Text = "Días";
			this.textBox74.Top = 0F;
			this.textBox74.Width = 0.27F;
			// 
			// textBox75
			// 
			this.textBox75.CanShrink = true;
			this.textBox75.Height = 0.15F;
			this.textBox75.Left = 6.085001F;
			this.textBox75.Name = "textBox75";
			this.textBox75.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox75.Text = "/";
			this.textBox75.Top = 0F;
			this.textBox75.Width = 0.07000028F;
			// 
			// textBox76
			// 
			this.textBox76.CanShrink = true;
			this.textBox76.Height = 0.15F;
			this.textBox76.Left = 6.174F;
			this.textBox76.Name = "textBox76";
			this.textBox76.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox76.Text = "Pago";
			this.textBox76.Top = 0F;
			this.textBox76.Width = 0.32F;
			// 
			// textBox77
			// 
			this.textBox77.CanShrink = true;
			this.textBox77.Height = 0.15F;
			this.textBox77.Left = 6.52F;
			this.textBox77.Name = "textBox77";
			this.textBox77.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox77.Text = "Por Vencer";
			this.textBox77.Top = 0F;
			this.textBox77.Width = 0.83F;
			// 
			// textBox78
			// 
			this.textBox78.CanShrink = true;
			this.textBox78.Height = 0.15F;
			this.textBox78.Left = 7.403F;
			this.textBox78.Name = "textBox78";
			this.textBox78.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right" +
				"; ddo-char-set: 1";
			this.textBox78.Text = "Días /";
			this.textBox78.Top = 0F;
			this.textBox78.Width = 0.3800001F;
			// 
			// textBox80
			// 
			this.textBox80.Height = 0.15F;
			this.textBox80.Left = 7.837F;
			this.textBox80.Name = "textBox80";
			this.textBox80.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.textBox80.Text = "Pago";
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.27F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0.02083333F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// rptAnalisisDeSaldos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.299584F;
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
						"size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
						"ic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptAnalisisDeSaldos_FetchData);
			this.ReportStart += new System.EventHandler(this.rptAnalisisDeSaldos_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiagonal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPagos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPagosVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiasVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocAfectaCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

}
		#endregion
	}
}
