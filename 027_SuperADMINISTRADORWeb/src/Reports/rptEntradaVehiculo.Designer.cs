namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptEntradaVehiculo.
	/// </summary>
	partial class rptEntradaVehiculo
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.SubReport subRptDetalle;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox txtEPresupuesto;
		private DataDynamics.ActiveReports.TextBox txtETotalGastosCapturados;
		private DataDynamics.ActiveReports.TextBox txtEDiferencia;
		private DataDynamics.ActiveReports.TextBox txtPresupuesto;
		private DataDynamics.ActiveReports.TextBox txtTotalGastosCapturados;
		private DataDynamics.ActiveReports.TextBox txtDiferencia;
		private DataDynamics.ActiveReports.TextBox txtTituloGastos;
		private DataDynamics.ActiveReports.SubReport subGastos;
		private DataDynamics.ActiveReports.TextBox txtTituloCombustible;
		private DataDynamics.ActiveReports.TextBox txtCSalida;
		private DataDynamics.ActiveReports.TextBox txtCRuta;
		private DataDynamics.ActiveReports.TextBox txtCEntrada;
		private DataDynamics.ActiveReports.TextBox txtSalida;
		private DataDynamics.ActiveReports.TextBox txtRuta;
		private DataDynamics.ActiveReports.TextBox txtEntrada;
		private DataDynamics.ActiveReports.TextBox txtCUsados;
		private DataDynamics.ActiveReports.TextBox txtUsados;
		private DataDynamics.ActiveReports.TextBox txtCRendimiento;
		private DataDynamics.ActiveReports.TextBox txtRendimiento;
		private DataDynamics.ActiveReports.SubReport subCargos;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEntradaVehiculo));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.subRptDetalle = new DataDynamics.ActiveReports.SubReport();
			this.subGastos = new DataDynamics.ActiveReports.SubReport();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.txtEPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtETotalGastosCapturados = new DataDynamics.ActiveReports.TextBox();
			this.txtEDiferencia = new DataDynamics.ActiveReports.TextBox();
			this.txtPresupuesto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGastosCapturados = new DataDynamics.ActiveReports.TextBox();
			this.txtDiferencia = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloGastos = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloCombustible = new DataDynamics.ActiveReports.TextBox();
			this.txtCSalida = new DataDynamics.ActiveReports.TextBox();
			this.txtCRuta = new DataDynamics.ActiveReports.TextBox();
			this.txtCEntrada = new DataDynamics.ActiveReports.TextBox();
			this.txtSalida = new DataDynamics.ActiveReports.TextBox();
			this.txtRuta = new DataDynamics.ActiveReports.TextBox();
			this.txtEntrada = new DataDynamics.ActiveReports.TextBox();
			this.txtCUsados = new DataDynamics.ActiveReports.TextBox();
			this.txtUsados = new DataDynamics.ActiveReports.TextBox();
			this.txtCRendimiento = new DataDynamics.ActiveReports.TextBox();
			this.txtRendimiento = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.subCargos = new DataDynamics.ActiveReports.SubReport();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtETotalGastosCapturados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEDiferencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGastosCapturados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloGastos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloCombustible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCRuta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCEntrada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRuta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntrada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCUsados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCRendimiento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRendimiento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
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
            this.subRptDetalle,
            this.subGastos,
            this.subCargos});
			this.detail.Height = 0.541F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// subRptDetalle
			// 
			this.subRptDetalle.CloseBorder = false;
			this.subRptDetalle.Height = 0.167F;
			this.subRptDetalle.Left = 0.587F;
			this.subRptDetalle.Name = "subRptDetalle";
			this.subRptDetalle.Report = null;
			this.subRptDetalle.ReportName = "subRptDetalle";
			this.subRptDetalle.Top = 0F;
			this.subRptDetalle.Width = 7.812F;
			// 
			// subGastos
			// 
			this.subGastos.CloseBorder = false;
			this.subGastos.Height = 0.167F;
			this.subGastos.Left = 0.587F;
			this.subGastos.Name = "subGastos";
			this.subGastos.Report = null;
			this.subGastos.ReportName = "subGastos";
			this.subGastos.Top = 0.187F;
			this.subGastos.Width = 7.812F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.txtClave,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox10,
            this.textBox9,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23,
            this.txtEPresupuesto,
            this.txtETotalGastosCapturados,
            this.txtEDiferencia,
            this.txtPresupuesto,
            this.txtTotalGastosCapturados,
            this.txtDiferencia,
            this.txtTituloGastos,
            this.txtTituloCombustible,
            this.txtCSalida,
            this.txtCRuta,
            this.txtCEntrada,
            this.txtSalida,
            this.txtRuta,
            this.txtEntrada,
            this.txtCUsados,
            this.txtUsados,
            this.txtCRendimiento,
            this.txtRendimiento});
			this.groupHeader1.Height = 1.52F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.17F;
			this.textBox8.Left = 0F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox8.Text = "Vehículo:";
			this.textBox8.Top = 0.19F;
			this.textBox8.Width = 0.567F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 2.584F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Km. al salir:";
			this.textBox1.Top = 0.19F;
			this.textBox1.Width = 0.661F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox2.Text = "Chofer:";
			this.textBox2.Top = 0.3799998F;
			this.textBox2.Width = 0.567F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.17F;
			this.textBox3.Left = 0F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox3.Text = "Ayudante:";
			this.textBox3.Top = 0.5699996F;
			this.textBox3.Width = 0.567F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 0F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox4.Text = "Salida:";
			this.textBox4.Top = 1.16F;
			this.textBox4.Width = 0.567F;
			// 
			// txtClave
			// 
			this.txtClave.DataField = "= SalidaVehiculo.Vehiculo.Clave + \" - \"+ SalidaVehiculo.Vehiculo.Nombre";
			this.txtClave.Height = 0.17F;
			this.txtClave.Left = 0.587F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtClave.Text = null;
			this.txtClave.Top = 0.19F;
			this.txtClave.Width = 1.957F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "= SalidaVehiculo.Chofer.Clave +\" - \"+ SalidaVehiculo.Chofer.Nombre";
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 0.587F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0.3799998F;
			this.textBox5.Width = 1.957F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "=  (SalidaVehiculo.Ayudante != null) ? (SalidaVehiculo.Ayudante.Clave +\" - \"+Sal" +
    "idaVehiculo.Ayudante.Nombre) : \"Ninguno\"";
			this.textBox6.Height = 0.17F;
			this.textBox6.Left = 0.587F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0.5699996F;
			this.textBox6.Width = 1.957F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "SalidaVehiculo.FechayHora";
			this.textBox7.Height = 0.17F;
			this.textBox7.Left = 0.587F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 1.16F;
			this.textBox7.Width = 1.957F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "SalidaVehiculo.Kilometraje";
			this.textBox10.Height = 0.17F;
			this.textBox10.Left = 3.285F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.19F;
			this.textBox10.Width = 0.6860005F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "Kilometraje";
			this.textBox9.Height = 0.17F;
			this.textBox9.Left = 4.772F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0.19F;
			this.textBox9.Width = 0.7059999F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.17F;
			this.textBox11.Left = 3.991F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox11.Text = "Km al entrar:";
			this.textBox11.Top = 0.19F;
			this.textBox11.Width = 0.7650001F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "Fecha";
			this.textBox12.Height = 0.17F;
			this.textBox12.Left = 0.587F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 1.35F;
			this.textBox12.Width = 1.957F;
			// 
			// textBox13
			// 
			this.textBox13.Height = 0.17F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox13.Text = "Entrada:";
			this.textBox13.Top = 1.35F;
			this.textBox13.Width = 0.567F;
			// 
			// textBox15
			// 
			this.textBox15.Height = 0.17F;
			this.textBox15.Left = 0F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox15.Text = "Sucursal:";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.567F;
			// 
			// textBox16
			// 
			this.textBox16.DataField = "= Sucursal.Clave + \" - \" + Sucursal.Nombre";
			this.textBox16.Height = 0.17F;
			this.textBox16.Left = 0.587F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 4.163F;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.17F;
			this.textBox18.Left = 5.498F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox18.Text = "Km recorridos:";
			this.textBox18.Top = 0.19F;
			this.textBox18.Width = 0.8800002F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = "= Kilometraje - SalidaVehiculo.Kilometraje";
			this.textBox19.Height = 0.17F;
			this.textBox19.Left = 6.398F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0.19F;
			this.textBox19.Width = 0.7590001F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "=  (SalidaVehiculo.SegundoAyudante != null) ? (SalidaVehiculo.SegundoAyudante.Cla" +
    "ve +\" - \"+SalidaVehiculo.SegundoAyudante.Nombre) : \"Ninguno\"";
			this.textBox20.Height = 0.17F;
			this.textBox20.Left = 0.587F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0.77F;
			this.textBox20.Width = 1.957F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.17F;
			this.textBox21.Left = 0F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox21.Text = "Ayudante:";
			this.textBox21.Top = 0.77F;
			this.textBox21.Width = 0.567F;
			// 
			// textBox22
			// 
			this.textBox22.Height = 0.17F;
			this.textBox22.Left = 0F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox22.Text = "Ayudante:";
			this.textBox22.Top = 0.97F;
			this.textBox22.Width = 0.567F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "=  (SalidaVehiculo.TercerAyudante != null) ? (SalidaVehiculo.TercerAyudante.Clave" +
    " +\" - \"+SalidaVehiculo.TercerAyudante.Nombre) : \"Ninguno\"";
			this.textBox23.Height = 0.17F;
			this.textBox23.Left = 0.587F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0.97F;
			this.textBox23.Width = 1.957F;
			// 
			// txtEPresupuesto
			// 
			this.txtEPresupuesto.Height = 0.17F;
			this.txtEPresupuesto.Left = 4.772F;
			this.txtEPresupuesto.Name = "txtEPresupuesto";
			this.txtEPresupuesto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.txtEPresupuesto.Text = "Presupuesto:";
			this.txtEPresupuesto.Top = 0.58F;
			this.txtEPresupuesto.Width = 1.606F;
			// 
			// txtETotalGastosCapturados
			// 
			this.txtETotalGastosCapturados.Height = 0.17F;
			this.txtETotalGastosCapturados.Left = 4.772F;
			this.txtETotalGastosCapturados.Name = "txtETotalGastosCapturados";
			this.txtETotalGastosCapturados.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.txtETotalGastosCapturados.Text = "Total Gastos Capturados:";
			this.txtETotalGastosCapturados.Top = 0.7799999F;
			this.txtETotalGastosCapturados.Width = 1.606F;
			// 
			// txtEDiferencia
			// 
			this.txtEDiferencia.Height = 0.17F;
			this.txtEDiferencia.Left = 4.772F;
			this.txtEDiferencia.Name = "txtEDiferencia";
			this.txtEDiferencia.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.txtEDiferencia.Text = "Diferencia:";
			this.txtEDiferencia.Top = 0.9799999F;
			this.txtEDiferencia.Width = 1.606F;
			// 
			// txtPresupuesto
			// 
			this.txtPresupuesto.DataField = "SalidaVehiculo.PresupuestoImporte";
			this.txtPresupuesto.Height = 0.17F;
			this.txtPresupuesto.Left = 6.398F;
			this.txtPresupuesto.Name = "txtPresupuesto";
			this.txtPresupuesto.OutputFormat = resources.GetString("txtPresupuesto.OutputFormat");
			this.txtPresupuesto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtPresupuesto.Text = null;
			this.txtPresupuesto.Top = 0.58F;
			this.txtPresupuesto.Width = 0.7589999F;
			// 
			// txtTotalGastosCapturados
			// 
			this.txtTotalGastosCapturados.DataField = "GastosRender";
			this.txtTotalGastosCapturados.Height = 0.17F;
			this.txtTotalGastosCapturados.Left = 6.398F;
			this.txtTotalGastosCapturados.Name = "txtTotalGastosCapturados";
			this.txtTotalGastosCapturados.OutputFormat = resources.GetString("txtTotalGastosCapturados.OutputFormat");
			this.txtTotalGastosCapturados.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalGastosCapturados.Text = null;
			this.txtTotalGastosCapturados.Top = 0.78F;
			this.txtTotalGastosCapturados.Width = 0.7589999F;
			// 
			// txtDiferencia
			// 
			this.txtDiferencia.DataField = "DiferenciaRender";
			this.txtDiferencia.Height = 0.17F;
			this.txtDiferencia.Left = 6.398F;
			this.txtDiferencia.Name = "txtDiferencia";
			this.txtDiferencia.OutputFormat = resources.GetString("txtDiferencia.OutputFormat");
			this.txtDiferencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtDiferencia.Text = null;
			this.txtDiferencia.Top = 0.98F;
			this.txtDiferencia.Width = 0.7589999F;
			// 
			// txtTituloGastos
			// 
			this.txtTituloGastos.Height = 0.17F;
			this.txtTituloGastos.Left = 4.772F;
			this.txtTituloGastos.Name = "txtTituloGastos";
			this.txtTituloGastos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.txtTituloGastos.Text = "G A S T O S";
			this.txtTituloGastos.Top = 0.38F;
			this.txtTituloGastos.Width = 2.385F;
			// 
			// txtTituloCombustible
			// 
			this.txtTituloCombustible.Height = 0.17F;
			this.txtTituloCombustible.Left = 2.584F;
			this.txtTituloCombustible.Name = "txtTituloCombustible";
			this.txtTituloCombustible.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.txtTituloCombustible.Text = "C O M B U S T I B L E ";
			this.txtTituloCombustible.Top = 0.38F;
			this.txtTituloCombustible.Width = 2.166F;
			// 
			// txtCSalida
			// 
			this.txtCSalida.Height = 0.17F;
			this.txtCSalida.Left = 2.584F;
			this.txtCSalida.Name = "txtCSalida";
			this.txtCSalida.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.txtCSalida.Text = "Lts Salida:";
			this.txtCSalida.Top = 0.58F;
			this.txtCSalida.Width = 1.387F;
			// 
			// txtCRuta
			// 
			this.txtCRuta.Height = 0.17F;
			this.txtCRuta.Left = 2.584F;
			this.txtCRuta.Name = "txtCRuta";
			this.txtCRuta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.txtCRuta.Text = "Lts Ruta:";
			this.txtCRuta.Top = 0.78F;
			this.txtCRuta.Width = 1.387F;
			// 
			// txtCEntrada
			// 
			this.txtCEntrada.Height = 0.17F;
			this.txtCEntrada.Left = 2.584F;
			this.txtCEntrada.Name = "txtCEntrada";
			this.txtCEntrada.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.txtCEntrada.Text = "Lts Entrada:";
			this.txtCEntrada.Top = 0.97F;
			this.txtCEntrada.Width = 1.387F;
			// 
			// txtSalida
			// 
			this.txtSalida.DataField = "SalidaVehiculo.Combustible";
			this.txtSalida.Height = 0.17F;
			this.txtSalida.Left = 3.991F;
			this.txtSalida.Name = "txtSalida";
			this.txtSalida.OutputFormat = resources.GetString("txtSalida.OutputFormat");
			this.txtSalida.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSalida.Text = null;
			this.txtSalida.Top = 0.58F;
			this.txtSalida.Width = 0.7589999F;
			// 
			// txtRuta
			// 
			this.txtRuta.DataField = "CombustibleRuta";
			this.txtRuta.Height = 0.17F;
			this.txtRuta.Left = 3.991F;
			this.txtRuta.Name = "txtRuta";
			this.txtRuta.OutputFormat = resources.GetString("txtRuta.OutputFormat");
			this.txtRuta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtRuta.Text = null;
			this.txtRuta.Top = 0.78F;
			this.txtRuta.Width = 0.7589999F;
			// 
			// txtEntrada
			// 
			this.txtEntrada.DataField = "Combustible";
			this.txtEntrada.Height = 0.17F;
			this.txtEntrada.Left = 3.991F;
			this.txtEntrada.Name = "txtEntrada";
			this.txtEntrada.OutputFormat = resources.GetString("txtEntrada.OutputFormat");
			this.txtEntrada.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtEntrada.Text = null;
			this.txtEntrada.Top = 0.9700001F;
			this.txtEntrada.Width = 0.7589999F;
			// 
			// txtCUsados
			// 
			this.txtCUsados.Height = 0.17F;
			this.txtCUsados.Left = 2.584F;
			this.txtCUsados.Name = "txtCUsados";
			this.txtCUsados.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.txtCUsados.Text = "Lts Usados:";
			this.txtCUsados.Top = 1.16F;
			this.txtCUsados.Width = 1.387F;
			// 
			// txtUsados
			// 
			this.txtUsados.DataField = "CombustibleUsuado";
			this.txtUsados.Height = 0.17F;
			this.txtUsados.Left = 3.991F;
			this.txtUsados.Name = "txtUsados";
			this.txtUsados.OutputFormat = resources.GetString("txtUsados.OutputFormat");
			this.txtUsados.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtUsados.Text = null;
			this.txtUsados.Top = 1.16F;
			this.txtUsados.Width = 0.7589999F;
			// 
			// txtCRendimiento
			// 
			this.txtCRendimiento.Height = 0.17F;
			this.txtCRendimiento.Left = 2.584F;
			this.txtCRendimiento.Name = "txtCRendimiento";
			this.txtCRendimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.txtCRendimiento.Text = "Rendimiento:";
			this.txtCRendimiento.Top = 1.35F;
			this.txtCRendimiento.Width = 1.387F;
			// 
			// txtRendimiento
			// 
			this.txtRendimiento.DataField = "Rendimiento";
			this.txtRendimiento.Height = 0.17F;
			this.txtRendimiento.Left = 3.991F;
			this.txtRendimiento.Name = "txtRendimiento";
			this.txtRendimiento.OutputFormat = resources.GetString("txtRendimiento.OutputFormat");
			this.txtRendimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtRendimiento.Text = null;
			this.txtRendimiento.Top = 1.35F;
			this.txtRendimiento.Width = 0.7589999F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line1,
            this.textBox17,
            this.textBox14});
			this.groupFooter1.Height = 0.9375F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.4210001F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.75F;
			this.line1.Width = 2.163F;
			this.line1.X1 = 2.584F;
			this.line1.X2 = 0.4210001F;
			this.line1.Y1 = 0.75F;
			this.line1.Y2 = 0.75F;
			// 
			// textBox17
			// 
			this.textBox17.DataField = "SalidaVehiculo.Chofer.Nombre";
			this.textBox17.Height = 0.15F;
			this.textBox17.Left = 0.421F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.textBox17.Text = "Chofer";
			this.textBox17.Top = 0.78F;
			this.textBox17.Width = 2.123F;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.15F;
			this.textBox14.Left = 0.421F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.textBox14.Text = "FIRMA";
			this.textBox14.Top = 0.02F;
			this.textBox14.Width = 2.123F;
			// 
			// subCargos
			// 
			this.subCargos.CloseBorder = false;
			this.subCargos.Height = 0.167F;
			this.subCargos.Left = 0.587F;
			this.subCargos.Name = "subCargos";
			this.subCargos.Report = null;
			this.subCargos.ReportName = "subCargos";
			this.subCargos.Top = 0.374F;
			this.subCargos.Width = 7.812F;
			// 
			// rptEntradaVehiculo
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.447917F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
            "normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
            ": italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtETotalGastosCapturados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEDiferencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGastosCapturados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloGastos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloCombustible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCRuta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCEntrada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRuta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntrada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCUsados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCRendimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRendimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
