namespace SuperADMINISTRADOR.Web.Reports
{
/// <summary>
/// Summary description for rptCotizacionesAsignadasVendedores.
/// </summary>
public class rptCotizacionesAsignadasVendedores : DataDynamics.ActiveReports.ActiveReport
{
    private DataDynamics.ActiveReports.PageHeader pageHeader;
    private DataDynamics.ActiveReports.Detail detail;
    private DataDynamics.ActiveReports.PageFooter pageFooter;
    private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
    private DataDynamics.ActiveReports.GroupFooter groupFooter1;
    private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
    private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
    private DataDynamics.ActiveReports.GroupHeader groupSucursal;
    private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
    private DataDynamics.ActiveReports.GroupHeader groupVendedor;
    private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
    private DataDynamics.ActiveReports.TextBox TextBox20;
    private DataDynamics.ActiveReports.TextBox TextBox22;
    private DataDynamics.ActiveReports.TextBox textBox21;
    private DataDynamics.ActiveReports.TextBox TextBox23;
    private DataDynamics.ActiveReports.TextBox TextBox19;
    private DataDynamics.ActiveReports.TextBox textBox4;
    private DataDynamics.ActiveReports.TextBox textBox2;
    private DataDynamics.ActiveReports.TextBox textBox3;
    private DataDynamics.ActiveReports.TextBox txtNombre;
    private DataDynamics.ActiveReports.TextBox textBox12;
    private DataDynamics.ActiveReports.TextBox textBox11;
    private DataDynamics.ActiveReports.TextBox TextBox25;
    private DataDynamics.ActiveReports.TextBox TextBox26;
    private DataDynamics.ActiveReports.TextBox textBox27;
    private DataDynamics.ActiveReports.TextBox TextBox24;
    private DataDynamics.ActiveReports.TextBox TextBox28;
    private DataDynamics.ActiveReports.TextBox TextBox6;
    private DataDynamics.ActiveReports.TextBox txt2;
    private DataDynamics.ActiveReports.TextBox txt1;
    private DataDynamics.ActiveReports.TextBox textBox14;
    private DataDynamics.ActiveReports.TextBox txt3;
    private DataDynamics.ActiveReports.TextBox TextBox8;
    private DataDynamics.ActiveReports.TextBox txt4;
    private DataDynamics.ActiveReports.TextBox TextBox7;
    private DataDynamics.ActiveReports.TextBox txt6;
    private DataDynamics.ActiveReports.TextBox TextBox16;
    private DataDynamics.ActiveReports.TextBox txt5;
    private DataDynamics.ActiveReports.TextBox TextBox17;
    private DataDynamics.ActiveReports.TextBox textBox1;
    private DataDynamics.ActiveReports.TextBox textBox5;
    private DataDynamics.ActiveReports.TextBox textBox9;
    private DataDynamics.ActiveReports.TextBox textBox10;
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCotizacionesAsignadasVendedores));
		this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
		this.detail = new DataDynamics.ActiveReports.Detail();
		this.TextBox25 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox26 = new DataDynamics.ActiveReports.TextBox();
		this.textBox27 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox24 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox28 = new DataDynamics.ActiveReports.TextBox();
		this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
		this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
		this.TextBox20 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox22 = new DataDynamics.ActiveReports.TextBox();
		this.textBox21 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox23 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox19 = new DataDynamics.ActiveReports.TextBox();
		this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
		this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
		this.textBox4 = new DataDynamics.ActiveReports.TextBox();
		this.textBox2 = new DataDynamics.ActiveReports.TextBox();
		this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
		this.txt6 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox16 = new DataDynamics.ActiveReports.TextBox();
		this.txt5 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox17 = new DataDynamics.ActiveReports.TextBox();
		this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
		this.textBox3 = new DataDynamics.ActiveReports.TextBox();
		this.txtNombre = new DataDynamics.ActiveReports.TextBox();
		this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
		this.txt3 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox8 = new DataDynamics.ActiveReports.TextBox();
		this.txt4 = new DataDynamics.ActiveReports.TextBox();
		this.TextBox7 = new DataDynamics.ActiveReports.TextBox();
		this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
		this.textBox12 = new DataDynamics.ActiveReports.TextBox();
		this.textBox11 = new DataDynamics.ActiveReports.TextBox();
		this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
		this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
		this.txt2 = new DataDynamics.ActiveReports.TextBox();
		this.txt1 = new DataDynamics.ActiveReports.TextBox();
		this.textBox14 = new DataDynamics.ActiveReports.TextBox();
		this.textBox1 = new DataDynamics.ActiveReports.TextBox();
		this.textBox5 = new DataDynamics.ActiveReports.TextBox();
		this.textBox9 = new DataDynamics.ActiveReports.TextBox();
		this.textBox10 = new DataDynamics.ActiveReports.TextBox();
		((System.ComponentModel.ISupportInitialize)(this.TextBox25)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox26)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox24)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox28)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox20)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox22)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox23)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox19)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox16)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox17)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox8)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox7)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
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
            this.TextBox25,
            this.TextBox26,
            this.textBox27,
            this.TextBox24,
            this.TextBox28,
            this.textBox10});
		this.detail.Height = 0.3583334F;
		this.detail.Name = "detail";
		// 
		// TextBox25
		// 
		this.TextBox25.DataField = "FechasyComentarios.Alta";
		this.TextBox25.Height = 0.17F;
		this.TextBox25.Left = 2.371F;
		this.TextBox25.MultiLine = false;
		this.TextBox25.Name = "TextBox25";
		this.TextBox25.OutputFormat = resources.GetString("TextBox25.OutputFormat");
		this.TextBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
		this.TextBox25.Text = null;
		this.TextBox25.Top = 0.186F;
		this.TextBox25.Width = 0.702F;
		// 
		// TextBox26
		// 
		this.TextBox26.DataField = "FechaAtencion";
		this.TextBox26.Height = 0.17F;
		this.TextBox26.Left = 3.097F;
		this.TextBox26.MultiLine = false;
		this.TextBox26.Name = "TextBox26";
		this.TextBox26.OutputFormat = resources.GetString("TextBox26.OutputFormat");
		this.TextBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
		this.TextBox26.Text = null;
		this.TextBox26.Top = 0.186F;
		this.TextBox26.Width = 0.869F;
		// 
		// textBox27
		// 
		this.textBox27.DataField = "Cliente.Nombre";
		this.textBox27.Height = 0.17F;
		this.textBox27.Left = 0.923F;
		this.textBox27.MultiLine = false;
		this.textBox27.Name = "textBox27";
		this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
		this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
		this.textBox27.Text = null;
		this.textBox27.Top = 0F;
		this.textBox27.Width = 7.418001F;
		// 
		// TextBox24
		// 
		this.TextBox24.DataField = "EnviarA";
		this.TextBox24.Height = 0.17F;
		this.TextBox24.Left = 0.9230002F;
		this.TextBox24.MultiLine = false;
		this.TextBox24.Name = "TextBox24";
		this.TextBox24.OutputFormat = resources.GetString("TextBox24.OutputFormat");
		this.TextBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
		this.TextBox24.Text = null;
		this.TextBox24.Top = 0.186F;
		this.TextBox24.Width = 1.424F;
		// 
		// TextBox28
		// 
		this.TextBox28.DataField = "Observaciones";
		this.TextBox28.Height = 0.17F;
		this.TextBox28.Left = 3.989999F;
		this.TextBox28.MultiLine = false;
		this.TextBox28.Name = "TextBox28";
		this.TextBox28.OutputFormat = resources.GetString("TextBox28.OutputFormat");
		this.TextBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
		this.TextBox28.Text = null;
		this.TextBox28.Top = 0.186F;
		this.TextBox28.Width = 4.351002F;
		// 
		// pageFooter
		// 
		this.pageFooter.Height = 0F;
		this.pageFooter.Name = "pageFooter";
		// 
		// groupEtiquetas
		// 
		this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox20,
            this.TextBox22,
            this.textBox21,
            this.TextBox23,
            this.TextBox19});
		this.groupEtiquetas.Height = 0.2916666F;
		this.groupEtiquetas.Name = "groupEtiquetas";
		this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
		// 
		// TextBox20
		// 
		this.TextBox20.Height = 0.141F;
		this.TextBox20.Left = 2.371F;
		this.TextBox20.Name = "TextBox20";
		this.TextBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
		this.TextBox20.Text = "Fecha alta";
		this.TextBox20.Top = 0.157F;
		this.TextBox20.Width = 0.702F;
		// 
		// TextBox22
		// 
		this.TextBox22.Height = 0.141F;
		this.TextBox22.Left = 3.097001F;
		this.TextBox22.Name = "TextBox22";
		this.TextBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
		this.TextBox22.Text = "Fecha atención";
		this.TextBox22.Top = 0.157F;
		this.TextBox22.Width = 0.869F;
		// 
		// textBox21
		// 
		this.textBox21.Height = 0.141F;
		this.textBox21.Left = 0.923F;
		this.textBox21.Name = "textBox21";
		this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
		this.textBox21.Text = "Cliente";
		this.textBox21.Top = 0F;
		this.textBox21.Width = 7.418001F;
		// 
		// TextBox23
		// 
		this.TextBox23.Height = 0.141F;
		this.TextBox23.Left = 4.044F;
		this.TextBox23.Name = "TextBox23";
		this.TextBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
		this.TextBox23.Text = "Observaciones";
		this.TextBox23.Top = 0.157F;
		this.TextBox23.Width = 4.297F;
		// 
		// TextBox19
		// 
		this.TextBox19.Height = 0.141F;
		this.TextBox19.Left = 0.9230001F;
		this.TextBox19.Name = "TextBox19";
		this.TextBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
		this.TextBox19.Text = "Correos enviados";
		this.TextBox19.Top = 0.157F;
		this.TextBox19.Width = 1.424F;
		// 
		// groupFooter1
		// 
		this.groupFooter1.Height = 0F;
		this.groupFooter1.Name = "groupFooter1";
		// 
		// groupEmpresa
		// 
		this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox2,
            this.textBox1});
		this.groupEmpresa.DataField = "EmpresaId";
		this.groupEmpresa.Height = 0.1833333F;
		this.groupEmpresa.Name = "groupEmpresa";
		// 
		// textBox4
		// 
		this.textBox4.DataField = "Empresa.Nombre";
		this.textBox4.Height = 0.17F;
		this.textBox4.Left = 0.923F;
		this.textBox4.Name = "textBox4";
		this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox4.Text = null;
		this.textBox4.Top = 0F;
		this.textBox4.Width = 7.868F;
		// 
		// textBox2
		// 
		this.textBox2.Height = 0.17F;
		this.textBox2.Left = 0F;
		this.textBox2.Name = "textBox2";
		this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
		this.textBox2.Text = "Emp:";
		this.textBox2.Top = 0F;
		this.textBox2.Width = 0.453F;
		// 
		// groupFooterEmpresa
		// 
		this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt6,
            this.TextBox16,
            this.txt5,
            this.TextBox17});
		this.groupFooterEmpresa.Height = 0.325F;
		this.groupFooterEmpresa.Name = "groupFooterEmpresa";
		this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
		// 
		// txt6
		// 
		this.txt6.DataField = "NoAtendidaInt";
		this.txt6.Height = 0.17F;
		this.txt6.Left = 4.079F;
		this.txt6.Name = "txt6";
		this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
		this.txt6.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt6.SummaryGroup = "groupEmpresa";
		this.txt6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
		this.txt6.Text = null;
		this.txt6.Top = 0F;
		this.txt6.Width = 0.4649998F;
		// 
		// TextBox16
		// 
		this.TextBox16.Height = 0.17F;
		this.TextBox16.Left = 0.4730005F;
		this.TextBox16.Name = "TextBox16";
		this.TextBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.TextBox16.Text = "Total Empresa atendidas:";
		this.TextBox16.Top = 0F;
		this.TextBox16.Width = 1.424F;
		// 
		// txt5
		// 
		this.txt5.DataField = "AtendidaInt";
		this.txt5.Height = 0.17F;
		this.txt5.Left = 1.913F;
		this.txt5.Name = "txt5";
		this.txt5.OutputFormat = resources.GetString("txt5.OutputFormat");
		this.txt5.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt5.SummaryGroup = "groupEmpresa";
		this.txt5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
		this.txt5.Text = null;
		this.txt5.Top = 0F;
		this.txt5.Width = 0.4649998F;
		// 
		// TextBox17
		// 
		this.TextBox17.Height = 0.17F;
		this.TextBox17.Left = 2.41F;
		this.TextBox17.Name = "TextBox17";
		this.TextBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.TextBox17.Text = "Total Empresa no atendidas:";
		this.TextBox17.Top = 0F;
		this.TextBox17.Width = 1.653F;
		// 
		// groupSucursal
		// 
		this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.txtNombre,
            this.textBox5});
		this.groupSucursal.DataField = "SucursalId";
		this.groupSucursal.Height = 0.183F;
		this.groupSucursal.Name = "groupSucursal";
		// 
		// textBox3
		// 
		this.textBox3.Height = 0.17F;
		this.textBox3.Left = 0F;
		this.textBox3.Name = "textBox3";
		this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
		this.textBox3.Text = "Suc:";
		this.textBox3.Top = 1.776357E-15F;
		this.textBox3.Width = 0.453F;
		// 
		// txtNombre
		// 
		this.txtNombre.DataField = "Sucursal.Nombre";
		this.txtNombre.Height = 0.17F;
		this.txtNombre.Left = 0.923F;
		this.txtNombre.Name = "txtNombre";
		this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.txtNombre.Text = null;
		this.txtNombre.Top = 0F;
		this.txtNombre.Width = 7.418F;
		// 
		// groupFooterSucursal
		// 
		this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt3,
            this.TextBox8,
            this.txt4,
            this.TextBox7});
		this.groupFooterSucursal.Height = 0.325F;
		this.groupFooterSucursal.Name = "groupFooterSucursal";
		this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
		// 
		// txt3
		// 
		this.txt3.DataField = "AtendidaInt";
		this.txt3.Height = 0.17F;
		this.txt3.Left = 1.913F;
		this.txt3.Name = "txt3";
		this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
		this.txt3.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt3.SummaryGroup = "groupSucursal";
		this.txt3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.txt3.Text = null;
		this.txt3.Top = 0F;
		this.txt3.Width = 0.4649998F;
		// 
		// TextBox8
		// 
		this.TextBox8.Height = 0.17F;
		this.TextBox8.Left = 2.41F;
		this.TextBox8.Name = "TextBox8";
		this.TextBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.TextBox8.Text = "Total Sucursal no atendidas:";
		this.TextBox8.Top = 0F;
		this.TextBox8.Width = 1.653F;
		// 
		// txt4
		// 
		this.txt4.DataField = "NoAtendidaInt";
		this.txt4.Height = 0.17F;
		this.txt4.Left = 4.078999F;
		this.txt4.Name = "txt4";
		this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
		this.txt4.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt4.SummaryGroup = "groupSucursal";
		this.txt4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.txt4.Text = null;
		this.txt4.Top = 0F;
		this.txt4.Width = 0.4649998F;
		// 
		// TextBox7
		// 
		this.TextBox7.Height = 0.17F;
		this.TextBox7.Left = 0.4729999F;
		this.TextBox7.Name = "TextBox7";
		this.TextBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.TextBox7.Text = "Total Sucursal atendidas:";
		this.TextBox7.Top = 0F;
		this.TextBox7.Width = 1.424F;
		// 
		// groupVendedor
		// 
		this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox11,
            this.textBox9});
		this.groupVendedor.DataField = "VendedorId";
		this.groupVendedor.Height = 0.183F;
		this.groupVendedor.Name = "groupVendedor";
		// 
		// textBox12
		// 
		this.textBox12.DataField = "Vendedor.Nombre";
		this.textBox12.Height = 0.17F;
		this.textBox12.Left = 0.923F;
		this.textBox12.Name = "textBox12";
		this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox12.Text = null;
		this.textBox12.Top = 0F;
		this.textBox12.Width = 7.418001F;
		// 
		// textBox11
		// 
		this.textBox11.Height = 0.17F;
		this.textBox11.Left = 0F;
		this.textBox11.Name = "textBox11";
		this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
		this.textBox11.Text = "Ven:";
		this.textBox11.Top = 0F;
		this.textBox11.Width = 0.453F;
		// 
		// groupFooterVendedor
		// 
		this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox6,
            this.txt2,
            this.txt1,
            this.textBox14});
		this.groupFooterVendedor.Height = 0.325F;
		this.groupFooterVendedor.Name = "groupFooterVendedor";
		// 
		// TextBox6
		// 
		this.TextBox6.Height = 0.17F;
		this.TextBox6.Left = 2.41F;
		this.TextBox6.Name = "TextBox6";
		this.TextBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.TextBox6.Text = "Total Vendedor no atendidas:";
		this.TextBox6.Top = 0F;
		this.TextBox6.Width = 1.653F;
		// 
		// txt2
		// 
		this.txt2.DataField = "NoAtendidaInt";
		this.txt2.Height = 0.17F;
		this.txt2.Left = 4.079F;
		this.txt2.Name = "txt2";
		this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
		this.txt2.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt2.SummaryGroup = "groupVendedor";
		this.txt2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.txt2.Text = null;
		this.txt2.Top = 0F;
		this.txt2.Width = 0.4649998F;
		// 
		// txt1
		// 
		this.txt1.DataField = "AtendidaInt";
		this.txt1.Height = 0.17F;
		this.txt1.Left = 1.913F;
		this.txt1.Name = "txt1";
		this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
		this.txt1.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
		this.txt1.SummaryGroup = "groupVendedor";
		this.txt1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
		this.txt1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.txt1.Text = null;
		this.txt1.Top = 0F;
		this.txt1.Width = 0.4649998F;
		// 
		// textBox14
		// 
		this.textBox14.Height = 0.17F;
		this.textBox14.Left = 0.473F;
		this.textBox14.Name = "textBox14";
		this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
		this.textBox14.Text = "Total Vendedor atendidas:";
		this.textBox14.Top = 0F;
		this.textBox14.Width = 1.424F;
		// 
		// textBox1
		// 
		this.textBox1.DataField = "Empresa.Clave";
		this.textBox1.Height = 0.17F;
		this.textBox1.Left = 0.473F;
		this.textBox1.Name = "textBox1";
		this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
		this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
		this.textBox1.Text = null;
		this.textBox1.Top = 0F;
		this.textBox1.Width = 0.434F;
		// 
		// textBox5
		// 
		this.textBox5.DataField = "Sucursal.Clave";
		this.textBox5.Height = 0.17F;
		this.textBox5.Left = 0.473F;
		this.textBox5.Name = "textBox5";
		this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
		this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
		this.textBox5.Text = null;
		this.textBox5.Top = 0F;
		this.textBox5.Width = 0.434F;
		// 
		// textBox9
		// 
		this.textBox9.DataField = "Vendedor.Clave";
		this.textBox9.Height = 0.17F;
		this.textBox9.Left = 0.473F;
		this.textBox9.Name = "textBox9";
		this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
		this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
		this.textBox9.Top = 0F;
		this.textBox9.Width = 0.434F;
		// 
		// textBox10
		// 
		this.textBox10.DataField = "Cliente.Clave";
		this.textBox10.Height = 0.17F;
		this.textBox10.Left = 0.473F;
		this.textBox10.Name = "textBox10";
		this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
		this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
		this.textBox10.Text = null;
		this.textBox10.Top = 0F;
		this.textBox10.Width = 0.434F;
		// 
		// rptCotizacionesAsignadasVendedores
		// 
		this.MasterReport = false;
		this.PageSettings.PaperHeight = 11F;
		this.PageSettings.PaperWidth = 8.5F;
		this.PrintWidth = 8.791F;
		this.Sections.Add(this.pageHeader);
		this.Sections.Add(this.groupEtiquetas);
		this.Sections.Add(this.groupEmpresa);
		this.Sections.Add(this.groupSucursal);
		this.Sections.Add(this.groupVendedor);
		this.Sections.Add(this.detail);
		this.Sections.Add(this.groupFooterVendedor);
		this.Sections.Add(this.groupFooterSucursal);
		this.Sections.Add(this.groupFooterEmpresa);
		this.Sections.Add(this.groupFooter1);
		this.Sections.Add(this.pageFooter);
		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
            "e: 10pt; color: Black", "Normal"));
		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
            "tyle: italic", "Heading2", "Normal"));
		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
		((System.ComponentModel.ISupportInitialize)(this.TextBox25)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox26)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox24)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox28)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox20)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox22)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox23)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox19)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox16)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox17)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox8)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();

	}
	public rptCotizacionesAsignadasVendedores()
	{
		//
		// Necesario para admitir el Diseñador de Windows Forms
		//
		InitializeComponent();
	}

    private void groupFooterSucursal_Format(object sender, System.EventArgs e)
    {
        string viejo = string.Format("{0},{1}", txt1.Text, txt2.Text);
        string nuevo = string.Format("{0},{1}", txt3.Text, txt4.Text);
        groupFooterSucursal.Visible = !(nuevo == viejo);
    }

    private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
    {
        string viejo = string.Format("{0},{1}", txt3.Text, txt4.Text);
        string nuevo = string.Format("{0},{1}", txt5.Text, txt6.Text);
        groupFooterEmpresa.Visible = !(viejo == nuevo);
    }

}
}
