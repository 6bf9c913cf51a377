#region Designer generated code

namespace SuperADMINISTRADOR.Web.Reports {
	using System.ComponentModel;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	
	/// <summary>
	/// Summary description for rptVerificadordeSalidasyEntradasdeVehiculosdeReparto.
	/// </summary>
	public class rptVerificadordeSalidasyEntradasdeVehiculosdeReparto : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEncabezado;
		private DataDynamics.ActiveReports.TextBox FechaMovimientoInventario;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezado;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.TextBox txtTotalSucursalEntradasCantidad;
		private DataDynamics.ActiveReports.TextBox txtTotalSucursalEntradasImporte;
		private DataDynamics.ActiveReports.TextBox txtTotalEntradasSucursal;
		private DataDynamics.ActiveReports.TextBox txtFooterSucursalClave;
		private DataDynamics.ActiveReports.TextBox txtFooterSucursalLabel;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
		private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox52;
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Release managed resources here....
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadordeSalidasyEntradasdeVehiculosdeReparto));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeaderEncabezado = new DataDynamics.ActiveReports.GroupHeader();
			this.FechaMovimientoInventario = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEncabezado = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalSucursalEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterSucursalClave = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterSucursalLabel = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox7,
						this.textBox9,
						this.textBox10,
						this.textBox11,
						this.textBox12,
						this.textBox13,
						this.textBox14,
						this.textBox15,
						this.textBox16,
						this.textBox17,
						this.textBox43,
						this.textBox44,
						this.textBox45,
						this.textBox46,
						this.textBox47,
						this.textBox8});
			this.detail.Height = 0.159F;
			this.detail.Name = "detail";
			// 
			// textBox7
			// 
			this.textBox7.CanGrow = false;
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "PedidoSerie";
			this.textBox7.Height = 0.151F;
			this.textBox7.Left = 1.875F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; tex" +
				"t-decoration: none; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.24F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "PedidoFechaEmision";
			this.textBox9.Height = 0.151F;
			this.textBox9.Left = 2.68F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; tex" +
				"t-decoration: none; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.932F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "ChoferClave";
			this.textBox10.Height = 0.151F;
			this.textBox10.Left = 5.368F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; t" +
				"ext-decoration: none; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.2000003F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.151F;
			this.textBox11.Left = 10.943F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = ".";
			this.textBox11.Top = 0.008F;
			this.textBox11.Width = 0.0439992F;
			// 
			// textBox12
			// 
			this.textBox12.CanGrow = false;
			this.textBox12.CanShrink = true;
			this.textBox12.DataField = "VehiculoClave";
			this.textBox12.Height = 0.151F;
			this.textBox12.Left = 6.277F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; t" +
				"ext-decoration: none; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.2189999F;
			// 
			// textBox13
			// 
			this.textBox13.CanGrow = false;
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "FacturaSerie";
			this.textBox13.Height = 0.151F;
			this.textBox13.Left = 3.666F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.2400002F;
			// 
			// textBox14
			// 
			this.textBox14.CanGrow = false;
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "FacturaFechaEmision";
			this.textBox14.Height = 0.151F;
			this.textBox14.Left = 4.422F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.916F;
			// 
			// textBox15
			// 
			this.textBox15.CanGrow = false;
			this.textBox15.CanShrink = true;
			this.textBox15.DataField = "SalidaFecha";
			this.textBox15.Height = 0.151F;
			this.textBox15.Left = 7.495F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; t" +
				"ext-decoration: none; ddo-char-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 1.07F;
			// 
			// textBox16
			// 
			this.textBox16.CanGrow = false;
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "EntradaFecha";
			this.textBox16.Height = 0.151F;
			this.textBox16.Left = 8.598001F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; t" +
				"ext-decoration: none; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 1.074F;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "Comentarios";
			this.textBox17.Height = 0.151F;
			this.textBox17.Left = 9.716001F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 1.121F;
			// 
			// textBox43
			// 
			this.textBox43.CanGrow = false;
			this.textBox43.CanShrink = true;
			this.textBox43.DataField = "ClienteNombre";
			this.textBox43.Height = 0.151F;
			this.textBox43.Left = 0.416F;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox43.Text = null;
			this.textBox43.Top = 0F;
			this.textBox43.Width = 1.416F;
			// 
			// textBox44
			// 
			this.textBox44.CanGrow = false;
			this.textBox44.CanShrink = true;
			this.textBox44.DataField = "PedidoFolio";
			this.textBox44.Height = 0.151F;
			this.textBox44.Left = 2.131F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: justify;" +
				" text-decoration: none; ddo-char-set: 1";
			this.textBox44.Text = null;
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.4999999F;
			// 
			// textBox45
			// 
			this.textBox45.CanGrow = false;
			this.textBox45.CanShrink = true;
			this.textBox45.DataField = "FacturaFolio";
			this.textBox45.Height = 0.151F;
			this.textBox45.Left = 3.933F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: justify;" +
				" text-decoration: none; ddo-char-set: 1";
			this.textBox45.Text = null;
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.4890003F;
			// 
			// textBox46
			// 
			this.textBox46.CanGrow = false;
			this.textBox46.CanShrink = true;
			this.textBox46.DataField = "ChoferNombre";
			this.textBox46.Height = 0.151F;
			this.textBox46.Left = 5.592F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.6599998F;
			// 
			// textBox47
			// 
			this.textBox47.CanGrow = false;
			this.textBox47.CanShrink = true;
			this.textBox47.DataField = "VehiculoNombre";
			this.textBox47.Height = 0.151F;
			this.textBox47.Left = 6.554F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox47.Text = null;
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.908F;
			// 
			// textBox8
			// 
			this.textBox8.CanGrow = false;
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "ClienteClave";
			this.textBox8.Height = 0.151F;
			this.textBox8.Left = 0F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; t" +
				"ext-decoration: none; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.4160001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeaderEncabezado
			// 
			this.groupHeaderEncabezado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.FechaMovimientoInventario,
						this.textBox6,
						this.textBox18,
						this.textBox1,
						this.textBox2,
						this.textBox4,
						this.textBox5,
						this.textBox27,
						this.textBox28,
						this.textBox29,
						this.textBox30,
						this.textBox31,
						this.textBox32,
						this.textBox33,
						this.textBox34,
						this.textBox35,
						this.textBox36,
						this.textBox26,
						this.textBox42,
						this.textBox50,
						this.textBox52});
			this.groupHeaderEncabezado.Height = 0.267F;
			this.groupHeaderEncabezado.Name = "groupHeaderEncabezado";
			// 
			// FechaMovimientoInventario
			// 
			this.FechaMovimientoInventario.CanShrink = true;
			this.FechaMovimientoInventario.Height = 0.151F;
			this.FechaMovimientoInventario.Left = 0F;
			this.FechaMovimientoInventario.Name = "FechaMovimientoInventario";
			this.FechaMovimientoInventario.OutputFormat = resources.GetString("FechaMovimientoInventario.OutputFormat");
			this.FechaMovimientoInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.FechaMovimientoInventario.Text = "Datos del Cliente";
			this.FechaMovimientoInventario.Top = 0F;
			this.FechaMovimientoInventario.Width = 1.832F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.151F;
			this.textBox6.Left = 1.875F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox6.Text = "Datos del Pedido";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 1.737F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 10.943F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8.25pt; font-weight: normal" +
				"; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.151F;
			this.textBox1.Left = 3.666F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Datos de la Factura";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 1.672F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.151F;
			this.textBox2.Left = 7.495F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Salida";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.07F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.151F;
			this.textBox4.Left = 8.598001F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Entrada";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.074F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.151F;
			this.textBox5.Left = 9.716002F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox5.Text = " ";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 1.120999F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.151F;
			this.textBox27.Left = 2.68F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox27.Text = "Fecha/Hora";
			this.textBox27.Top = 0.116F;
			this.textBox27.Width = 0.932F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.151F;
			this.textBox28.Left = 5.592F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox28.Text = "Chofer";
			this.textBox28.Top = 0.116F;
			this.textBox28.Width = 0.6599998F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.151F;
			this.textBox29.Left = 1.875F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox29.Text = "Serie/Folio";
			this.textBox29.Top = 0.116F;
			this.textBox29.Width = 0.756F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.151F;
			this.textBox30.Left = 10.943F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox30.Text = ".";
			this.textBox30.Top = 0.116F;
			this.textBox30.Width = 0.0439992F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.Height = 0.151F;
			this.textBox31.Left = 6.554F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox31.Text = "Nombre";
			this.textBox31.Top = 0.116F;
			this.textBox31.Width = 0.908F;
			// 
			// textBox32
			// 
			this.textBox32.CanShrink = true;
			this.textBox32.Height = 0.151F;
			this.textBox32.Left = 3.666F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox32.Text = "Serie/Folio";
			this.textBox32.Top = 0.116F;
			this.textBox32.Width = 0.756F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.Height = 0.151F;
			this.textBox33.Left = 4.422F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox33.Text = "Fecha/Hora";
			this.textBox33.Top = 0.116F;
			this.textBox33.Width = 0.916F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.151F;
			this.textBox34.Left = 7.495F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox34.Text = "Fecha/Hora";
			this.textBox34.Top = 0.116F;
			this.textBox34.Width = 1.07F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.Height = 0.151F;
			this.textBox35.Left = 8.598001F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox35.Text = "Fecha/Hora";
			this.textBox35.Top = 0.116F;
			this.textBox35.Width = 1.074F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.Height = 0.151F;
			this.textBox36.Left = 9.716001F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox36.Text = "Observaciones";
			this.textBox36.Top = 0.116F;
			this.textBox36.Width = 1.121F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.151F;
			this.textBox26.Left = 0F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox26.Text = "Clave";
			this.textBox26.Top = 0.116F;
			this.textBox26.Width = 0.416F;
			// 
			// textBox42
			// 
			this.textBox42.CanShrink = true;
			this.textBox42.Height = 0.151F;
			this.textBox42.Left = 0.416F;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox42.Text = "Nombre";
			this.textBox42.Top = 0.116F;
			this.textBox42.Width = 1.416F;
			// 
			// textBox50
			// 
			this.textBox50.CanShrink = true;
			this.textBox50.Height = 0.151F;
			this.textBox50.Left = 5.368F;
			this.textBox50.Name = "textBox50";
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox50.Text = "Cv";
			this.textBox50.Top = 0.116F;
			this.textBox50.Width = 0.2000003F;
			// 
			// textBox52
			// 
			this.textBox52.CanShrink = true;
			this.textBox52.Height = 0.151F;
			this.textBox52.Left = 6.277F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox52.Text = " Cv";
			this.textBox52.Top = 0.116F;
			this.textBox52.Width = 0.2189998F;
			// 
			// groupFooterEncabezado
			// 
			this.groupFooterEncabezado.Height = 0.25F;
			this.groupFooterEncabezado.Name = "groupFooterEncabezado";
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox38,
						this.textBox39,
						this.textBox40,
						this.textBox41});
			this.groupHeaderEmpresa.DataField = "EmpresaClave";
			this.groupHeaderEmpresa.Height = 0.125F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// textBox38
			// 
			this.textBox38.CanGrow = false;
			this.textBox38.DataField = "EmpresaNombre";
			this.textBox38.Height = 0.125F;
			this.textBox38.Left = 1.254F;
			this.textBox38.MultiLine = false;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox38.Text = null;
			this.textBox38.Top = 0F;
			this.textBox38.Width = 7.311F;
			// 
			// textBox39
			// 
			this.textBox39.CanGrow = false;
			this.textBox39.DataField = "EmpresaClave";
			this.textBox39.Height = 0.12F;
			this.textBox39.Left = 0.878F;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.textBox39.Text = "123";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.323F;
			// 
			// textBox40
			// 
			this.textBox40.CanGrow = false;
			this.textBox40.Height = 0.125F;
			this.textBox40.Left = 9.628F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox40.Text = ".";
			this.textBox40.Top = 0F;
			this.textBox40.Width = 0.04400063F;
			// 
			// textBox41
			// 
			this.textBox41.CanGrow = false;
			this.textBox41.Height = 0.125F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox41.Text = "Empresa:";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.798F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox19,
						this.textBox20,
						this.textBox21,
						this.textBox22,
						this.textBox24,
						this.textBox25});
			this.groupFooterEmpresa.Height = 0.25F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.DataField = "CantidadCargo";
			this.textBox19.Height = 0.125F;
			this.textBox19.Left = 4.362F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.textBox19.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox19.SummaryGroup = "groupHeaderEmpresa";
			this.textBox19.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox19.Text = "99.999.99";
			this.textBox19.Top = 0.004999988F;
			this.textBox19.Width = 0.54F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "EntradaFecha";
			this.textBox20.Height = 0.125F;
			this.textBox20.Left = 8.598001F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.textBox20.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox20.SummaryGroup = "groupHeaderEmpresa";
			this.textBox20.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox20.Text = "99,999,999";
			this.textBox20.Top = 0.005F;
			this.textBox20.Width = 1.074F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 2.337F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox21.Text = "Total Registros";
			this.textBox21.Top = 0.004999988F;
			this.textBox21.Width = 1.719F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = "EmpresaClave";
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 0.878F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox22.Text = "123";
			this.textBox22.Top = 0.004999988F;
			this.textBox22.Width = 0.222F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.125F;
			this.textBox24.Left = 0F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox24.Text = "Empresa:";
			this.textBox24.Top = 0.004999988F;
			this.textBox24.Width = 0.798F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "SalidaFecha";
			this.textBox25.Height = 0.125F;
			this.textBox25.Left = 7.495F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.textBox25.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox25.SummaryGroup = "groupHeaderEmpresa";
			this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox25.Text = "99,999,999";
			this.textBox25.Top = 0.005000001F;
			this.textBox25.Width = 1.070001F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtClaveSucursal,
						this.txtNombreSucursal,
						this.textBox3,
						this.textBox37});
			this.groupHeaderSucursal.DataField = "SucursalClave";
			this.groupHeaderSucursal.Height = 0.125F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// txtClaveSucursal
			// 
			this.txtClaveSucursal.CanGrow = false;
			this.txtClaveSucursal.DataField = "SucursalClave";
			this.txtClaveSucursal.Height = 0.125F;
			this.txtClaveSucursal.Left = 0.878F;
			this.txtClaveSucursal.Name = "txtClaveSucursal";
			this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
			this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClaveSucursal.Text = "123";
			this.txtClaveSucursal.Top = 0F;
			this.txtClaveSucursal.Width = 0.323F;
			// 
			// txtNombreSucursal
			// 
			this.txtNombreSucursal.CanGrow = false;
			this.txtNombreSucursal.DataField = "SucursalNombre";
			this.txtNombreSucursal.Height = 0.125F;
			this.txtNombreSucursal.Left = 1.254F;
			this.txtNombreSucursal.MultiLine = false;
			this.txtNombreSucursal.Name = "txtNombreSucursal";
			this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtNombreSucursal.Text = null;
			this.txtNombreSucursal.Top = 0F;
			this.txtNombreSucursal.Width = 7.311F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 9.628F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = ".";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.0439992F;
			// 
			// textBox37
			// 
			this.textBox37.CanGrow = false;
			this.textBox37.Height = 0.125F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox37.Text = "Sucursal:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.798F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtTotalSucursalEntradasCantidad,
						this.txtTotalSucursalEntradasImporte,
						this.txtTotalEntradasSucursal,
						this.txtFooterSucursalClave,
						this.txtFooterSucursalLabel,
						this.textBox51});
			this.groupFooterSucursal.Height = 0.13F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// txtTotalSucursalEntradasCantidad
			// 
			this.txtTotalSucursalEntradasCantidad.CanShrink = true;
			this.txtTotalSucursalEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalSucursalEntradasCantidad.Height = 0.125F;
			this.txtTotalSucursalEntradasCantidad.Left = 4.362F;
			this.txtTotalSucursalEntradasCantidad.Name = "txtTotalSucursalEntradasCantidad";
			this.txtTotalSucursalEntradasCantidad.OutputFormat = resources.GetString("txtTotalSucursalEntradasCantidad.OutputFormat");
			this.txtTotalSucursalEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.txtTotalSucursalEntradasCantidad.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalSucursalEntradasCantidad.SummaryGroup = "groupHeaderSucursal";
			this.txtTotalSucursalEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalEntradasCantidad.Text = "99.999.99";
			this.txtTotalSucursalEntradasCantidad.Top = 0.004999988F;
			this.txtTotalSucursalEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalSucursalEntradasImporte
			// 
			this.txtTotalSucursalEntradasImporte.DataField = "EntradaFecha";
			this.txtTotalSucursalEntradasImporte.Height = 0.125F;
			this.txtTotalSucursalEntradasImporte.Left = 8.598001F;
			this.txtTotalSucursalEntradasImporte.Name = "txtTotalSucursalEntradasImporte";
			this.txtTotalSucursalEntradasImporte.OutputFormat = resources.GetString("txtTotalSucursalEntradasImporte.OutputFormat");
			this.txtTotalSucursalEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.txtTotalSucursalEntradasImporte.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalSucursalEntradasImporte.SummaryGroup = "groupHeaderSucursal";
			this.txtTotalSucursalEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalEntradasImporte.Text = "99,999,999";
			this.txtTotalSucursalEntradasImporte.Top = 0.005F;
			this.txtTotalSucursalEntradasImporte.Width = 1.074F;
			// 
			// txtTotalEntradasSucursal
			// 
			this.txtTotalEntradasSucursal.CanShrink = true;
			this.txtTotalEntradasSucursal.Height = 0.125F;
			this.txtTotalEntradasSucursal.Left = 2.337F;
			this.txtTotalEntradasSucursal.Name = "txtTotalEntradasSucursal";
			this.txtTotalEntradasSucursal.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasSucursal.Text = "Total Registros";
			this.txtTotalEntradasSucursal.Top = 0.004999988F;
			this.txtTotalEntradasSucursal.Width = 1.719F;
			// 
			// txtFooterSucursalClave
			// 
			this.txtFooterSucursalClave.CanShrink = true;
			this.txtFooterSucursalClave.DataField = "SucursalClave";
			this.txtFooterSucursalClave.Height = 0.125F;
			this.txtFooterSucursalClave.Left = 0.878F;
			this.txtFooterSucursalClave.Name = "txtFooterSucursalClave";
			this.txtFooterSucursalClave.OutputFormat = resources.GetString("txtFooterSucursalClave.OutputFormat");
			this.txtFooterSucursalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
				"-char-set: 1";
			this.txtFooterSucursalClave.Text = "123";
			this.txtFooterSucursalClave.Top = 0.004999988F;
			this.txtFooterSucursalClave.Width = 0.222F;
			// 
			// txtFooterSucursalLabel
			// 
			this.txtFooterSucursalLabel.CanShrink = true;
			this.txtFooterSucursalLabel.Height = 0.125F;
			this.txtFooterSucursalLabel.Left = 0F;
			this.txtFooterSucursalLabel.Name = "txtFooterSucursalLabel";
			this.txtFooterSucursalLabel.OutputFormat = resources.GetString("txtFooterSucursalLabel.OutputFormat");
			this.txtFooterSucursalLabel.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtFooterSucursalLabel.Text = "Sucursal:";
			this.txtFooterSucursalLabel.Top = 0.004999988F;
			this.txtFooterSucursalLabel.Width = 0.798F;
			// 
			// textBox51
			// 
			this.textBox51.DataField = "SalidaFecha";
			this.textBox51.Height = 0.125F;
			this.textBox51.Left = 7.495F;
			this.textBox51.Name = "textBox51";
			this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
				"-align: right; ddo-char-set: 1";
			this.textBox51.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox51.SummaryGroup = "groupHeaderSucursal";
			this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox51.Text = "99,999,999";
			this.textBox51.Top = 0.005F;
			this.textBox51.Width = 1.070001F;
			// 
			// rptVerificadordeSalidasyEntradasdeVehiculosdeReparto
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 11.075F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEncabezado);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEncabezado);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
							"t: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
							"e: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

        public rptVerificadordeSalidasyEntradasdeVehiculosdeReparto(string pParametros)
        {
            InitializeComponent();
        }
    }
}
#endregion
