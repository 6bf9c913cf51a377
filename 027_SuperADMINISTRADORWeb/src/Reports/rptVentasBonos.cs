/*
 * Prints sales bonuses grouped by company, branch and salesperson, with Subtotal and Bono summed
 * per group and in a grand total. The constructor reads the parameters: Orden 1 turns on the
 * company and branch sections. Contenido 2 shows detail rows and salesperson footers, while
 * Contenido 1 puts the salesperson totals on the header line instead. Footer Format handlers cast
 * DataSource to List<VentaBono> and count distinct inner keys, hiding a total that would only
 * repeat a single inner group.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptVentasBonos : ActiveReport
	{
		/// <summary>
		/// Read by every Format handler while the report runs, not only by the constructor.
		/// </summary>
		private rptVentasBonosUI _parametros;
		/// <summary>
		/// True only when Orden is 1; gates the company and branch sections and the footer counting
		/// logic.
		/// </summary>
		private bool _esEmpSuc;
		public rptVentasBonos(SuperADMINISTRADOR.Core.rptVentasBonosUI parametros)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_parametros = parametros;
			_esEmpSuc = _parametros.Orden == 1;

			ghEmpresa.Visible = _esEmpSuc;
			gfEmpresa.Visible = _esEmpSuc;
			ghSucursal.Visible = _esEmpSuc;
			gfSucursal.Visible = _esEmpSuc;

			// Same condition as txtFechaPago in detail_Format, so the title and its column appear
			// together.
			txtTituloFechaPago.Visible = _parametros.Contenido == 2 && _parametros.EstadoLiquidacion == 2; //2 - Pagados
		}
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}

			base.Dispose(disposing);
		}

        #region ActiveReports Designer generated code
		private Detail detail;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;
		private GroupHeader ghTitulos;
		private GroupFooter gfTitulos;
		private GroupHeader ghEmpresa;
		private GroupFooter gfEmpresa;
		private TextBox textBox1;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private TextBox textBox10;
		private TextBox txtTituloFechaPago;
		private TextBox textBox16;
		private TextBox textBox17;
		private TextBox txtEmpHeader;
		private TextBox txtSucHeader;
		private TextBox txtNomHeader;
		private GroupHeader ghSucursal;
		private GroupFooter gfSucursal;
		private GroupHeader ghVendedor;
		private GroupFooter gfVendedor;
		private TextBox textBox22;
		private TextBox txtEmpresaNombre;
		private TextBox textBox30;
		private TextBox textBox24;
		private TextBox textBox25;
		private TextBox textBox26;
		private TextBox textBox31;
		private TextBox textBox6;
		private TextBox textBox2;
		private TextBox textBox9;
		private TextBox textBox7;
		private TextBox textBox8;
		private TextBox textBox12;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox textBox15;
		private TextBox txtFechaPago;
		private TextBox textBox20;
		private TextBox textBox29;
		private TextBox textBox32;
		private TextBox textBox33;
		private TextBox textBox34;
		private TextBox textBox21;
		private TextBox textBox23;
		private TextBox txtVendedorBono;
		private TextBox textBox28;
		private TextBox textBox35;
		private TextBox textBox36;
		private TextBox textBox37;
		private TextBox textBox38;
		private TextBox textBox39;
		private TextBox textBox40;
		private TextBox textBox41;
		private TextBox textBox42;
		private TextBox txtGHVendedorSubtotal;
		private TextBox txtGHVendedorBono;
		private TextBox txtEmpresaId;
		private TextBox txtSucursalId;
		private TextBox txtVendedorId;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVentasBonos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.txtFechaPago = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloFechaPago = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpHeader = new DataDynamics.ActiveReports.TextBox();
			this.txtSucHeader = new DataDynamics.ActiveReports.TextBox();
			this.txtNomHeader = new DataDynamics.ActiveReports.TextBox();
			this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
			this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.ghVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.gfVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorBono = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.txtGHVendedorSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtGHVendedorBono = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
			this.txtVendedorId = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloFechaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNomHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorBono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGHVendedorSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGHVendedorBono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.txtFechaPago,
            this.textBox20});
			this.detail.Height = 0.14F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox8
			// 
			this.textBox8.DataField = "FechaEmision";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.02F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.594F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "SerieFolio";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 0.6339999F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.5920001F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = "ClienteClave";
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 1.246F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.469F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "ClienteNombre";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 1.735F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-size: 7pt; font-weight: normal";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 3.958001F;
			// 
			// textBox15
			// 
			this.textBox15.DataField = "Subtotal";
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 5.735F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-size: 7pt; font-weight: normal; text-align: right";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.7389994F;
			// 
			// txtFechaPago
			// 
			this.txtFechaPago.DataField = "FechaPago";
			this.txtFechaPago.Height = 0.14F;
			this.txtFechaPago.Left = 6.494F;
			this.txtFechaPago.Name = "txtFechaPago";
			this.txtFechaPago.OutputFormat = resources.GetString("txtFechaPago.OutputFormat");
			this.txtFechaPago.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.txtFechaPago.Text = null;
			this.txtFechaPago.Top = 0F;
			this.txtFechaPago.Width = 0.5939997F;
			// 
			// textBox20
			// 
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 7.867F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox20.Text = "A";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.1140001F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42});
			this.reportFooter1.Height = 0.24F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// textBox39
			// 
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 1.735F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox39.Text = "Total:";
			this.textBox39.Top = 0.1F;
			this.textBox39.Width = 3.958001F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "Subtotal";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 5.735F;
			this.textBox40.Name = "textBox40";
			this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
			this.textBox40.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox40.Text = null;
			this.textBox40.Top = 0.1F;
			this.textBox40.Width = 0.7389994F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "Bono";
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 7.108F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox41.Text = null;
			this.textBox41.Top = 0.1F;
			this.textBox41.Width = 0.739F;
			// 
			// textBox42
			// 
			this.textBox42.Height = 0.14F;
			this.textBox42.Left = 7.867F;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox42.Text = "A";
			this.textBox42.Top = 0.1F;
			this.textBox42.Width = 0.1140001F;
			// 
			// ghTitulos
			// 
			this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox10,
            this.txtTituloFechaPago,
            this.textBox16,
            this.textBox17,
            this.txtEmpHeader,
            this.txtSucHeader,
            this.txtNomHeader});
			this.ghTitulos.Height = 0.297F;
			this.ghTitulos.Name = "ghTitulos";
			this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox1.Text = "Fecha";
			this.textBox1.Top = 0.157F;
			this.textBox1.Width = 0.594F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.6339999F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox3.Text = "Serie/Folio";
			this.textBox3.Top = 0.157F;
			this.textBox3.Width = 0.5920001F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 1.246F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox4.Text = "Cliente";
			this.textBox4.Top = 0.157F;
			this.textBox4.Width = 0.469F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.735F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-size: 7pt; font-weight: bold";
			this.textBox5.Text = "Nombre";
			this.textBox5.Top = 0.157F;
			this.textBox5.Width = 3.958F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 5.735F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox10.Text = "Importe";
			this.textBox10.Top = 0.157F;
			this.textBox10.Width = 0.7389994F;
			// 
			// txtTituloFechaPago
			// 
			this.txtTituloFechaPago.Height = 0.14F;
			this.txtTituloFechaPago.Left = 6.494F;
			this.txtTituloFechaPago.Name = "txtTituloFechaPago";
			this.txtTituloFechaPago.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtTituloFechaPago.Text = "Fecha Pago";
			this.txtTituloFechaPago.Top = 0.157F;
			this.txtTituloFechaPago.Width = 0.5939997F;
			// 
			// textBox16
			// 
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 7.108F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox16.Text = "Bono";
			this.textBox16.Top = 0.157F;
			this.textBox16.Width = 0.7389998F;
			// 
			// textBox17
			// 
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 7.866999F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox17.Text = "A";
			this.textBox17.Top = 0.157F;
			this.textBox17.Width = 0.1140001F;
			// 
			// txtEmpHeader
			// 
			this.txtEmpHeader.Height = 0.14F;
			this.txtEmpHeader.Left = 0.02F;
			this.txtEmpHeader.Name = "txtEmpHeader";
			this.txtEmpHeader.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtEmpHeader.Text = "Emp";
			this.txtEmpHeader.Top = 0F;
			this.txtEmpHeader.Width = 0.248F;
			// 
			// txtSucHeader
			// 
			this.txtSucHeader.Height = 0.14F;
			this.txtSucHeader.Left = 0.288F;
			this.txtSucHeader.Name = "txtSucHeader";
			this.txtSucHeader.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtSucHeader.Text = "Suc";
			this.txtSucHeader.Top = 0F;
			this.txtSucHeader.Width = 0.248F;
			// 
			// txtNomHeader
			// 
			this.txtNomHeader.Height = 0.14F;
			this.txtNomHeader.Left = 0.556F;
			this.txtNomHeader.Name = "txtNomHeader";
			this.txtNomHeader.Style = "font-size: 7pt; font-weight: bold";
			this.txtNomHeader.Text = "Nombre";
			this.txtNomHeader.Top = 0F;
			this.txtNomHeader.Width = 5.137001F;
			// 
			// gfTitulos
			// 
			this.gfTitulos.Height = 0F;
			this.gfTitulos.Name = "gfTitulos";
			// 
			// ghEmpresa
			// 
			this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.txtEmpresaNombre,
            this.textBox30,
            this.textBox6,
            this.txtEmpresaId});
			this.ghEmpresa.DataField = "EmpresaId";
			this.ghEmpresa.Height = 0.25F;
			this.ghEmpresa.Name = "ghEmpresa";
			// 
			// textBox22
			// 
			this.textBox22.DataField = "EmpresaClave";
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 0.02000001F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.248F;
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.DataField = "EmpresaNombre";
			this.txtEmpresaNombre.Height = 0.14F;
			this.txtEmpresaNombre.Left = 0.288F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtEmpresaNombre.Text = null;
			this.txtEmpresaNombre.Top = 0F;
			this.txtEmpresaNombre.Width = 7.559F;
			// 
			// textBox30
			// 
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 10.418F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox30.Text = "A";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.1140001F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 7.867001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox6.Text = "A";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.1140001F;
			// 
			// gfEmpresa
			// 
			this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox38});
			this.gfEmpresa.Height = 0.3F;
			this.gfEmpresa.Name = "gfEmpresa";
			this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
			// 
			// textBox35
			// 
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 1.735F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox35.Text = "Total Empresa:";
			this.textBox35.Top = 0.1F;
			this.textBox35.Width = 3.958001F;
			// 
			// textBox36
			// 
			this.textBox36.DataField = "Subtotal";
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 5.735F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox36.SummaryGroup = "ghEmpresa";
			this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox36.Text = null;
			this.textBox36.Top = 0.1F;
			this.textBox36.Width = 0.7389994F;
			// 
			// textBox37
			// 
			this.textBox37.DataField = "Bono";
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 7.108F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox37.SummaryGroup = "ghEmpresa";
			this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox37.Text = null;
			this.textBox37.Top = 0.1F;
			this.textBox37.Width = 0.739F;
			// 
			// textBox38
			// 
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 7.867F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox38.Text = "A";
			this.textBox38.Top = 0.1F;
			this.textBox38.Width = 0.1140001F;
			// 
			// ghSucursal
			// 
			this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox31,
            this.txtSucursalId});
			this.ghSucursal.DataField = "SucursalId";
			this.ghSucursal.Height = 0.25F;
			this.ghSucursal.Name = "ghSucursal";
			// 
			// textBox24
			// 
			this.textBox24.DataField = "EmpresaClave";
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 0.02000004F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.248F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "SucursalNombre";
			this.textBox25.Height = 0.15F;
			this.textBox25.Left = 0.5560001F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 7.291F;
			// 
			// textBox26
			// 
			this.textBox26.DataField = "SucursalClave";
			this.textBox26.Height = 0.15F;
			this.textBox26.Left = 0.288F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.248F;
			// 
			// textBox31
			// 
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 7.867001F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox31.Text = "A";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.1140001F;
			// 
			// gfSucursal
			// 
			this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox32,
            this.textBox33,
            this.textBox34});
			this.gfSucursal.Height = 0.3F;
			this.gfSucursal.Name = "gfSucursal";
			this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
			// 
			// textBox29
			// 
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 1.735F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox29.Text = "Total Sucursal:";
			this.textBox29.Top = 0.1F;
			this.textBox29.Width = 3.958001F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "Subtotal";
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 5.735F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox32.SummaryGroup = "ghSucursal";
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0.1F;
			this.textBox32.Width = 0.7389994F;
			// 
			// textBox33
			// 
			this.textBox33.DataField = "Bono";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 7.108F;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox33.SummaryGroup = "ghSucursal";
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = null;
			this.textBox33.Top = 0.1F;
			this.textBox33.Width = 0.739F;
			// 
			// textBox34
			// 
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 7.867F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox34.Text = "A";
			this.textBox34.Top = 0.1F;
			this.textBox34.Width = 0.1140001F;
			// 
			// ghVendedor
			// 
			this.ghVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox9,
            this.textBox7,
            this.txtGHVendedorSubtotal,
            this.txtGHVendedorBono,
            this.txtVendedorId});
			this.ghVendedor.DataField = "VendedorId";
			this.ghVendedor.Height = 0.15F;
			this.ghVendedor.Name = "ghVendedor";
			this.ghVendedor.Format += new System.EventHandler(this.ghVendedor_Format);
			// 
			// textBox2
			// 
			this.textBox2.DataField = "VendedorClave";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 0.02000004F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.516F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "VendedorNombre";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 0.5560001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 5.137F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 7.867001F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox7.Text = "A";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.1140001F;
			// 
			// gfVendedor
			// 
			this.gfVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.textBox23,
            this.txtVendedorBono,
            this.textBox28});
			this.gfVendedor.Height = 0.3F;
			this.gfVendedor.Name = "gfVendedor";
			this.gfVendedor.Format += new System.EventHandler(this.gfVendedor_Format);
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 1.735F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox21.Text = "Total Vendedor:";
			this.textBox21.Top = 0.1F;
			this.textBox21.Width = 3.958001F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "Subtotal";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 5.735F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox23.SummaryGroup = "ghVendedor";
			this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox23.Text = null;
			this.textBox23.Top = 0.1F;
			this.textBox23.Width = 0.7389994F;
			// 
			// txtVendedorBono
			// 
			this.txtVendedorBono.DataField = "Bono";
			this.txtVendedorBono.Height = 0.14F;
			this.txtVendedorBono.Left = 7.108F;
			this.txtVendedorBono.Name = "txtVendedorBono";
			this.txtVendedorBono.OutputFormat = resources.GetString("txtVendedorBono.OutputFormat");
			this.txtVendedorBono.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtVendedorBono.SummaryGroup = "ghVendedor";
			this.txtVendedorBono.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorBono.Text = null;
			this.txtVendedorBono.Top = 0.1F;
			this.txtVendedorBono.Width = 0.739F;
			// 
			// textBox28
			// 
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 7.867001F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox28.Text = "A";
			this.textBox28.Top = 0.1F;
			this.textBox28.Width = 0.1140001F;
			// 
			// txtGHVendedorSubtotal
			// 
			this.txtGHVendedorSubtotal.DataField = "Subtotal";
			this.txtGHVendedorSubtotal.Height = 0.15F;
			this.txtGHVendedorSubtotal.Left = 5.735F;
			this.txtGHVendedorSubtotal.Name = "txtGHVendedorSubtotal";
			this.txtGHVendedorSubtotal.OutputFormat = resources.GetString("txtGHVendedorSubtotal.OutputFormat");
			this.txtGHVendedorSubtotal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtGHVendedorSubtotal.SummaryGroup = "ghVendedor";
			this.txtGHVendedorSubtotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGHVendedorSubtotal.Text = null;
			this.txtGHVendedorSubtotal.Top = 0F;
			this.txtGHVendedorSubtotal.Width = 0.7389994F;
			// 
			// txtGHVendedorBono
			// 
			this.txtGHVendedorBono.DataField = "Bono";
			this.txtGHVendedorBono.Height = 0.15F;
			this.txtGHVendedorBono.Left = 7.108F;
			this.txtGHVendedorBono.Name = "txtGHVendedorBono";
			this.txtGHVendedorBono.OutputFormat = resources.GetString("txtGHVendedorBono.OutputFormat");
			this.txtGHVendedorBono.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtGHVendedorBono.SummaryGroup = "ghVendedor";
			this.txtGHVendedorBono.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGHVendedorBono.Text = null;
			this.txtGHVendedorBono.Top = 0F;
			this.txtGHVendedorBono.Width = 0.739F;
			// 
			// txtEmpresaId
			// 
			this.txtEmpresaId.DataField = "EmpresaId";
			this.txtEmpresaId.Height = 0.14F;
			this.txtEmpresaId.Left = 0.02F;
			this.txtEmpresaId.Name = "txtEmpresaId";
			this.txtEmpresaId.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtEmpresaId.Text = null;
			this.txtEmpresaId.Top = 1.723F;
			this.txtEmpresaId.Visible = false;
			this.txtEmpresaId.Width = 0.248F;
			// 
			// txtSucursalId
			// 
			this.txtSucursalId.DataField = "SucursalId";
			this.txtSucursalId.Height = 0.15F;
			this.txtSucursalId.Left = 0.288F;
			this.txtSucursalId.Name = "txtSucursalId";
			this.txtSucursalId.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtSucursalId.Text = null;
			this.txtSucursalId.Top = 1.608F;
			this.txtSucursalId.Visible = false;
			this.txtSucursalId.Width = 0.248F;
			// 
			// txtVendedorId
			// 
			this.txtVendedorId.DataField = "VendedorId";
			this.txtVendedorId.Height = 0.15F;
			this.txtVendedorId.Left = 0.02F;
			this.txtVendedorId.Name = "txtVendedorId";
			this.txtVendedorId.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtVendedorId.Text = null;
			this.txtVendedorId.Top = 1.16F;
			this.txtVendedorId.Visible = false;
			this.txtVendedorId.Width = 0.516F;
			// 
			// rptVentasBonos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.1F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.ghTitulos);
			this.Sections.Add(this.ghEmpresa);
			this.Sections.Add(this.ghSucursal);
			this.Sections.Add(this.ghVendedor);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.gfVendedor);
			this.Sections.Add(this.gfSucursal);
			this.Sections.Add(this.gfEmpresa);
			this.Sections.Add(this.gfTitulos);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloFechaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNomHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorBono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGHVendedorSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGHVendedorBono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// Runs for every row; with any Contenido other than 2 the rows are hidden and only group
		/// totals print.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			detail.Visible = _parametros.Contenido == 2;

			txtFechaPago.Visible = _parametros.Contenido == 2 && _parametros.EstadoLiquidacion == 2; //2 - Pagados
		}

		/// <summary>
		/// With Contenido 1 gfVendedor is hidden, so the salesperson's sums are shown on its header
		/// line instead.
		/// </summary>
		private void ghVendedor_Format(object sender, EventArgs e)
		{
			txtGHVendedorSubtotal.Visible = _parametros.Contenido == 1;
			txtGHVendedorBono.Visible = _parametros.Contenido == 1;
		}

		private void gfVendedor_Format(object sender, EventArgs e)
		{
			gfVendedor.Visible = _parametros.Contenido == 2;
		}

		private void gfSucursal_Format(object sender, EventArgs e)
		{
			// The current keys come from the hidden txtEmpresaId and txtSucursalId boxes in the
			// group headers. Example: if branch 3 of company 1 has rows only for salesperson 7,
			// the distinct count is 1 and the branch total is hidden. When _esEmpSuc is false, the
			// visibility set in the constructor stands.
			if (_esEmpSuc && DataSource != null)
			{
				var vb = (List<VentaBono>)DataSource;
				gfSucursal.Visible = vb.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) 
				                                   && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Select(f=>f.VendedorId).Distinct().Count() > 1;
			}
		}

		private void gfEmpresa_Format(object sender, EventArgs e)
		{
			if (_esEmpSuc && DataSource != null)
			{
				var vb = (List<VentaBono>)DataSource;
				// Company total shows only when the company spans more than one distinct
				// SucursalId.
				gfEmpresa.Visible = vb.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f=>f.SucursalId).Distinct().Count() > 1;
			}
		}

		private void reportFooter1_Format(object sender, EventArgs e)
		{
			
			//Muestro el footer solo cuando hay más de un grupo
			if (DataSource != null)
			{
				var vb = (List<VentaBono>)DataSource;

				// Counts the outermost groups: companies when grouped by company and branch,
				// otherwise salespersons.
				if (_esEmpSuc)
					reportFooter1.Visible = vb.Select(f => f.EmpresaId).Distinct().Count() > 1;
				else
					reportFooter1.Visible = vb.Select(f => f.VendedorId).Distinct().Count() > 1;
			}
		}
	}
}
