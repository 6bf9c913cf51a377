using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadordeSalidasEntradasdeVehiculosCEFacturas.
	/// </summary>
	public class rptVerificadordeSalidasEntradasdeVehiculosCEFacturas : DataDynamics.ActiveReports.ActiveReport
	{
      #region ActiveReport Designer generated code
      private PageHeader pageHeader = null;
      private Detail detail = null;
      private PageFooter pageFooter = null;
      private GroupHeader groupEtiquetas;
      private GroupFooter groupFooterEtiquetas;
      private TextBox lblTotalGeneral;
      private GroupHeader groupSucursal;
      private GroupFooter groupFooterSucursal;
      private GroupHeader groupVendedor;
      private GroupFooter groupFooterVendedor;
      private TextBox textBox11;
      private TextBox textBox13;
      private TextBox textBox2;
      private TextBox textBox3;
      private GroupHeader groupEmpresa;
      private GroupFooter groupFooterEmpresa;
      private TextBox txtHeaderEmpresa;
      private TextBox txtEmpresa;
      private TextBox txtClaveEmpSuc;
      private TextBox txtSucursal;
      private TextBox txtClaveSuc;
      private TextBox textBox6;
      private TextBox textBox7;
      private TextBox textBox8;
      private TextBox textBox9;
      private TextBox textBox12;
      private TextBox textBox15;
      private TextBox textBox16;
      private TextBox textBox18;
      private TextBox textBox22;
      private TextBox textBox27;
      private TextBox textBox26;
      private TextBox textBox28;
      private TextBox textBox66;
      private TextBox txtAbono;
      private GroupHeader groupVehiculo;
      private TextBox textBox35;
      private TextBox textBox38;
      private GroupFooter groupFooterVehiculo;
      private TextBox textBox39;
      private TextBox textBox49;
      private TextBox textBox45;
      private TextBox textBox41;
      private TextBox textBox47;
      private TextBox textBox43;
      private TextBox textBox50;
      private TextBox textBox46;
      private TextBox textBox42;
      private TextBox textBox48;
      private TextBox textBox44;
      private TextBox textBox23;
      private TextBox textBox37;
      private TextBox textBox31;
      private TextBox textBox29;
      private TextBox textBox36;
      private TextBox textBox30;
      private TextBox textBox56;
      private TextBox txtTotalClaveSucursal;
      private TextBox textBox51;
      private TextBox textBox55;
      private TextBox textBox52;
      private TextBox txtTotalSucursalCabecera;
      private TextBox textBox32;
      private TextBox textBox21;
      private TextBox textBox17;
      private TextBox textBox53;
      private GroupHeader groupFolio;
      private GroupFooter groupFooterFolio;
      private TextBox textBox54;
      private TextBox textBox60;
      private TextBox textBox1;
      private TextBox textBox4;
      private TextBox textBox5;
      private TextBox textBox58;
      private TextBox textBox59;
      private TextBox textBox19;
      private TextBox textBox64;
      private TextBox textBox84;
      private TextBox textBox86;
      private TextBox textBox20;
      private TextBox textBox85;
      private TextBox textBox87;
      private TextBox textBox88;
      private TextBox textBox90;
      private TextBox textBox91;
      private TextBox textBox92;
      private TextBox textBox25;
      private TextBox textBox40;
      private GroupHeader groupSerieFolio;
      private GroupFooter groupFooter1;
      private TextBox textBox10;
      private TextBox textBox34;
      private TextBox textBox14;
      private TextBox textBox24;
      private TextBox textBox33;
      private TextBox textBox57;
      private TextBox textBox61;
      private TextBox textBox62;
      private TextBox textBox63;
      private TextBox textBox65;
      private TextBox textBox67;
      private TextBox textBox68;
      private TextBox textBox69;
      private TextBox textBox70;
      private TextBox textBox71;
      private TextBox textBox72;
      private TextBox textBox73;		
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
          System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadordeSalidasEntradasdeVehiculosCEFacturas));
          this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
          this.detail = new DataDynamics.ActiveReports.Detail();
          this.textBox87 = new DataDynamics.ActiveReports.TextBox();
          this.textBox88 = new DataDynamics.ActiveReports.TextBox();
          this.textBox90 = new DataDynamics.ActiveReports.TextBox();
          this.textBox91 = new DataDynamics.ActiveReports.TextBox();
          this.textBox92 = new DataDynamics.ActiveReports.TextBox();
          this.textBox8 = new DataDynamics.ActiveReports.TextBox();
          this.textBox9 = new DataDynamics.ActiveReports.TextBox();
          this.textBox12 = new DataDynamics.ActiveReports.TextBox();
          this.textBox15 = new DataDynamics.ActiveReports.TextBox();
          this.textBox16 = new DataDynamics.ActiveReports.TextBox();
          this.textBox18 = new DataDynamics.ActiveReports.TextBox();
          this.textBox22 = new DataDynamics.ActiveReports.TextBox();
          this.txtAbono = new DataDynamics.ActiveReports.TextBox();
          this.textBox23 = new DataDynamics.ActiveReports.TextBox();
          this.textBox32 = new DataDynamics.ActiveReports.TextBox();
          this.textBox17 = new DataDynamics.ActiveReports.TextBox();
          this.textBox53 = new DataDynamics.ActiveReports.TextBox();
          this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
          this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
          this.textBox11 = new DataDynamics.ActiveReports.TextBox();
          this.textBox13 = new DataDynamics.ActiveReports.TextBox();
          this.textBox2 = new DataDynamics.ActiveReports.TextBox();
          this.textBox3 = new DataDynamics.ActiveReports.TextBox();
          this.textBox66 = new DataDynamics.ActiveReports.TextBox();
          this.textBox21 = new DataDynamics.ActiveReports.TextBox();
          this.textBox1 = new DataDynamics.ActiveReports.TextBox();
          this.textBox4 = new DataDynamics.ActiveReports.TextBox();
          this.textBox5 = new DataDynamics.ActiveReports.TextBox();
          this.textBox58 = new DataDynamics.ActiveReports.TextBox();
          this.textBox59 = new DataDynamics.ActiveReports.TextBox();
          this.textBox19 = new DataDynamics.ActiveReports.TextBox();
          this.textBox64 = new DataDynamics.ActiveReports.TextBox();
          this.textBox84 = new DataDynamics.ActiveReports.TextBox();
          this.textBox86 = new DataDynamics.ActiveReports.TextBox();
          this.textBox62 = new DataDynamics.ActiveReports.TextBox();
          this.textBox63 = new DataDynamics.ActiveReports.TextBox();
          this.textBox67 = new DataDynamics.ActiveReports.TextBox();
          this.textBox68 = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
          this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
          this.textBox49 = new DataDynamics.ActiveReports.TextBox();
          this.textBox50 = new DataDynamics.ActiveReports.TextBox();
          this.textBox37 = new DataDynamics.ActiveReports.TextBox();
          this.textBox56 = new DataDynamics.ActiveReports.TextBox();
          this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
          this.txtClaveEmpSuc = new DataDynamics.ActiveReports.TextBox();
          this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
          this.txtClaveSuc = new DataDynamics.ActiveReports.TextBox();
          this.txtTotalSucursalCabecera = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox27 = new DataDynamics.ActiveReports.TextBox();
          this.textBox45 = new DataDynamics.ActiveReports.TextBox();
          this.textBox46 = new DataDynamics.ActiveReports.TextBox();
          this.textBox31 = new DataDynamics.ActiveReports.TextBox();
          this.txtTotalClaveSucursal = new DataDynamics.ActiveReports.TextBox();
          this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
          this.textBox6 = new DataDynamics.ActiveReports.TextBox();
          this.textBox7 = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox26 = new DataDynamics.ActiveReports.TextBox();
          this.textBox41 = new DataDynamics.ActiveReports.TextBox();
          this.textBox42 = new DataDynamics.ActiveReports.TextBox();
          this.textBox29 = new DataDynamics.ActiveReports.TextBox();
          this.textBox51 = new DataDynamics.ActiveReports.TextBox();
          this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
          this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
          this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox28 = new DataDynamics.ActiveReports.TextBox();
          this.textBox47 = new DataDynamics.ActiveReports.TextBox();
          this.textBox48 = new DataDynamics.ActiveReports.TextBox();
          this.textBox36 = new DataDynamics.ActiveReports.TextBox();
          this.textBox55 = new DataDynamics.ActiveReports.TextBox();
          this.groupVehiculo = new DataDynamics.ActiveReports.GroupHeader();
          this.textBox35 = new DataDynamics.ActiveReports.TextBox();
          this.textBox38 = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterVehiculo = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox39 = new DataDynamics.ActiveReports.TextBox();
          this.textBox43 = new DataDynamics.ActiveReports.TextBox();
          this.textBox44 = new DataDynamics.ActiveReports.TextBox();
          this.textBox30 = new DataDynamics.ActiveReports.TextBox();
          this.textBox52 = new DataDynamics.ActiveReports.TextBox();
          this.textBox25 = new DataDynamics.ActiveReports.TextBox();
          this.textBox40 = new DataDynamics.ActiveReports.TextBox();
          this.groupFolio = new DataDynamics.ActiveReports.GroupHeader();
          this.textBox20 = new DataDynamics.ActiveReports.TextBox();
          this.textBox85 = new DataDynamics.ActiveReports.TextBox();
          this.textBox65 = new DataDynamics.ActiveReports.TextBox();
          this.textBox69 = new DataDynamics.ActiveReports.TextBox();
          this.groupFooterFolio = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox54 = new DataDynamics.ActiveReports.TextBox();
          this.textBox60 = new DataDynamics.ActiveReports.TextBox();
          this.groupSerieFolio = new DataDynamics.ActiveReports.GroupHeader();
          this.textBox10 = new DataDynamics.ActiveReports.TextBox();
          this.textBox34 = new DataDynamics.ActiveReports.TextBox();
          this.textBox33 = new DataDynamics.ActiveReports.TextBox();
          this.textBox57 = new DataDynamics.ActiveReports.TextBox();
          this.textBox61 = new DataDynamics.ActiveReports.TextBox();
          this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
          this.textBox14 = new DataDynamics.ActiveReports.TextBox();
          this.textBox24 = new DataDynamics.ActiveReports.TextBox();
          this.textBox70 = new DataDynamics.ActiveReports.TextBox();
          this.textBox71 = new DataDynamics.ActiveReports.TextBox();
          this.textBox72 = new DataDynamics.ActiveReports.TextBox();
          this.textBox73 = new DataDynamics.ActiveReports.TextBox();
          ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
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
            this.textBox87,
            this.textBox88,
            this.textBox90,
            this.textBox91,
            this.textBox92});
          this.detail.Height = 0.176F;
          this.detail.Name = "detail";
          // 
          // textBox87
          // 
          this.textBox87.DataField = "ClaveArticulo";
          this.textBox87.Height = 0.14F;
          this.textBox87.Left = 1.141F;
          this.textBox87.Name = "textBox87";
          this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
          this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
              "ar-set: 1";
          this.textBox87.Text = null;
          this.textBox87.Top = 0F;
          this.textBox87.Width = 0.7870001F;
          // 
          // textBox88
          // 
          this.textBox88.CanGrow = false;
          this.textBox88.DataField = "NombreArticulo";
          this.textBox88.Height = 0.14F;
          this.textBox88.Left = 1.954F;
          this.textBox88.Name = "textBox88";
          this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
          this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
              "ar-set: 1";
          this.textBox88.Text = null;
          this.textBox88.Top = 0F;
          this.textBox88.Width = 2.922F;
          // 
          // textBox90
          // 
          this.textBox90.DataField = "=CantidadOriginal ==0?\"\":CantidadOriginal.ToString(\"#,##0.00\")";
          this.textBox90.Height = 0.14F;
          this.textBox90.Left = 5.342F;
          this.textBox90.Name = "textBox90";
          this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
          this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox90.Text = null;
          this.textBox90.Top = 0F;
          this.textBox90.Width = 0.9319997F;
          // 
          // textBox91
          // 
          this.textBox91.DataField = "=Cantidad==0?\" \":Cantidad.ToString(\"#,##0.00\")";
          this.textBox91.Height = 0.14F;
          this.textBox91.Left = 6.312F;
          this.textBox91.Name = "textBox91";
          this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
          this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox91.Text = null;
          this.textBox91.Top = 0F;
          this.textBox91.Width = 0.9320003F;
          // 
          // textBox92
          // 
          this.textBox92.DataField = "=(CantidadOriginal-Cantidad)=0?\" \":(CantidadOriginal-Cantidad).ToString(\"#,##0.0" +
              "0\")";
          this.textBox92.Height = 0.14F;
          this.textBox92.Left = 7.57F;
          this.textBox92.Name = "textBox92";
          this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
          this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox92.Text = null;
          this.textBox92.Top = 0F;
          this.textBox92.Width = 0.8020005F;
          // 
          // textBox8
          // 
          this.textBox8.DataField = "EmpresaClave";
          this.textBox8.Height = 0.14F;
          this.textBox8.Left = 0F;
          this.textBox8.MultiLine = false;
          this.textBox8.Name = "textBox8";
          this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
          this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox8.Text = null;
          this.textBox8.Top = 0F;
          this.textBox8.Width = 0.262F;
          // 
          // textBox9
          // 
          this.textBox9.DataField = "SucursalClave";
          this.textBox9.Height = 0.14F;
          this.textBox9.Left = 0.282F;
          this.textBox9.Name = "textBox9";
          this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
          this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox9.Text = null;
          this.textBox9.Top = 0F;
          this.textBox9.Width = 0.239F;
          // 
          // textBox12
          // 
          this.textBox12.DataField = "Folio";
          this.textBox12.Height = 0.14F;
          this.textBox12.Left = 0.541F;
          this.textBox12.Name = "textBox12";
          this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
          this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox12.Text = null;
          this.textBox12.Top = 0F;
          this.textBox12.Width = 0.4899999F;
          // 
          // textBox15
          // 
          this.textBox15.DataField = "=VehiculoClave + \" \"+ VehiculoNombre";
          this.textBox15.Height = 0.14F;
          this.textBox15.Left = 1.041F;
          this.textBox15.Name = "textBox15";
          this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
          this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox15.Text = null;
          this.textBox15.Top = 0F;
          this.textBox15.Width = 1.254F;
          // 
          // textBox16
          // 
          this.textBox16.DataField = "FechaSalida";
          this.textBox16.Height = 0.14F;
          this.textBox16.Left = 2.892F;
          this.textBox16.Name = "textBox16";
          this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
          this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
              "har-set: 1";
          this.textBox16.Text = "031113";
          this.textBox16.Top = 0F;
          this.textBox16.Width = 0.3989999F;
          // 
          // textBox18
          // 
          this.textBox18.DataField = "=OdometroSalida==0?\" \":OdometroSalida.ToString(\"#,##0.00\")";
          this.textBox18.Height = 0.14F;
          this.textBox18.Left = 2.297F;
          this.textBox18.Name = "textBox18";
          this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
          this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox18.Text = "120,000.00";
          this.textBox18.Top = 0F;
          this.textBox18.Width = 0.595F;
          // 
          // textBox22
          // 
          this.textBox22.DataField = "=Capacidad==0?\" \":Capacidad.ToString(\"#,##0.00\")";
          this.textBox22.Height = 0.14F;
          this.textBox22.Left = 6.757F;
          this.textBox22.Name = "textBox22";
          this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
          this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox22.Text = "99,000.00";
          this.textBox22.Top = 0F;
          this.textBox22.Width = 0.5309997F;
          // 
          // txtAbono
          // 
          this.txtAbono.DataField = "=CargaTotal==0?\" \":CargaTotal.ToString(\"#,##0.00\")";
          this.txtAbono.Height = 0.14F;
          this.txtAbono.Left = 7.288001F;
          this.txtAbono.Name = "txtAbono";
          this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
          this.txtAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
              "har-set: 1";
          this.txtAbono.Text = null;
          this.txtAbono.Top = 0F;
          this.txtAbono.Width = 0.5309997F;
          // 
          // textBox23
          // 
          this.textBox23.CanShrink = true;
          this.textBox23.Height = 0.14F;
          this.textBox23.Left = 8.372F;
          this.textBox23.Name = "textBox23";
          this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
              "t-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox23.Text = ".";
          this.textBox23.Top = 0F;
          this.textBox23.Width = 0.0439992F;
          // 
          // textBox32
          // 
          this.textBox32.DataField = "=OdometroEntrada==0?\" \":OdometroEntrada.ToString(\"#,##0.00\")";
          this.textBox32.Height = 0.14F;
          this.textBox32.Left = 3.589F;
          this.textBox32.Name = "textBox32";
          this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
          this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox32.Text = null;
          this.textBox32.Top = 0F;
          this.textBox32.Width = 0.5849999F;
          // 
          // textBox17
          // 
          this.textBox17.CanGrow = false;
          this.textBox17.DataField = "ChoferNombre";
          this.textBox17.Height = 0.14F;
          this.textBox17.Left = 4.883F;
          this.textBox17.Name = "textBox17";
          this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
          this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox17.Text = null;
          this.textBox17.Top = 0F;
          this.textBox17.Width = 0.9319997F;
          // 
          // textBox53
          // 
          this.textBox53.CanGrow = false;
          this.textBox53.DataField = "AyudanteNombre";
          this.textBox53.Height = 0.14F;
          this.textBox53.Left = 5.825F;
          this.textBox53.Name = "textBox53";
          this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
          this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox53.Text = null;
          this.textBox53.Top = 0F;
          this.textBox53.Width = 0.9319997F;
          // 
          // pageFooter
          // 
          this.pageFooter.Height = 0F;
          this.pageFooter.Name = "pageFooter";
          // 
          // groupEtiquetas
          // 
          this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox13,
            this.textBox2,
            this.textBox3,
            this.textBox66,
            this.textBox21,
            this.textBox1,
            this.textBox4,
            this.textBox5,
            this.textBox58,
            this.textBox59,
            this.textBox19,
            this.textBox64,
            this.textBox84,
            this.textBox86,
            this.textBox62,
            this.textBox63,
            this.textBox67,
            this.textBox68});
          this.groupEtiquetas.Height = 0.363F;
          this.groupEtiquetas.Name = "groupEtiquetas";
          // 
          // textBox11
          // 
          this.textBox11.CanShrink = true;
          this.textBox11.Height = 0.15F;
          this.textBox11.Left = 0F;
          this.textBox11.Name = "textBox11";
          this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox11.Text = "Emp";
          this.textBox11.Top = 0F;
          this.textBox11.Width = 0.262F;
          // 
          // textBox13
          // 
          this.textBox13.CanShrink = true;
          this.textBox13.Height = 0.15F;
          this.textBox13.Left = 0.282F;
          this.textBox13.Name = "textBox13";
          this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox13.Text = "Suc";
          this.textBox13.Top = 0F;
          this.textBox13.Width = 0.239F;
          // 
          // textBox2
          // 
          this.textBox2.CanShrink = true;
          this.textBox2.Height = 0.15F;
          this.textBox2.Left = 4.883F;
          this.textBox2.Name = "textBox2";
          this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox2.Text = "Chofer";
          this.textBox2.Top = 0F;
          this.textBox2.Width = 0.9319997F;
          // 
          // textBox3
          // 
          this.textBox3.CanShrink = true;
          this.textBox3.Height = 0.15F;
          this.textBox3.Left = 6.757F;
          this.textBox3.Name = "textBox3";
          this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox3.Text = "Capacida";
          this.textBox3.Top = 0F;
          this.textBox3.Width = 0.5309997F;
          // 
          // textBox66
          // 
          this.textBox66.CanShrink = true;
          this.textBox66.Height = 0.15F;
          this.textBox66.Left = 1.041F;
          this.textBox66.Name = "textBox66";
          this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox66.Text = "Vehiculo";
          this.textBox66.Top = 0F;
          this.textBox66.Width = 1.254F;
          // 
          // textBox21
          // 
          this.textBox21.CanShrink = true;
          this.textBox21.Height = 0.15F;
          this.textBox21.Left = 5.825F;
          this.textBox21.Name = "textBox21";
          this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox21.Text = "Ayudante";
          this.textBox21.Top = 0F;
          this.textBox21.Width = 0.9319997F;
          // 
          // textBox1
          // 
          this.textBox1.CanShrink = true;
          this.textBox1.Height = 0.15F;
          this.textBox1.Left = 0.541F;
          this.textBox1.Name = "textBox1";
          this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
          this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox1.Text = "Folio";
          this.textBox1.Top = 0F;
          this.textBox1.Width = 0.4899999F;
          // 
          // textBox4
          // 
          this.textBox4.CanShrink = true;
          this.textBox4.Height = 0.15F;
          this.textBox4.Left = 2.297F;
          this.textBox4.Name = "textBox4";
          this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
          this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox4.Text = "Odom. Sal";
          this.textBox4.Top = 0F;
          this.textBox4.Width = 0.595F;
          // 
          // textBox5
          // 
          this.textBox5.CanShrink = true;
          this.textBox5.Height = 0.15F;
          this.textBox5.Left = 3.589F;
          this.textBox5.Name = "textBox5";
          this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
          this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox5.Text = "Odom. Ent";
          this.textBox5.Top = 0F;
          this.textBox5.Width = 0.595F;
          // 
          // textBox58
          // 
          this.textBox58.CanShrink = true;
          this.textBox58.Height = 0.15F;
          this.textBox58.Left = 7.288001F;
          this.textBox58.Name = "textBox58";
          this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox58.Text = "Tot Carga";
          this.textBox58.Top = 0F;
          this.textBox58.Width = 0.5309997F;
          // 
          // textBox59
          // 
          this.textBox59.CanShrink = true;
          this.textBox59.Height = 0.15F;
          this.textBox59.Left = 7.829F;
          this.textBox59.Name = "textBox59";
          this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox59.Text = "Diferencia";
          this.textBox59.Top = 0F;
          this.textBox59.Width = 0.5309997F;
          // 
          // textBox19
          // 
          this.textBox19.CanShrink = true;
          this.textBox19.Height = 0.15F;
          this.textBox19.Left = 1.141F;
          this.textBox19.Name = "textBox19";
          this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
          this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
              "-decoration: underline; ddo-char-set: 1";
          this.textBox19.Text = "Artículo";
          this.textBox19.Top = 0.15F;
          this.textBox19.Width = 0.7870001F;
          // 
          // textBox64
          // 
          this.textBox64.CanShrink = true;
          this.textBox64.Height = 0.15F;
          this.textBox64.Left = 5.342F;
          this.textBox64.Name = "textBox64";
          this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
          this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox64.Text = "Cant. Original";
          this.textBox64.Top = 0.15F;
          this.textBox64.Width = 0.9319999F;
          // 
          // textBox84
          // 
          this.textBox84.CanShrink = true;
          this.textBox84.Height = 0.15F;
          this.textBox84.Left = 6.312F;
          this.textBox84.Name = "textBox84";
          this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
          this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox84.Text = "Cant. Entregada";
          this.textBox84.Top = 0.15F;
          this.textBox84.Width = 0.9319996F;
          // 
          // textBox86
          // 
          this.textBox86.CanShrink = true;
          this.textBox86.Height = 0.15F;
          this.textBox86.Left = 7.57F;
          this.textBox86.Name = "textBox86";
          this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
          this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
              "t-decoration: underline; ddo-char-set: 1";
          this.textBox86.Text = "Falta ";
          this.textBox86.Top = 0.17F;
          this.textBox86.Width = 0.8020005F;
          // 
          // textBox62
          // 
          this.textBox62.CanShrink = true;
          this.textBox62.Height = 0.15F;
          this.textBox62.Left = 2.892F;
          this.textBox62.Name = "textBox62";
          this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox62.Text = "Fecha";
          this.textBox62.Top = 0F;
          this.textBox62.Width = 0.3989999F;
          // 
          // textBox63
          // 
          this.textBox63.CanShrink = true;
          this.textBox63.Height = 0.15F;
          this.textBox63.Left = 4.173996F;
          this.textBox63.Name = "textBox63";
          this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox63.Text = "Fecha";
          this.textBox63.Top = 0F;
          this.textBox63.Width = 0.3989999F;
          // 
          // textBox67
          // 
          this.textBox67.CanShrink = true;
          this.textBox67.Height = 0.15F;
          this.textBox67.Left = 4.574F;
          this.textBox67.Name = "textBox67";
          this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox67.Text = "Hora";
          this.textBox67.Top = 0F;
          this.textBox67.Width = 0.3089998F;
          // 
          // textBox68
          // 
          this.textBox68.CanShrink = true;
          this.textBox68.Height = 0.15F;
          this.textBox68.Left = 3.294F;
          this.textBox68.Name = "textBox68";
          this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
              "decoration: underline; ddo-char-set: 1";
          this.textBox68.Text = "Hora";
          this.textBox68.Top = 0F;
          this.textBox68.Width = 0.3089998F;
          // 
          // groupFooterEtiquetas
          // 
          this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.textBox49,
            this.textBox50,
            this.textBox37,
            this.textBox56,
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox73});
          this.groupFooterEtiquetas.Height = 0.5520834F;
          this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
          this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
          // 
          // lblTotalGeneral
          // 
          this.lblTotalGeneral.CanShrink = true;
          this.lblTotalGeneral.Height = 0.14F;
          this.lblTotalGeneral.Left = 0.5409999F;
          this.lblTotalGeneral.Name = "lblTotalGeneral";
          this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
              "ecoration: none; ddo-char-set: 1";
          this.lblTotalGeneral.Text = "Total General";
          this.lblTotalGeneral.Top = 0F;
          this.lblTotalGeneral.Width = 1.517F;
          // 
          // textBox49
          // 
          this.textBox49.Height = 0.14F;
          this.textBox49.Left = 2.922F;
          this.textBox49.MultiLine = false;
          this.textBox49.Name = "textBox49";
          this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
          this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox49.Text = "Comprobantes:";
          this.textBox49.Top = 0F;
          this.textBox49.Width = 1.025F;
          // 
          // textBox50
          // 
          this.textBox50.CanGrow = false;
          this.textBox50.CanShrink = true;
          this.textBox50.DataField = "Folio";
          this.textBox50.Height = 0.14F;
          this.textBox50.Left = 3.957F;
          this.textBox50.MultiLine = false;
          this.textBox50.Name = "textBox50";
          this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
          this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox50.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox50.SummaryGroup = "groupEtiquetas";
          this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox50.Text = null;
          this.textBox50.Top = 0F;
          this.textBox50.Width = 0.398F;
          // 
          // textBox37
          // 
          this.textBox37.CanShrink = true;
          this.textBox37.Height = 0.14F;
          this.textBox37.Left = 8.372F;
          this.textBox37.Name = "textBox37";
          this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox37.Text = ".";
          this.textBox37.Top = 0F;
          this.textBox37.Width = 0.0439992F;
          // 
          // textBox56
          // 
          this.textBox56.Height = 0.14F;
          this.textBox56.Left = 0F;
          this.textBox56.Name = "textBox56";
          this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
          this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
              "o-char-set: 1";
          this.textBox56.Text = null;
          this.textBox56.Top = 0F;
          this.textBox56.Width = 0.5210001F;
          // 
          // groupSucursal
          // 
          this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveEmpSuc,
            this.txtSucursal,
            this.txtClaveSuc,
            this.txtTotalSucursalCabecera});
          this.groupSucursal.DataField = "SucursalClave";
          this.groupSucursal.Height = 0.14F;
          this.groupSucursal.Name = "groupSucursal";
          this.groupSucursal.Visible = false;
          // 
          // txtClaveEmpSuc
          // 
          this.txtClaveEmpSuc.DataField = "EmpresaClave";
          this.txtClaveEmpSuc.Height = 0.14F;
          this.txtClaveEmpSuc.Left = 0F;
          this.txtClaveEmpSuc.MultiLine = false;
          this.txtClaveEmpSuc.Name = "txtClaveEmpSuc";
          this.txtClaveEmpSuc.OutputFormat = resources.GetString("txtClaveEmpSuc.OutputFormat");
          this.txtClaveEmpSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
              "char-set: 1";
          this.txtClaveEmpSuc.Text = null;
          this.txtClaveEmpSuc.Top = 0F;
          this.txtClaveEmpSuc.Width = 0.262F;
          // 
          // txtSucursal
          // 
          this.txtSucursal.DataField = "SucursalNombre";
          this.txtSucursal.Height = 0.14F;
          this.txtSucursal.Left = 0.541F;
          this.txtSucursal.Name = "txtSucursal";
          this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.txtSucursal.Text = null;
          this.txtSucursal.Top = 0F;
          this.txtSucursal.Width = 6.902F;
          // 
          // txtClaveSuc
          // 
          this.txtClaveSuc.DataField = "SucursalClave";
          this.txtClaveSuc.Height = 0.14F;
          this.txtClaveSuc.Left = 0.282F;
          this.txtClaveSuc.Name = "txtClaveSuc";
          this.txtClaveSuc.OutputFormat = resources.GetString("txtClaveSuc.OutputFormat");
          this.txtClaveSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
              "char-set: 1";
          this.txtClaveSuc.Text = null;
          this.txtClaveSuc.Top = 0F;
          this.txtClaveSuc.Width = 0.239F;
          // 
          // txtTotalSucursalCabecera
          // 
          this.txtTotalSucursalCabecera.DataField = "Abono";
          this.txtTotalSucursalCabecera.Height = 0.14F;
          this.txtTotalSucursalCabecera.Left = 7.473001F;
          this.txtTotalSucursalCabecera.Name = "txtTotalSucursalCabecera";
          this.txtTotalSucursalCabecera.OutputFormat = resources.GetString("txtTotalSucursalCabecera.OutputFormat");
          this.txtTotalSucursalCabecera.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
              "-char-set: 1";
          this.txtTotalSucursalCabecera.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.txtTotalSucursalCabecera.Text = null;
          this.txtTotalSucursalCabecera.Top = 0F;
          this.txtTotalSucursalCabecera.Visible = false;
          this.txtTotalSucursalCabecera.Width = 0.8689993F;
          // 
          // groupFooterSucursal
          // 
          this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox45,
            this.textBox46,
            this.textBox31,
            this.txtTotalClaveSucursal});
          this.groupFooterSucursal.Height = 0.25F;
          this.groupFooterSucursal.Name = "groupFooterSucursal";
          this.groupFooterSucursal.Visible = false;
          this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
          this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
          // 
          // textBox27
          // 
          this.textBox27.CanShrink = true;
          this.textBox27.Height = 0.14F;
          this.textBox27.Left = 0.5409999F;
          this.textBox27.Name = "textBox27";
          this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
              "coration: none; ddo-char-set: 1";
          this.textBox27.Text = "Total Sucursal";
          this.textBox27.Top = 0F;
          this.textBox27.Width = 1.517F;
          // 
          // textBox45
          // 
          this.textBox45.Height = 0.14F;
          this.textBox45.Left = 2.922F;
          this.textBox45.MultiLine = false;
          this.textBox45.Name = "textBox45";
          this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
          this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox45.Text = "Comprobantes:";
          this.textBox45.Top = 0F;
          this.textBox45.Width = 1.025F;
          // 
          // textBox46
          // 
          this.textBox46.CanGrow = false;
          this.textBox46.CanShrink = true;
          this.textBox46.DataField = "Folio";
          this.textBox46.Height = 0.14F;
          this.textBox46.Left = 3.957F;
          this.textBox46.MultiLine = false;
          this.textBox46.Name = "textBox46";
          this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
          this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox46.SummaryGroup = "groupSucursal";
          this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox46.Text = null;
          this.textBox46.Top = 0F;
          this.textBox46.Width = 0.398F;
          // 
          // textBox31
          // 
          this.textBox31.CanShrink = true;
          this.textBox31.Height = 0.14F;
          this.textBox31.Left = 8.372F;
          this.textBox31.Name = "textBox31";
          this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox31.Text = ".";
          this.textBox31.Top = 0F;
          this.textBox31.Width = 0.0439992F;
          // 
          // txtTotalClaveSucursal
          // 
          this.txtTotalClaveSucursal.DataField = "SucursalClave";
          this.txtTotalClaveSucursal.Height = 0.14F;
          this.txtTotalClaveSucursal.Left = 0F;
          this.txtTotalClaveSucursal.Name = "txtTotalClaveSucursal";
          this.txtTotalClaveSucursal.OutputFormat = resources.GetString("txtTotalClaveSucursal.OutputFormat");
          this.txtTotalClaveSucursal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; ddo-char-set: 1";
          this.txtTotalClaveSucursal.Text = null;
          this.txtTotalClaveSucursal.Top = 0F;
          this.txtTotalClaveSucursal.Width = 0.5210001F;
          // 
          // groupVendedor
          // 
          this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7});
          this.groupVendedor.DataField = "VendedorClave";
          this.groupVendedor.Height = 0.15625F;
          this.groupVendedor.Name = "groupVendedor";
          this.groupVendedor.Visible = false;
          // 
          // textBox6
          // 
          this.textBox6.DataField = "VendedorClave";
          this.textBox6.Height = 0.14F;
          this.textBox6.Left = 0F;
          this.textBox6.Name = "textBox6";
          this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
          this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
              "ar-set: 1";
          this.textBox6.Text = null;
          this.textBox6.Top = 0F;
          this.textBox6.Width = 0.521F;
          // 
          // textBox7
          // 
          this.textBox7.DataField = "VendedorNombre";
          this.textBox7.Height = 0.14F;
          this.textBox7.Left = 0.541F;
          this.textBox7.Name = "textBox7";
          this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox7.Text = null;
          this.textBox7.Top = 0F;
          this.textBox7.Width = 6.902F;
          // 
          // groupFooterVendedor
          // 
          this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox41,
            this.textBox42,
            this.textBox29,
            this.textBox51});
          this.groupFooterVendedor.Height = 0.25F;
          this.groupFooterVendedor.Name = "groupFooterVendedor";
          this.groupFooterVendedor.Visible = false;
          this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
          // 
          // textBox26
          // 
          this.textBox26.CanShrink = true;
          this.textBox26.Height = 0.14F;
          this.textBox26.Left = 0.5409999F;
          this.textBox26.Name = "textBox26";
          this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
              "ecoration: none; ddo-char-set: 1";
          this.textBox26.Text = "Total Vendedor";
          this.textBox26.Top = 0F;
          this.textBox26.Width = 1.517F;
          // 
          // textBox41
          // 
          this.textBox41.Height = 0.14F;
          this.textBox41.Left = 2.922F;
          this.textBox41.MultiLine = false;
          this.textBox41.Name = "textBox41";
          this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
          this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox41.Text = "Comprobantes:";
          this.textBox41.Top = 0F;
          this.textBox41.Width = 1.025F;
          // 
          // textBox42
          // 
          this.textBox42.CanGrow = false;
          this.textBox42.CanShrink = true;
          this.textBox42.DataField = "Folio";
          this.textBox42.Height = 0.14F;
          this.textBox42.Left = 3.957F;
          this.textBox42.MultiLine = false;
          this.textBox42.Name = "textBox42";
          this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
          this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox42.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox42.SummaryGroup = "groupVendedor";
          this.textBox42.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox42.Text = null;
          this.textBox42.Top = 0F;
          this.textBox42.Width = 0.398F;
          // 
          // textBox29
          // 
          this.textBox29.CanShrink = true;
          this.textBox29.Height = 0.14F;
          this.textBox29.Left = 8.372F;
          this.textBox29.Name = "textBox29";
          this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox29.Text = ".";
          this.textBox29.Top = 0F;
          this.textBox29.Width = 0.0439992F;
          // 
          // textBox51
          // 
          this.textBox51.Height = 0.14F;
          this.textBox51.Left = 0F;
          this.textBox51.Name = "textBox51";
          this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
          this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
              "o-char-set: 1";
          this.textBox51.Text = null;
          this.textBox51.Top = 0F;
          this.textBox51.Width = 0.5210001F;
          // 
          // groupEmpresa
          // 
          this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
          this.groupEmpresa.DataField = "EmpresaClave";
          this.groupEmpresa.Height = 0.1354167F;
          this.groupEmpresa.Name = "groupEmpresa";
          this.groupEmpresa.Visible = false;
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
          this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
              "char-set: 1";
          this.txtHeaderEmpresa.Text = null;
          this.txtHeaderEmpresa.Top = 0F;
          this.txtHeaderEmpresa.Width = 0.262F;
          // 
          // txtEmpresa
          // 
          this.txtEmpresa.DataField = "EmpresaNombre";
          this.txtEmpresa.Height = 0.14F;
          this.txtEmpresa.Left = 0.541F;
          this.txtEmpresa.Name = "txtEmpresa";
          this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.txtEmpresa.Text = null;
          this.txtEmpresa.Top = 0F;
          this.txtEmpresa.Width = 6.902F;
          // 
          // groupFooterEmpresa
          // 
          this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox47,
            this.textBox48,
            this.textBox36,
            this.textBox55});
          this.groupFooterEmpresa.Height = 0.25F;
          this.groupFooterEmpresa.Name = "groupFooterEmpresa";
          this.groupFooterEmpresa.Visible = false;
          this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
          // 
          // textBox28
          // 
          this.textBox28.CanShrink = true;
          this.textBox28.Height = 0.14F;
          this.textBox28.Left = 0.5409999F;
          this.textBox28.Name = "textBox28";
          this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
              "ecoration: none; ddo-char-set: 1";
          this.textBox28.Text = "Total Empresa";
          this.textBox28.Top = 0F;
          this.textBox28.Width = 1.517F;
          // 
          // textBox47
          // 
          this.textBox47.Height = 0.14F;
          this.textBox47.Left = 2.922F;
          this.textBox47.MultiLine = false;
          this.textBox47.Name = "textBox47";
          this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
          this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox47.Text = "Comprobantes:";
          this.textBox47.Top = 0F;
          this.textBox47.Width = 1.025F;
          // 
          // textBox48
          // 
          this.textBox48.CanGrow = false;
          this.textBox48.CanShrink = true;
          this.textBox48.DataField = "Folio";
          this.textBox48.Height = 0.14F;
          this.textBox48.Left = 3.957F;
          this.textBox48.MultiLine = false;
          this.textBox48.Name = "textBox48";
          this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
          this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox48.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox48.SummaryGroup = "groupEmpresa";
          this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox48.Text = null;
          this.textBox48.Top = 0F;
          this.textBox48.Width = 0.398F;
          // 
          // textBox36
          // 
          this.textBox36.CanShrink = true;
          this.textBox36.Height = 0.14F;
          this.textBox36.Left = 8.372001F;
          this.textBox36.Name = "textBox36";
          this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox36.Text = ".";
          this.textBox36.Top = 0F;
          this.textBox36.Width = 0.0439992F;
          // 
          // textBox55
          // 
          this.textBox55.Height = 0.14F;
          this.textBox55.Left = 0F;
          this.textBox55.Name = "textBox55";
          this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
          this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
              "o-char-set: 1";
          this.textBox55.Text = null;
          this.textBox55.Top = 0F;
          this.textBox55.Width = 0.5210001F;
          // 
          // groupVehiculo
          // 
          this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox38});
          this.groupVehiculo.DataField = "VehiculoClave";
          this.groupVehiculo.Height = 0.15625F;
          this.groupVehiculo.Name = "groupVehiculo";
          this.groupVehiculo.Visible = false;
          this.groupVehiculo.Format += new System.EventHandler(this.groupVehiculo_Format);
          // 
          // textBox35
          // 
          this.textBox35.DataField = "VehiculoNombre";
          this.textBox35.Height = 0.14F;
          this.textBox35.Left = 0.541F;
          this.textBox35.Name = "textBox35";
          this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox35.Text = null;
          this.textBox35.Top = 0F;
          this.textBox35.Width = 6.902F;
          // 
          // textBox38
          // 
          this.textBox38.DataField = "VehiculoClave";
          this.textBox38.Height = 0.14F;
          this.textBox38.Left = 0F;
          this.textBox38.Name = "textBox38";
          this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
          this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
              "har-set: 1";
          this.textBox38.Text = null;
          this.textBox38.Top = 0F;
          this.textBox38.Width = 0.5210001F;
          // 
          // groupFooterVehiculo
          // 
          this.groupFooterVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox39,
            this.textBox43,
            this.textBox44,
            this.textBox30,
            this.textBox52,
            this.textBox25,
            this.textBox40});
          this.groupFooterVehiculo.Height = 0.21875F;
          this.groupFooterVehiculo.Name = "groupFooterVehiculo";
          this.groupFooterVehiculo.Visible = false;
          this.groupFooterVehiculo.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
          // 
          // textBox39
          // 
          this.textBox39.CanShrink = true;
          this.textBox39.Height = 0.14F;
          this.textBox39.Left = 0.5409999F;
          this.textBox39.Name = "textBox39";
          this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
              "ecoration: none; ddo-char-set: 1";
          this.textBox39.Text = "Total Vehiculo";
          this.textBox39.Top = 0F;
          this.textBox39.Width = 1.517F;
          // 
          // textBox43
          // 
          this.textBox43.Height = 0.14F;
          this.textBox43.Left = 2.922F;
          this.textBox43.MultiLine = false;
          this.textBox43.Name = "textBox43";
          this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
          this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox43.Text = "Comprobantes:";
          this.textBox43.Top = 0F;
          this.textBox43.Width = 1.025F;
          // 
          // textBox44
          // 
          this.textBox44.CanGrow = false;
          this.textBox44.CanShrink = true;
          this.textBox44.DataField = "Folio";
          this.textBox44.Height = 0.14F;
          this.textBox44.Left = 3.957F;
          this.textBox44.MultiLine = false;
          this.textBox44.Name = "textBox44";
          this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
          this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox44.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox44.SummaryGroup = "groupVehiculo";
          this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox44.Text = null;
          this.textBox44.Top = 0F;
          this.textBox44.Width = 0.398F;
          // 
          // textBox30
          // 
          this.textBox30.CanShrink = true;
          this.textBox30.Height = 0.14F;
          this.textBox30.Left = 8.372001F;
          this.textBox30.Name = "textBox30";
          this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox30.Text = ".";
          this.textBox30.Top = 0F;
          this.textBox30.Width = 0.0439992F;
          // 
          // textBox52
          // 
          this.textBox52.Height = 0.14F;
          this.textBox52.Left = 0F;
          this.textBox52.Name = "textBox52";
          this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
          this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
              "o-char-set: 1";
          this.textBox52.Text = null;
          this.textBox52.Top = 0F;
          this.textBox52.Width = 0.5210001F;
          // 
          // textBox25
          // 
          this.textBox25.Height = 0.14F;
          this.textBox25.Left = 6.131001F;
          this.textBox25.MultiLine = false;
          this.textBox25.Name = "textBox25";
          this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
          this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox25.Text = "Carga Global:";
          this.textBox25.Top = 0F;
          this.textBox25.Width = 0.795F;
          // 
          // textBox40
          // 
          this.textBox40.DataField = "CargaTotal";
          this.textBox40.Height = 0.14F;
          this.textBox40.Left = 6.956F;
          this.textBox40.Name = "textBox40";
          this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
          this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox40.SummaryGroup = "groupVehiculo";
          this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox40.Text = null;
          this.textBox40.Top = 0F;
          this.textBox40.Width = 0.8429999F;
          // 
          // groupFolio
          // 
          this.groupFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox9,
            this.textBox8,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.textBox22,
            this.txtAbono,
            this.textBox23,
            this.textBox32,
            this.textBox17,
            this.textBox53,
            this.textBox20,
            this.textBox85,
            this.textBox65,
            this.textBox69});
          this.groupFolio.DataField = "Folio";
          this.groupFolio.Height = 0.213F;
          this.groupFolio.Name = "groupFolio";
          // 
          // textBox20
          // 
          this.textBox20.DataField = "FechaEntrada";
          this.textBox20.Height = 0.14F;
          this.textBox20.Left = 4.174F;
          this.textBox20.Name = "textBox20";
          this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
          this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
              "char-set: 1";
          this.textBox20.Text = "031113";
          this.textBox20.Top = 0F;
          this.textBox20.Width = 0.3989999F;
          // 
          // textBox85
          // 
          this.textBox85.DataField = "=(Capacidad-CargaTotal)==0?\" \":(Capacidad-CargaTotal).ToString(\"#,##0.00\")";
          this.textBox85.Height = 0.14F;
          this.textBox85.Left = 7.829F;
          this.textBox85.Name = "textBox85";
          this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
          this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
              "char-set: 1";
          this.textBox85.Text = null;
          this.textBox85.Top = 0F;
          this.textBox85.Width = 0.5309997F;
          // 
          // textBox65
          // 
          this.textBox65.DataField = "HoraEntrada";
          this.textBox65.Height = 0.14F;
          this.textBox65.Left = 4.574F;
          this.textBox65.Name = "textBox65";
          this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
          this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
              "char-set: 1";
          this.textBox65.Text = "99:12";
          this.textBox65.Top = 0F;
          this.textBox65.Width = 0.3089998F;
          // 
          // textBox69
          // 
          this.textBox69.DataField = "HoraSalida";
          this.textBox69.Height = 0.14F;
          this.textBox69.Left = 3.294F;
          this.textBox69.Name = "textBox69";
          this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
          this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
              "char-set: 1";
          this.textBox69.Text = "99:12";
          this.textBox69.Top = 0F;
          this.textBox69.Width = 0.3089998F;
          // 
          // groupFooterFolio
          // 
          this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.textBox60});
          this.groupFooterFolio.Height = 0.25F;
          this.groupFooterFolio.Name = "groupFooterFolio";
          // 
          // textBox54
          // 
          this.textBox54.CanShrink = true;
          this.textBox54.Height = 0.14F;
          this.textBox54.Left = 2.689F;
          this.textBox54.Name = "textBox54";
          this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
              "coration: none; ddo-char-set: 1";
          this.textBox54.Text = "Total Movimiento";
          this.textBox54.Top = 1.490116E-08F;
          this.textBox54.Width = 1.258001F;
          // 
          // textBox60
          // 
          this.textBox60.CanShrink = true;
          this.textBox60.Height = 0.14F;
          this.textBox60.Left = 8.372F;
          this.textBox60.Name = "textBox60";
          this.textBox60.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
              "xt-align: center; text-decoration: underline; ddo-char-set: 1";
          this.textBox60.Text = ".";
          this.textBox60.Top = 0F;
          this.textBox60.Width = 0.0439992F;
          // 
          // groupSerieFolio
          // 
          this.groupSerieFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox34,
            this.textBox33,
            this.textBox57,
            this.textBox61});
          this.groupSerieFolio.DataField = "SerieFolio";
          this.groupSerieFolio.Height = 0.14F;
          this.groupSerieFolio.Name = "groupSerieFolio";
          // 
          // textBox10
          // 
          this.textBox10.DataField = "SerieFolio";
          this.textBox10.Height = 0.14F;
          this.textBox10.Left = 0F;
          this.textBox10.Name = "textBox10";
          this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
          this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox10.Text = null;
          this.textBox10.Top = 0F;
          this.textBox10.Width = 1.121F;
          // 
          // textBox34
          // 
          this.textBox34.CanGrow = false;
          this.textBox34.DataField = "ClienteNombre";
          this.textBox34.Height = 0.14F;
          this.textBox34.Left = 1.954F;
          this.textBox34.Name = "textBox34";
          this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
          this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
              "har-set: 1";
          this.textBox34.Text = null;
          this.textBox34.Top = 0F;
          this.textBox34.Width = 2.922F;
          // 
          // textBox33
          // 
          this.textBox33.DataField = "ClienteClave";
          this.textBox33.Height = 0.14F;
          this.textBox33.Left = 1.141F;
          this.textBox33.Name = "textBox33";
          this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
          this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
              "har-set: 1";
          this.textBox33.Text = null;
          this.textBox33.Top = 0F;
          this.textBox33.Width = 0.7870001F;
          // 
          // textBox57
          // 
          this.textBox57.DataField = "=SerieRemision+FolioRemision";
          this.textBox57.Height = 0.14F;
          this.textBox57.Left = 6.312F;
          this.textBox57.Name = "textBox57";
          this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
          this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
              "-char-set: 1";
          this.textBox57.Text = null;
          this.textBox57.Top = 0F;
          this.textBox57.Width = 1.121F;
          // 
          // textBox61
          // 
          this.textBox61.Height = 0.14F;
          this.textBox61.Left = 5.342F;
          this.textBox61.MultiLine = false;
          this.textBox61.Name = "textBox61";
          this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
          this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
              "ar-set: 1";
          this.textBox61.Text = "Surtido con:";
          this.textBox61.Top = 0F;
          this.textBox61.Width = 0.9319996F;
          // 
          // groupFooter1
          // 
          this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox24});
          this.groupFooter1.Height = 0.25F;
          this.groupFooter1.Name = "groupFooter1";
          // 
          // textBox14
          // 
          this.textBox14.Height = 0.14F;
          this.textBox14.Left = 2.922F;
          this.textBox14.MultiLine = false;
          this.textBox14.Name = "textBox14";
          this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
          this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox14.Text = "Artículos:";
          this.textBox14.Top = 0F;
          this.textBox14.Width = 1.025F;
          // 
          // textBox24
          // 
          this.textBox24.CanGrow = false;
          this.textBox24.CanShrink = true;
          this.textBox24.DataField = "Folio";
          this.textBox24.Height = 0.14F;
          this.textBox24.Left = 3.957F;
          this.textBox24.MultiLine = false;
          this.textBox24.Name = "textBox24";
          this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
          this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
              "-space: nowrap; ddo-char-set: 1";
          this.textBox24.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
          this.textBox24.SummaryGroup = "groupFolio";
          this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
          this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
          this.textBox24.Text = null;
          this.textBox24.Top = 0F;
          this.textBox24.Width = 0.398F;
          // 
          // textBox70
          // 
          this.textBox70.CanShrink = true;
          this.textBox70.Height = 0.14F;
          this.textBox70.Left = 1.458F;
          this.textBox70.Name = "textBox70";
          this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
              "ecoration: none; ddo-char-set: 1";
          this.textBox70.Text = "Caseta Entrega";
          this.textBox70.Top = 0.412F;
          this.textBox70.Width = 0.8920002F;
          // 
          // textBox71
          // 
          this.textBox71.Height = 0.14F;
          this.textBox71.Left = 5.432F;
          this.textBox71.MultiLine = false;
          this.textBox71.Name = "textBox71";
          this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
          this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
          this.textBox71.Text = "Chofer Recibe";
          this.textBox71.Top = 0.412F;
          this.textBox71.Width = 1.025F;
          // 
          // textBox72
          // 
          this.textBox72.Height = 0.14F;
          this.textBox72.Left = 0.738F;
          this.textBox72.MultiLine = false;
          this.textBox72.Name = "textBox72";
          this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
          this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
              "char-set: 1";
          this.textBox72.Text = "_____________________________________";
          this.textBox72.Top = 0.272F;
          this.textBox72.Width = 2.420001F;
          // 
          // textBox73
          // 
          this.textBox73.Height = 0.14F;
          this.textBox73.Left = 4.723F;
          this.textBox73.MultiLine = false;
          this.textBox73.Name = "textBox73";
          this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
          this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
              "char-set: 1";
          this.textBox73.Text = "_____________________________________";
          this.textBox73.Top = 0.272F;
          this.textBox73.Width = 2.420001F;
          // 
          // rptVerificadordeSalidasEntradasdeVehiculosCEFacturas
          // 
          this.MasterReport = false;
          this.PageSettings.PaperHeight = 11F;
          this.PageSettings.PaperWidth = 8.5F;
          this.PrintWidth = 8.483333F;
          this.Sections.Add(this.pageHeader);
          this.Sections.Add(this.groupEtiquetas);
          this.Sections.Add(this.groupEmpresa);
          this.Sections.Add(this.groupSucursal);
          this.Sections.Add(this.groupVehiculo);
          this.Sections.Add(this.groupVendedor);
          this.Sections.Add(this.groupFolio);
          this.Sections.Add(this.groupSerieFolio);
          this.Sections.Add(this.detail);
          this.Sections.Add(this.groupFooter1);
          this.Sections.Add(this.groupFooterFolio);
          this.Sections.Add(this.groupFooterVendedor);
          this.Sections.Add(this.groupFooterVehiculo);
          this.Sections.Add(this.groupFooterSucursal);
          this.Sections.Add(this.groupFooterEmpresa);
          this.Sections.Add(this.groupFooterEtiquetas);
          this.Sections.Add(this.pageFooter);
          this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                      "; font-size: 10pt; color: Black", "Normal"));
          this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
          this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                      "c", "Heading2", "Normal"));
          this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
          this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosPagos_FetchData);
          ((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

      }

      #endregion
      int contenido = 0;
      int ordenado = 0;
      System.Collections.Generic.IList<SuperADMINISTRADOR.Core.RptMovimientoPagosCXPEnt> _objs = null;
      private int i = 0;
      private string[] _extraparams;
      private int totalRegistros;

      public rptVerificadordeSalidasEntradasdeVehiculosCEFacturas(string extraParams, int idEmpresa)
         : base()
		{
			//
			// Required for designer support
			//
			InitializeComponent();

            _extraparams = extraParams.Split(new char[] { '|' });
            contenido = int.Parse(_extraparams[0]);
            ordenado = int.Parse(_extraparams[1]);
            switch (ordenado)
            {
               case 1:
                  this.groupVehiculo.Visible = false;
                  this.groupFooterVendedor.Visible = false;
                  break;
               case 2:
                  this.groupVendedor.Visible = false;
                  this.groupFooterVehiculo.Visible = false;
                  break;
               case 3:
                  this.textBox12.Visible = false;
                  this.textBox66.Visible = false; //vehiculo de etiqueta
                  this.groupFooterVendedor.Visible = false;
                  this.groupFooterVehiculo.Visible = false;
                  break;
               case 5:
                  this.groupVehiculo.Visible = true;
                  this.groupFooterVehiculo.Visible = true ;
                  break;
            }
            if (contenido == 2)
            {
               this.detail.Visible = false;
            }
        }


      #region Events Reports
      private void rptMovimientosPagos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
      {


         
      }
      #endregion Events Reports



        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterEtiquetas_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterUsuarioElabora_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterVendedor_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {

        } 

        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {

        } 

        private void groupVehiculo_Format(object sender, System.EventArgs e)
        {

        } 

	}
}
