/*
 * Defines an ActiveReports layout that prints one row per data record and totals it at three
 * nested levels. Data controls bind to fields by name, so the bound source must expose fields such
 * as EmpresaClave, SucursalClave, CuentaClave, Cliente.Nombre, Cliente.Clave, SaldoAnterior,
 * ImporteCargo and ImporteAbono. The engine runs the sections in the order they are added: column
 * captions first, then the Empresa, Sucursal and Cuenta headers, then the detail rows. The
 * matching footers follow in reverse order, each printing subtotals for its group, and the
 * outermost footer prints Total General.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
  /// <summary>
  /// Summary description for rptRelacionesAnaliticasTotales.
  /// </summary>
  public class rptRelacionesAnaliticasTotales : DataDynamics.ActiveReports.ActiveReport
  {
    private DataDynamics.ActiveReports.PageHeader pageHeader;
    private DataDynamics.ActiveReports.Detail detail;
    private DataDynamics.ActiveReports.PageFooter pageFooter;
    /// <summary>
    /// This is the outermost group section. Its header carries the underlined column captions,
    /// which share Left and Width values with the detail columns below them. Its footer,
    /// gfEncabezados, carries the grand-total row.
    /// </summary>
    private DataDynamics.ActiveReports.GroupHeader grpEncabezados;
    private DataDynamics.ActiveReports.GroupFooter gfEncabezados;
    private DataDynamics.ActiveReports.TextBox txtLabelEmpresa;
    private DataDynamics.ActiveReports.TextBox txtLabelSucursal;
    private DataDynamics.ActiveReports.TextBox txtLabelCuenta;
    private DataDynamics.ActiveReports.TextBox txtLabelClienteProveedor;
    private DataDynamics.ActiveReports.TextBox txtLabelNombre;
    private DataDynamics.ActiveReports.TextBox txtLabelSaldoAnterior;
    private DataDynamics.ActiveReports.TextBox txtLabelCargos;
    private DataDynamics.ActiveReports.TextBox txtLabelAbonos;
    private DataDynamics.ActiveReports.TextBox txtLabelSaldoActual;
    private DataDynamics.ActiveReports.TextBox textBox18;
    private DataDynamics.ActiveReports.GroupHeader grpEmpresa;
    private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
    private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
    private DataDynamics.ActiveReports.TextBox txtEmpresa;
    private DataDynamics.ActiveReports.GroupHeader grpSucursal;
    private DataDynamics.ActiveReports.GroupFooter gfSucursal;
    private DataDynamics.ActiveReports.TextBox textBox54;
    private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
    private DataDynamics.ActiveReports.TextBox txtSucursal;
    /// <summary>
    /// DSum with DistinctField ClienteClave adds each client's SaldoAnterior only once, not once
    /// per row. For example, two rows for one client that each show 100 add 100, while the
    /// ImporteCargo and ImporteAbono totals add every row. The Empresa, Sucursal and Cuenta
    /// SaldoAnterior subtotals use the same rule.
    /// </summary>
    private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
    private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
    private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
    private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
    private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
    private DataDynamics.ActiveReports.TextBox textBox10;
    private DataDynamics.ActiveReports.Line line13;
    private DataDynamics.ActiveReports.Line line14;
    private DataDynamics.ActiveReports.Line line15;
    private DataDynamics.ActiveReports.Line line16;
    private DataDynamics.ActiveReports.TextBox textBox16;
    private DataDynamics.ActiveReports.TextBox textBox26;
    private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorEmpresa;
    private DataDynamics.ActiveReports.TextBox txtCargosEmpresa;
    private DataDynamics.ActiveReports.TextBox txtAbonosEmpresa;
    private DataDynamics.ActiveReports.TextBox txtSaldoActualEmpresa;
    private DataDynamics.ActiveReports.TextBox textBox7;
    private DataDynamics.ActiveReports.Line line9;
    private DataDynamics.ActiveReports.Line line10;
    private DataDynamics.ActiveReports.Line line11;
    private DataDynamics.ActiveReports.Line line12;
    private DataDynamics.ActiveReports.TextBox textBox15;
    private DataDynamics.ActiveReports.TextBox textBox17;
    private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSucursal;
    private DataDynamics.ActiveReports.TextBox txtCargosSucursal;
    private DataDynamics.ActiveReports.TextBox txtAbonosSucursal;
    private DataDynamics.ActiveReports.TextBox txtSaldoActualSucursal;
    private DataDynamics.ActiveReports.TextBox textBox5;
    private DataDynamics.ActiveReports.Line line5;
    private DataDynamics.ActiveReports.Line line6;
    private DataDynamics.ActiveReports.Line line7;
    private DataDynamics.ActiveReports.Line line8;
    private DataDynamics.ActiveReports.TextBox textBox14;
    private DataDynamics.ActiveReports.GroupHeader grpCuenta;
    private DataDynamics.ActiveReports.GroupFooter gfCuenta;
    private DataDynamics.ActiveReports.TextBox textBox12;
    private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
    private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
    private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
    private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
    private DataDynamics.ActiveReports.TextBox textBox4;
    private DataDynamics.ActiveReports.TextBox textBox13;
    private DataDynamics.ActiveReports.Line line1;
    private DataDynamics.ActiveReports.Line line2;
    private DataDynamics.ActiveReports.Line line3;
    private DataDynamics.ActiveReports.Line line4;
    private DataDynamics.ActiveReports.TextBox textBox6;
    private DataDynamics.ActiveReports.TextBox textBox1;
    private DataDynamics.ActiveReports.TextBox textBox3;
    private DataDynamics.ActiveReports.TextBox textBox9;
    private DataDynamics.ActiveReports.TextBox textBox21;
    private DataDynamics.ActiveReports.TextBox txtCta;
    private DataDynamics.ActiveReports.TextBox txtSuc;
    private DataDynamics.ActiveReports.TextBox txtEmp;
    private DataDynamics.ActiveReports.TextBox txtNombreCliente;
    private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
    private DataDynamics.ActiveReports.TextBox txtCargos;
    private DataDynamics.ActiveReports.TextBox txtAbonos;
    private DataDynamics.ActiveReports.TextBox txtSaldoActual;
    private DataDynamics.ActiveReports.TextBox txtClaveCliente;
    private DataDynamics.ActiveReports.TextBox textBox39;
    /// <summary>
    /// Builds every section and control through InitializeComponent. No data source is bound here,
    /// so the caller must set one before running the report.
    /// </summary>
    public rptRelacionesAnaliticasTotales() : 
            base()
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
    }

    /// <summary>
    /// The report holds no resources of its own, so the disposing branch is empty and all cleanup
    /// is left to the ActiveReport base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each OutputFormat is read from the resource file under the control's name plus
    /// ".OutputFormat". Renaming a control therefore means renaming its resource entry too, or the
    /// control gets no format string. BeginInit and EndInit bracket all property setting. The
    /// Sections.Add calls must keep the group headers and footers as mirror images around detail,
    /// because ActiveReports pairs them by that order.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticasTotales));
      this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
      this.detail = new DataDynamics.ActiveReports.Detail();
      this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
      this.grpEncabezados = new DataDynamics.ActiveReports.GroupHeader();
      this.txtLabelEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelCuenta = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelClienteProveedor = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelNombre = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelCargos = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelAbonos = new DataDynamics.ActiveReports.TextBox();
      this.txtLabelSaldoActual = new DataDynamics.ActiveReports.TextBox();
      this.textBox18 = new DataDynamics.ActiveReports.TextBox();
      this.gfEncabezados = new DataDynamics.ActiveReports.GroupFooter();
      this.grpEmpresa = new DataDynamics.ActiveReports.GroupHeader();
      this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
      this.grpSucursal = new DataDynamics.ActiveReports.GroupHeader();
      this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
      this.textBox54 = new DataDynamics.ActiveReports.TextBox();
      this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
      this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
      this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
      this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
      this.textBox10 = new DataDynamics.ActiveReports.TextBox();
      this.line13 = new DataDynamics.ActiveReports.Line();
      this.line14 = new DataDynamics.ActiveReports.Line();
      this.line15 = new DataDynamics.ActiveReports.Line();
      this.line16 = new DataDynamics.ActiveReports.Line();
      this.textBox16 = new DataDynamics.ActiveReports.TextBox();
      this.textBox26 = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoAnteriorEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.txtCargosEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.txtAbonosEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoActualEmpresa = new DataDynamics.ActiveReports.TextBox();
      this.textBox7 = new DataDynamics.ActiveReports.TextBox();
      this.line9 = new DataDynamics.ActiveReports.Line();
      this.line10 = new DataDynamics.ActiveReports.Line();
      this.line11 = new DataDynamics.ActiveReports.Line();
      this.line12 = new DataDynamics.ActiveReports.Line();
      this.textBox15 = new DataDynamics.ActiveReports.TextBox();
      this.textBox17 = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoAnteriorSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtCargosSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtAbonosSucursal = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoActualSucursal = new DataDynamics.ActiveReports.TextBox();
      this.textBox5 = new DataDynamics.ActiveReports.TextBox();
      this.line5 = new DataDynamics.ActiveReports.Line();
      this.line6 = new DataDynamics.ActiveReports.Line();
      this.line7 = new DataDynamics.ActiveReports.Line();
      this.line8 = new DataDynamics.ActiveReports.Line();
      this.textBox14 = new DataDynamics.ActiveReports.TextBox();
      this.grpCuenta = new DataDynamics.ActiveReports.GroupHeader();
      this.gfCuenta = new DataDynamics.ActiveReports.GroupFooter();
      this.textBox12 = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
      this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
      this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
      this.textBox4 = new DataDynamics.ActiveReports.TextBox();
      this.textBox13 = new DataDynamics.ActiveReports.TextBox();
      this.line1 = new DataDynamics.ActiveReports.Line();
      this.line2 = new DataDynamics.ActiveReports.Line();
      this.line3 = new DataDynamics.ActiveReports.Line();
      this.line4 = new DataDynamics.ActiveReports.Line();
      this.textBox6 = new DataDynamics.ActiveReports.TextBox();
      this.textBox1 = new DataDynamics.ActiveReports.TextBox();
      this.textBox3 = new DataDynamics.ActiveReports.TextBox();
      this.textBox9 = new DataDynamics.ActiveReports.TextBox();
      this.textBox21 = new DataDynamics.ActiveReports.TextBox();
      this.txtCta = new DataDynamics.ActiveReports.TextBox();
      this.txtSuc = new DataDynamics.ActiveReports.TextBox();
      this.txtEmp = new DataDynamics.ActiveReports.TextBox();
      this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
      this.txtCargos = new DataDynamics.ActiveReports.TextBox();
      this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
      this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
      this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
      this.textBox39 = new DataDynamics.ActiveReports.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuenta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelClienteProveedor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoAnterior)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // pageHeader
      // 
      this.pageHeader.Height = 0f;
      this.pageHeader.Name = "pageHeader";
      // 
      // detail
      // 
      this.detail.ColumnSpacing = 0f;
      this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtSuc,
            this.txtEmp,
            this.txtNombreCliente,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.txtClaveCliente,
            this.textBox39});
      this.detail.Height = 0.1666666f;
      this.detail.Name = "detail";
      // 
      // pageFooter
      // 
      this.pageFooter.Height = 0f;
      this.pageFooter.Name = "pageFooter";
      // 
      // grpEncabezados
      // 
      this.grpEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelEmpresa,
            this.txtLabelSucursal,
            this.txtLabelCuenta,
            this.txtLabelClienteProveedor,
            this.txtLabelNombre,
            this.txtLabelSaldoAnterior,
            this.txtLabelCargos,
            this.txtLabelAbonos,
            this.txtLabelSaldoActual,
            this.textBox18});
      this.grpEncabezados.Height = 0.156f;
      this.grpEncabezados.Name = "grpEncabezados";
      // 
      // txtLabelEmpresa
      // 
      this.txtLabelEmpresa.CanGrow = false;
      this.txtLabelEmpresa.Height = 0.15f;
      this.txtLabelEmpresa.Left = 0f;
      this.txtLabelEmpresa.MultiLine = false;
      this.txtLabelEmpresa.Name = "txtLabelEmpresa";
      this.txtLabelEmpresa.OutputFormat = resources.GetString("txtLabelEmpresa.OutputFormat");
      this.txtLabelEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelEmpresa.Text = "Emp";
      this.txtLabelEmpresa.Top = 0f;
      this.txtLabelEmpresa.Width = 0.262f;
      // 
      // txtLabelSucursal
      // 
      this.txtLabelSucursal.CanGrow = false;
      this.txtLabelSucursal.Height = 0.15f;
      this.txtLabelSucursal.Left = 0.282f;
      this.txtLabelSucursal.MultiLine = false;
      this.txtLabelSucursal.Name = "txtLabelSucursal";
      this.txtLabelSucursal.OutputFormat = resources.GetString("txtLabelSucursal.OutputFormat");
      this.txtLabelSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelSucursal.Text = "Suc";
      this.txtLabelSucursal.Top = 0f;
      this.txtLabelSucursal.Width = 0.2390001f;
      // 
      // txtLabelCuenta
      // 
      this.txtLabelCuenta.CanGrow = false;
      this.txtLabelCuenta.Height = 0.15f;
      this.txtLabelCuenta.Left = 0.541f;
      this.txtLabelCuenta.MultiLine = false;
      this.txtLabelCuenta.Name = "txtLabelCuenta";
      this.txtLabelCuenta.OutputFormat = resources.GetString("txtLabelCuenta.OutputFormat");
      this.txtLabelCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelCuenta.Text = "Cuenta";
      this.txtLabelCuenta.Top = 0f;
      this.txtLabelCuenta.Width = 0.39f;
      // 
      // txtLabelClienteProveedor
      // 
      this.txtLabelClienteProveedor.CanGrow = false;
      this.txtLabelClienteProveedor.Height = 0.15f;
      this.txtLabelClienteProveedor.Left = 0.951f;
      this.txtLabelClienteProveedor.MultiLine = false;
      this.txtLabelClienteProveedor.Name = "txtLabelClienteProveedor";
      this.txtLabelClienteProveedor.OutputFormat = resources.GetString("txtLabelClienteProveedor.OutputFormat");
      this.txtLabelClienteProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelClienteProveedor.Text = "Cliente";
      this.txtLabelClienteProveedor.Top = 0f;
      this.txtLabelClienteProveedor.Width = 0.5830002f;
      // 
      // txtLabelNombre
      // 
      this.txtLabelNombre.CanShrink = true;
      this.txtLabelNombre.Height = 0.15f;
      this.txtLabelNombre.Left = 1.554f;
      this.txtLabelNombre.MultiLine = false;
      this.txtLabelNombre.Name = "txtLabelNombre";
      this.txtLabelNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelNombre.Text = "Nombre";
      this.txtLabelNombre.Top = 0f;
      this.txtLabelNombre.Width = 2.342f;
      // 
      // txtLabelSaldoAnterior
      // 
      this.txtLabelSaldoAnterior.CanShrink = true;
      this.txtLabelSaldoAnterior.Height = 0.15f;
      this.txtLabelSaldoAnterior.Left = 3.925f;
      this.txtLabelSaldoAnterior.Name = "txtLabelSaldoAnterior";
      this.txtLabelSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelSaldoAnterior.Text = "Saldo Anterior";
      this.txtLabelSaldoAnterior.Top = 0f;
      this.txtLabelSaldoAnterior.Width = 1.02f;
      // 
      // txtLabelCargos
      // 
      this.txtLabelCargos.CanShrink = true;
      this.txtLabelCargos.Height = 0.15f;
      this.txtLabelCargos.Left = 4.965f;
      this.txtLabelCargos.Name = "txtLabelCargos";
      this.txtLabelCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelCargos.Text = "Cargos";
      this.txtLabelCargos.Top = 0f;
      this.txtLabelCargos.Width = 1.017f;
      // 
      // txtLabelAbonos
      // 
      this.txtLabelAbonos.CanShrink = true;
      this.txtLabelAbonos.Height = 0.15f;
      this.txtLabelAbonos.Left = 6.012f;
      this.txtLabelAbonos.Name = "txtLabelAbonos";
      this.txtLabelAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelAbonos.Text = "Abonos";
      this.txtLabelAbonos.Top = 0f;
      this.txtLabelAbonos.Width = 0.9970021f;
      // 
      // txtLabelSaldoActual
      // 
      this.txtLabelSaldoActual.CanShrink = true;
      this.txtLabelSaldoActual.Height = 0.15f;
      this.txtLabelSaldoActual.Left = 7.046f;
      this.txtLabelSaldoActual.Name = "txtLabelSaldoActual";
      this.txtLabelSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
      this.txtLabelSaldoActual.Text = "Saldo Actual";
      this.txtLabelSaldoActual.Top = 0f;
      this.txtLabelSaldoActual.Width = 0.9199986f;
      // 
      // textBox18
      // 
      this.textBox18.CanShrink = true;
      this.textBox18.Height = 0.15f;
      this.textBox18.Left = 8.006f;
      this.textBox18.Name = "textBox18";
      this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox18.Text = ".";
      this.textBox18.Top = 0f;
      this.textBox18.Width = 0.0439992f;
      // 
      // gfEncabezados
      // 
      this.gfEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.lblTotalGeneral,
            this.textBox10,
            this.line13,
            this.line14,
            this.line15,
            this.line16,
            this.textBox16});
      this.gfEncabezados.Height = 0.192f;
      this.gfEncabezados.Name = "gfEncabezados";
      // 
      // grpEmpresa
      // 
      this.grpEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
      this.grpEmpresa.Height = 0.145f;
      this.grpEmpresa.Name = "grpEmpresa";
      // 
      // txtHeaderEmpresa
      // 
      this.txtHeaderEmpresa.CanGrow = false;
      this.txtHeaderEmpresa.DataField = "EmpresaClave";
      this.txtHeaderEmpresa.Height = 0.14f;
      this.txtHeaderEmpresa.Left = 0f;
      this.txtHeaderEmpresa.MultiLine = false;
      this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
      this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
      this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.txtHeaderEmpresa.Text = "\r\n.";
      this.txtHeaderEmpresa.Top = 0f;
      this.txtHeaderEmpresa.Width = 0.262f;
      // 
      // txtEmpresa
      // 
      this.txtEmpresa.CanGrow = false;
      this.txtEmpresa.DataField = "Empresa.Nombre";
      this.txtEmpresa.Height = 0.14f;
      this.txtEmpresa.Left = 0.282f;
      this.txtEmpresa.MultiLine = false;
      this.txtEmpresa.Name = "txtEmpresa";
      this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
      this.txtEmpresa.Text = null;
      this.txtEmpresa.Top = 0f;
      this.txtEmpresa.Width = 7.684f;
      // 
      // gfEmpresa
      // 
      this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtSaldoAnteriorEmpresa,
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.txtSaldoActualEmpresa,
            this.textBox7,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.textBox15});
      this.gfEmpresa.Height = 0.197f;
      this.gfEmpresa.Name = "gfEmpresa";
      // 
      // grpSucursal
      // 
      this.grpSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal});
      this.grpSucursal.Height = 0.15f;
      this.grpSucursal.Name = "grpSucursal";
      // 
      // gfSucursal
      // 
      this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtSaldoAnteriorSucursal,
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.txtSaldoActualSucursal,
            this.textBox5,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.textBox14});
      this.gfSucursal.Height = 0.187f;
      this.gfSucursal.Name = "gfSucursal";
      // 
      // textBox54
      // 
      this.textBox54.CanGrow = false;
      this.textBox54.DataField = "EmpresaClave";
      this.textBox54.Height = 0.14f;
      this.textBox54.Left = 0f;
      this.textBox54.MultiLine = false;
      this.textBox54.Name = "textBox54";
      this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
      this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.textBox54.Text = null;
      this.textBox54.Top = 0f;
      this.textBox54.Width = 0.262f;
      // 
      // txtHeaderSucursal
      // 
      this.txtHeaderSucursal.CanGrow = false;
      this.txtHeaderSucursal.DataField = "SucursalClave";
      this.txtHeaderSucursal.Height = 0.14f;
      this.txtHeaderSucursal.Left = 0.282f;
      this.txtHeaderSucursal.MultiLine = false;
      this.txtHeaderSucursal.Name = "txtHeaderSucursal";
      this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
      this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.txtHeaderSucursal.Text = null;
      this.txtHeaderSucursal.Top = 0f;
      this.txtHeaderSucursal.Width = 0.239f;
      // 
      // txtSucursal
      // 
      this.txtSucursal.CanGrow = false;
      this.txtSucursal.DataField = "Sucursal.Nombre";
      this.txtSucursal.Height = 0.14f;
      this.txtSucursal.Left = 0.541f;
      this.txtSucursal.MultiLine = false;
      this.txtSucursal.Name = "txtSucursal";
      this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
      this.txtSucursal.Text = null;
      this.txtSucursal.Top = 0f;
      this.txtSucursal.Width = 7.425f;
      // 
      // txtSaldoAnteriorGeneral
      // 
      this.txtSaldoAnteriorGeneral.CanShrink = true;
      this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
      this.txtSaldoAnteriorGeneral.Height = 0.14f;
      this.txtSaldoAnteriorGeneral.Left = 3.925f;
      this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
      this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
      this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
      this.txtSaldoAnteriorGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
      this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
      this.txtSaldoAnteriorGeneral.Text = null;
      this.txtSaldoAnteriorGeneral.Top = 0.02f;
      this.txtSaldoAnteriorGeneral.Width = 1.02f;
      // 
      // txtCargosGeneral
      // 
      this.txtCargosGeneral.CanShrink = true;
      this.txtCargosGeneral.DataField = "ImporteCargo";
      this.txtCargosGeneral.Height = 0.14f;
      this.txtCargosGeneral.Left = 4.967f;
      this.txtCargosGeneral.Name = "txtCargosGeneral";
      this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
      this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtCargosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
      this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
      this.txtCargosGeneral.Text = null;
      this.txtCargosGeneral.Top = 0.02f;
      this.txtCargosGeneral.Width = 1.021f;
      // 
      // txtAbonosGeneral
      // 
      this.txtAbonosGeneral.CanShrink = true;
      this.txtAbonosGeneral.DataField = "ImporteAbono";
      this.txtAbonosGeneral.Height = 0.14f;
      this.txtAbonosGeneral.Left = 6.012f;
      this.txtAbonosGeneral.Name = "txtAbonosGeneral";
      this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
      this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtAbonosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
      this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
      this.txtAbonosGeneral.Text = null;
      this.txtAbonosGeneral.Top = 0.02f;
      this.txtAbonosGeneral.Width = 0.997f;
      // 
      // txtSaldoActualGeneral
      // 
      this.txtSaldoActualGeneral.CanShrink = true;
      this.txtSaldoActualGeneral.Height = 0.14f;
      this.txtSaldoActualGeneral.Left = 7.046f;
      this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
      this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
      this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
      this.txtSaldoActualGeneral.Text = null;
      this.txtSaldoActualGeneral.Top = 0.02f;
      this.txtSaldoActualGeneral.Width = 0.92f;
      // 
      // lblTotalGeneral
      // 
      this.lblTotalGeneral.CanGrow = false;
      this.lblTotalGeneral.Height = 0.14f;
      this.lblTotalGeneral.Left = 1.554f;
      this.lblTotalGeneral.MultiLine = false;
      this.lblTotalGeneral.Name = "lblTotalGeneral";
      this.lblTotalGeneral.OutputFormat = resources.GetString("lblTotalGeneral.OutputFormat");
      this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
      this.lblTotalGeneral.Text = "Total General";
      this.lblTotalGeneral.Top = 0.02f;
      this.lblTotalGeneral.Width = 2.342f;
      // 
      // textBox10
      // 
      this.textBox10.CanGrow = false;
      this.textBox10.Height = 0.14f;
      this.textBox10.Left = 0f;
      this.textBox10.MultiLine = false;
      this.textBox10.Name = "textBox10";
      this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox10.Text = "Total Cuenta";
      this.textBox10.Top = 0.02f;
      this.textBox10.Width = 1.534f;
      // 
      // line13
      // 
      this.line13.Height = 0f;
      this.line13.Left = 3.925f;
      this.line13.LineWeight = 1f;
      this.line13.Name = "line13";
      this.line13.Top = 0f;
      this.line13.Width = 1.02f;
      this.line13.X1 = 3.925f;
      this.line13.X2 = 4.945f;
      this.line13.Y1 = 0f;
      this.line13.Y2 = 0f;
      // 
      // line14
      // 
      this.line14.Height = 0f;
      this.line14.Left = 4.967f;
      this.line14.LineWeight = 1f;
      this.line14.Name = "line14";
      this.line14.Top = 0f;
      this.line14.Width = 0.9990001f;
      this.line14.X1 = 4.967f;
      this.line14.X2 = 5.966f;
      this.line14.Y1 = 0f;
      this.line14.Y2 = 0f;
      // 
      // line15
      // 
      this.line15.Height = 7.450581e-09f;
      this.line15.Left = 6.012001f;
      this.line15.LineWeight = 1f;
      this.line15.Name = "line15";
      this.line15.Top = 0f;
      this.line15.Width = 1.013999f;
      this.line15.X1 = 6.012001f;
      this.line15.X2 = 7.026f;
      this.line15.Y1 = 7.450581e-09f;
      this.line15.Y2 = 0f;
      // 
      // line16
      // 
      this.line16.Height = 0f;
      this.line16.Left = 7.046f;
      this.line16.LineWeight = 1f;
      this.line16.Name = "line16";
      this.line16.Top = 0f;
      this.line16.Width = 0.9200001f;
      this.line16.X1 = 7.046f;
      this.line16.X2 = 7.966f;
      this.line16.Y1 = 0f;
      this.line16.Y2 = 0f;
      // 
      // textBox16
      // 
      this.textBox16.CanShrink = true;
      this.textBox16.Height = 0.14f;
      this.textBox16.Left = 8.006f;
      this.textBox16.Name = "textBox16";
      this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox16.Text = ".";
      this.textBox16.Top = 0.02f;
      this.textBox16.Width = 0.0439992f;
      // 
      // textBox26
      // 
      this.textBox26.CanGrow = false;
      this.textBox26.Height = 0.14f;
      this.textBox26.Left = 1.554f;
      this.textBox26.MultiLine = false;
      this.textBox26.Name = "textBox26";
      this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox26.Text = "Total Empresa";
      this.textBox26.Top = 0.02000001f;
      this.textBox26.Width = 2.342f;
      // 
      // txtSaldoAnteriorEmpresa
      // 
      this.txtSaldoAnteriorEmpresa.CanShrink = true;
      this.txtSaldoAnteriorEmpresa.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorEmpresa.DistinctField = "ClienteClave";
      this.txtSaldoAnteriorEmpresa.Height = 0.14f;
      this.txtSaldoAnteriorEmpresa.Left = 3.925f;
      this.txtSaldoAnteriorEmpresa.Name = "txtSaldoAnteriorEmpresa";
      this.txtSaldoAnteriorEmpresa.OutputFormat = resources.GetString("txtSaldoAnteriorEmpresa.OutputFormat");
      this.txtSaldoAnteriorEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoAnteriorEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
      this.txtSaldoAnteriorEmpresa.SummaryGroup = "groupEmpresa";
      this.txtSaldoAnteriorEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoAnteriorEmpresa.Text = null;
      this.txtSaldoAnteriorEmpresa.Top = 0.02000001f;
      this.txtSaldoAnteriorEmpresa.Width = 1.02f;
      // 
      // txtCargosEmpresa
      // 
      this.txtCargosEmpresa.CanShrink = true;
      this.txtCargosEmpresa.DataField = "ImporteCargo";
      this.txtCargosEmpresa.Height = 0.14f;
      this.txtCargosEmpresa.Left = 4.965f;
      this.txtCargosEmpresa.Name = "txtCargosEmpresa";
      this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
      this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
      this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCargosEmpresa.Text = null;
      this.txtCargosEmpresa.Top = 0.02000001f;
      this.txtCargosEmpresa.Width = 1.017f;
      // 
      // txtAbonosEmpresa
      // 
      this.txtAbonosEmpresa.CanShrink = true;
      this.txtAbonosEmpresa.DataField = "ImporteAbono";
      this.txtAbonosEmpresa.Height = 0.14f;
      this.txtAbonosEmpresa.Left = 6.012f;
      this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
      this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
      this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
      this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtAbonosEmpresa.Text = null;
      this.txtAbonosEmpresa.Top = 0.02000001f;
      this.txtAbonosEmpresa.Width = 0.997f;
      // 
      // txtSaldoActualEmpresa
      // 
      this.txtSaldoActualEmpresa.CanShrink = true;
      this.txtSaldoActualEmpresa.Height = 0.14f;
      this.txtSaldoActualEmpresa.Left = 7.046f;
      this.txtSaldoActualEmpresa.Name = "txtSaldoActualEmpresa";
      this.txtSaldoActualEmpresa.OutputFormat = resources.GetString("txtSaldoActualEmpresa.OutputFormat");
      this.txtSaldoActualEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoActualEmpresa.SummaryGroup = "groupEmpresa";
      this.txtSaldoActualEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoActualEmpresa.Text = null;
      this.txtSaldoActualEmpresa.Top = 0.02000001f;
      this.txtSaldoActualEmpresa.Width = 0.92f;
      // 
      // textBox7
      // 
      this.textBox7.CanGrow = false;
      this.textBox7.Height = 0.14f;
      this.textBox7.Left = 0f;
      this.textBox7.MultiLine = false;
      this.textBox7.Name = "textBox7";
      this.textBox7.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox7.Text = "Total Cuenta";
      this.textBox7.Top = 0.02000001f;
      this.textBox7.Width = 1.534f;
      // 
      // line9
      // 
      this.line9.Height = 7.450581e-09f;
      this.line9.Left = 3.925f;
      this.line9.LineWeight = 1f;
      this.line9.Name = "line9";
      this.line9.Top = 0f;
      this.line9.Width = 1.021002f;
      this.line9.X1 = 3.925f;
      this.line9.X2 = 4.946002f;
      this.line9.Y1 = 7.450581e-09f;
      this.line9.Y2 = 0f;
      // 
      // line10
      // 
      this.line10.Height = 0f;
      this.line10.Left = 4.967f;
      this.line10.LineWeight = 1f;
      this.line10.Name = "line10";
      this.line10.Top = 0f;
      this.line10.Width = 1.015f;
      this.line10.X1 = 4.967f;
      this.line10.X2 = 5.982f;
      this.line10.Y1 = 0f;
      this.line10.Y2 = 0f;
      // 
      // line11
      // 
      this.line11.Height = 7.450581e-09f;
      this.line11.Left = 6.012001f;
      this.line11.LineWeight = 1f;
      this.line11.Name = "line11";
      this.line11.Top = 0f;
      this.line11.Width = 0.9969993f;
      this.line11.X1 = 6.012001f;
      this.line11.X2 = 7.009f;
      this.line11.Y1 = 7.450581e-09f;
      this.line11.Y2 = 0f;
      // 
      // line12
      // 
      this.line12.Height = 0f;
      this.line12.Left = 7.046f;
      this.line12.LineWeight = 1f;
      this.line12.Name = "line12";
      this.line12.Top = 0f;
      this.line12.Width = 0.9200001f;
      this.line12.X1 = 7.046f;
      this.line12.X2 = 7.966f;
      this.line12.Y1 = 0f;
      this.line12.Y2 = 0f;
      // 
      // textBox15
      // 
      this.textBox15.CanShrink = true;
      this.textBox15.Height = 0.14f;
      this.textBox15.Left = 8.006f;
      this.textBox15.Name = "textBox15";
      this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox15.Text = ".";
      this.textBox15.Top = 0.02000001f;
      this.textBox15.Width = 0.0439992f;
      // 
      // textBox17
      // 
      this.textBox17.CanGrow = false;
      this.textBox17.Height = 0.14f;
      this.textBox17.Left = 1.554f;
      this.textBox17.MultiLine = false;
      this.textBox17.Name = "textBox17";
      this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox17.Text = "Total Sucursal";
      this.textBox17.Top = 0.02000001f;
      this.textBox17.Width = 2.342f;
      // 
      // txtSaldoAnteriorSucursal
      // 
      this.txtSaldoAnteriorSucursal.CanShrink = true;
      this.txtSaldoAnteriorSucursal.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorSucursal.DistinctField = "ClienteClave";
      this.txtSaldoAnteriorSucursal.Height = 0.14f;
      this.txtSaldoAnteriorSucursal.Left = 3.925f;
      this.txtSaldoAnteriorSucursal.Name = "txtSaldoAnteriorSucursal";
      this.txtSaldoAnteriorSucursal.OutputFormat = resources.GetString("txtSaldoAnteriorSucursal.OutputFormat");
      this.txtSaldoAnteriorSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoAnteriorSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
      this.txtSaldoAnteriorSucursal.SummaryGroup = "groupSucursal";
      this.txtSaldoAnteriorSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoAnteriorSucursal.Text = null;
      this.txtSaldoAnteriorSucursal.Top = 0.02000001f;
      this.txtSaldoAnteriorSucursal.Width = 1.02f;
      // 
      // txtCargosSucursal
      // 
      this.txtCargosSucursal.CanShrink = true;
      this.txtCargosSucursal.DataField = "ImporteCargo";
      this.txtCargosSucursal.Height = 0.14f;
      this.txtCargosSucursal.Left = 4.965f;
      this.txtCargosSucursal.Name = "txtCargosSucursal";
      this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
      this.txtCargosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtCargosSucursal.SummaryGroup = "groupSucursal";
      this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCargosSucursal.Text = null;
      this.txtCargosSucursal.Top = 0.02000001f;
      this.txtCargosSucursal.Width = 1.023f;
      // 
      // txtAbonosSucursal
      // 
      this.txtAbonosSucursal.CanShrink = true;
      this.txtAbonosSucursal.DataField = "ImporteAbono";
      this.txtAbonosSucursal.Height = 0.14f;
      this.txtAbonosSucursal.Left = 6.012f;
      this.txtAbonosSucursal.Name = "txtAbonosSucursal";
      this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
      this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
      this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtAbonosSucursal.Text = null;
      this.txtAbonosSucursal.Top = 0.02000001f;
      this.txtAbonosSucursal.Width = 0.997f;
      // 
      // txtSaldoActualSucursal
      // 
      this.txtSaldoActualSucursal.CanShrink = true;
      this.txtSaldoActualSucursal.Height = 0.14f;
      this.txtSaldoActualSucursal.Left = 7.046f;
      this.txtSaldoActualSucursal.Name = "txtSaldoActualSucursal";
      this.txtSaldoActualSucursal.OutputFormat = resources.GetString("txtSaldoActualSucursal.OutputFormat");
      this.txtSaldoActualSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoActualSucursal.SummaryGroup = "groupSucursal";
      this.txtSaldoActualSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoActualSucursal.Text = null;
      this.txtSaldoActualSucursal.Top = 0.02000001f;
      this.txtSaldoActualSucursal.Width = 0.92f;
      // 
      // textBox5
      // 
      this.textBox5.CanGrow = false;
      this.textBox5.Height = 0.14f;
      this.textBox5.Left = 0f;
      this.textBox5.MultiLine = false;
      this.textBox5.Name = "textBox5";
      this.textBox5.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox5.Text = "Total Cuenta";
      this.textBox5.Top = 0.02000001f;
      this.textBox5.Width = 1.534f;
      // 
      // line5
      // 
      this.line5.Height = 7.450581e-09f;
      this.line5.Left = 3.925f;
      this.line5.LineWeight = 1f;
      this.line5.Name = "line5";
      this.line5.Top = 0f;
      this.line5.Width = 1.021002f;
      this.line5.X1 = 3.925f;
      this.line5.X2 = 4.946002f;
      this.line5.Y1 = 7.450581e-09f;
      this.line5.Y2 = 0f;
      // 
      // line6
      // 
      this.line6.Height = 0f;
      this.line6.Left = 4.967f;
      this.line6.LineWeight = 1f;
      this.line6.Name = "line6";
      this.line6.Top = 0f;
      this.line6.Width = 1.021f;
      this.line6.X1 = 4.967f;
      this.line6.X2 = 5.988f;
      this.line6.Y1 = 0f;
      this.line6.Y2 = 0f;
      // 
      // line7
      // 
      this.line7.Height = 7.450581e-09f;
      this.line7.Left = 6.012001f;
      this.line7.LineWeight = 1f;
      this.line7.Name = "line7";
      this.line7.Top = 0f;
      this.line7.Width = 0.9969993f;
      this.line7.X1 = 6.012001f;
      this.line7.X2 = 7.009f;
      this.line7.Y1 = 7.450581e-09f;
      this.line7.Y2 = 0f;
      // 
      // line8
      // 
      this.line8.Height = 0f;
      this.line8.Left = 7.046f;
      this.line8.LineWeight = 1f;
      this.line8.Name = "line8";
      this.line8.Top = 0f;
      this.line8.Width = 0.9200001f;
      this.line8.X1 = 7.046f;
      this.line8.X2 = 7.966f;
      this.line8.Y1 = 0f;
      this.line8.Y2 = 0f;
      // 
      // textBox14
      // 
      this.textBox14.CanShrink = true;
      this.textBox14.Height = 0.14f;
      this.textBox14.Left = 8.006f;
      this.textBox14.Name = "textBox14";
      this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox14.Text = ".";
      this.textBox14.Top = 0.02700001f;
      this.textBox14.Width = 0.0439992f;
      // 
      // grpCuenta
      // 
      this.grpCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox1,
            this.textBox3,
            this.textBox9,
            this.textBox21});
      this.grpCuenta.Height = 0.15625f;
      this.grpCuenta.Name = "grpCuenta";
      // 
      // gfCuenta
      // 
      this.gfCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.textBox4,
            this.textBox13,
            this.line1,
            this.line2,
            this.line3,
            this.line4});
      this.gfCuenta.Height = 0.205f;
      this.gfCuenta.Name = "gfCuenta";
      // 
      // textBox12
      // 
      this.textBox12.CanGrow = false;
      this.textBox12.Height = 0.14f;
      this.textBox12.Left = 1.554f;
      this.textBox12.MultiLine = false;
      this.textBox12.Name = "textBox12";
      this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox12.Text = "Total Cuenta";
      this.textBox12.Top = 0.03000001f;
      this.textBox12.Width = 2.342f;
      // 
      // txtSaldoAnteriorCuenta
      // 
      this.txtSaldoAnteriorCuenta.CanShrink = true;
      this.txtSaldoAnteriorCuenta.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorCuenta.DistinctField = "ClienteClave";
      this.txtSaldoAnteriorCuenta.Height = 0.14f;
      this.txtSaldoAnteriorCuenta.Left = 3.925f;
      this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
      this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
      this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
      this.txtSaldoAnteriorCuenta.SummaryGroup = "groupCuenta";
      this.txtSaldoAnteriorCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoAnteriorCuenta.Text = null;
      this.txtSaldoAnteriorCuenta.Top = 0.03000001f;
      this.txtSaldoAnteriorCuenta.Width = 1.02f;
      // 
      // txtCargosCuenta
      // 
      this.txtCargosCuenta.CanShrink = true;
      this.txtCargosCuenta.DataField = "ImporteCargo";
      this.txtCargosCuenta.Height = 0.14f;
      this.txtCargosCuenta.Left = 4.965f;
      this.txtCargosCuenta.Name = "txtCargosCuenta";
      this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
      this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtCargosCuenta.SummaryGroup = "groupCuenta";
      this.txtCargosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCargosCuenta.Text = null;
      this.txtCargosCuenta.Top = 0.03000001f;
      this.txtCargosCuenta.Width = 1.023f;
      // 
      // txtAbonosCuenta
      // 
      this.txtAbonosCuenta.CanShrink = true;
      this.txtAbonosCuenta.DataField = "ImporteAbono";
      this.txtAbonosCuenta.Height = 0.14f;
      this.txtAbonosCuenta.Left = 6.012f;
      this.txtAbonosCuenta.Name = "txtAbonosCuenta";
      this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
      this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtAbonosCuenta.SummaryGroup = "groupCuenta";
      this.txtAbonosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtAbonosCuenta.Text = null;
      this.txtAbonosCuenta.Top = 0.03000001f;
      this.txtAbonosCuenta.Width = 0.997f;
      // 
      // txtSaldoActualCuenta
      // 
      this.txtSaldoActualCuenta.CanShrink = true;
      this.txtSaldoActualCuenta.Height = 0.14f;
      this.txtSaldoActualCuenta.Left = 7.046f;
      this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
      this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
      this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
      this.txtSaldoActualCuenta.SummaryGroup = "groupCuenta";
      this.txtSaldoActualCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoActualCuenta.Text = null;
      this.txtSaldoActualCuenta.Top = 0.03000001f;
      this.txtSaldoActualCuenta.Width = 0.92f;
      // 
      // textBox4
      // 
      this.textBox4.CanGrow = false;
      this.textBox4.Height = 0.14f;
      this.textBox4.Left = 0f;
      this.textBox4.MultiLine = false;
      this.textBox4.Name = "textBox4";
      this.textBox4.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
      this.textBox4.Text = "Total Cuenta";
      this.textBox4.Top = 0.03000001f;
      this.textBox4.Width = 1.534f;
      // 
      // textBox13
      // 
      this.textBox13.CanShrink = true;
      this.textBox13.Height = 0.14f;
      this.textBox13.Left = 8.006f;
      this.textBox13.Name = "textBox13";
      this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox13.Text = ".";
      this.textBox13.Top = 0.03000001f;
      this.textBox13.Width = 0.0439992f;
      // 
      // line1
      // 
      this.line1.Height = 9.313226e-09f;
      this.line1.Left = 3.925f;
      this.line1.LineWeight = 1f;
      this.line1.Name = "line1";
      this.line1.Top = 0f;
      this.line1.Width = 1.021002f;
      this.line1.X1 = 3.925f;
      this.line1.X2 = 4.946002f;
      this.line1.Y1 = 9.313226e-09f;
      this.line1.Y2 = 0f;
      // 
      // line2
      // 
      this.line2.Height = 0f;
      this.line2.Left = 4.967f;
      this.line2.LineWeight = 1f;
      this.line2.Name = "line2";
      this.line2.Top = 0f;
      this.line2.Width = 1.021f;
      this.line2.X1 = 4.967f;
      this.line2.X2 = 5.988001f;
      this.line2.Y1 = 0f;
      this.line2.Y2 = 0f;
      // 
      // line3
      // 
      this.line3.Height = 9.313226e-09f;
      this.line3.Left = 6.012001f;
      this.line3.LineWeight = 1f;
      this.line3.Name = "line3";
      this.line3.Top = 0f;
      this.line3.Width = 0.9969993f;
      this.line3.X1 = 6.012001f;
      this.line3.X2 = 7.009f;
      this.line3.Y1 = 9.313226e-09f;
      this.line3.Y2 = 0f;
      // 
      // line4
      // 
      this.line4.Height = 0f;
      this.line4.Left = 7.046f;
      this.line4.LineWeight = 1f;
      this.line4.Name = "line4";
      this.line4.Top = 0f;
      this.line4.Width = 0.9200001f;
      this.line4.X1 = 7.046f;
      this.line4.X2 = 7.966f;
      this.line4.Y1 = 0f;
      this.line4.Y2 = 0f;
      // 
      // textBox6
      // 
      this.textBox6.CanGrow = false;
      this.textBox6.DataField = "Cuenta.Nombre";
      this.textBox6.Height = 0.14f;
      this.textBox6.Left = 0.951f;
      this.textBox6.MultiLine = false;
      this.textBox6.Name = "textBox6";
      this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
      this.textBox6.Text = null;
      this.textBox6.Top = 9.313229e-10f;
      this.textBox6.Width = 7.015f;
      // 
      // textBox1
      // 
      this.textBox1.CanGrow = false;
      this.textBox1.DataField = "CuentaClave";
      this.textBox1.Height = 0.14f;
      this.textBox1.Left = 0.541f;
      this.textBox1.MultiLine = false;
      this.textBox1.Name = "textBox1";
      this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
      this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.textBox1.Text = null;
      this.textBox1.Top = 9.313229e-10f;
      this.textBox1.Width = 0.39f;
      // 
      // textBox3
      // 
      this.textBox3.CanGrow = false;
      this.textBox3.DataField = "EmpresaClave";
      this.textBox3.Height = 0.14f;
      this.textBox3.Left = 0f;
      this.textBox3.MultiLine = false;
      this.textBox3.Name = "textBox3";
      this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
      this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.textBox3.Text = null;
      this.textBox3.Top = 0f;
      this.textBox3.Width = 0.262f;
      // 
      // textBox9
      // 
      this.textBox9.CanGrow = false;
      this.textBox9.DataField = "SucursalClave";
      this.textBox9.Height = 0.14f;
      this.textBox9.Left = 0.282f;
      this.textBox9.MultiLine = false;
      this.textBox9.Name = "textBox9";
      this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
      this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
      this.textBox9.Text = null;
      this.textBox9.Top = 9.313229e-10f;
      this.textBox9.Width = 0.239f;
      // 
      // textBox21
      // 
      this.textBox21.CanShrink = true;
      this.textBox21.Height = 0.14f;
      this.textBox21.Left = 8.006f;
      this.textBox21.Name = "textBox21";
      this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox21.Text = ".";
      this.textBox21.Top = 9.313229e-10f;
      this.textBox21.Width = 0.0439992f;
      // 
      // txtCta
      // 
      this.txtCta.CanGrow = false;
      this.txtCta.DataField = "CuentaClave";
      this.txtCta.Height = 0.14f;
      this.txtCta.Left = 0.541f;
      this.txtCta.MultiLine = false;
      this.txtCta.Name = "txtCta";
      this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
      this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
      this.txtCta.Text = null;
      this.txtCta.Top = 0f;
      this.txtCta.Width = 0.39f;
      // 
      // txtSuc
      // 
      this.txtSuc.CanGrow = false;
      this.txtSuc.DataField = "SucursalClave";
      this.txtSuc.Height = 0.14f;
      this.txtSuc.Left = 0.282f;
      this.txtSuc.MultiLine = false;
      this.txtSuc.Name = "txtSuc";
      this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
      this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
      this.txtSuc.Text = null;
      this.txtSuc.Top = 0f;
      this.txtSuc.Width = 0.239f;
      // 
      // txtEmp
      // 
      this.txtEmp.CanGrow = false;
      this.txtEmp.DataField = "EmpresaClave";
      this.txtEmp.Height = 0.14f;
      this.txtEmp.Left = 0f;
      this.txtEmp.MultiLine = false;
      this.txtEmp.Name = "txtEmp";
      this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
      this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
      this.txtEmp.Text = null;
      this.txtEmp.Top = 0f;
      this.txtEmp.Width = 0.262f;
      // 
      // txtNombreCliente
      // 
      this.txtNombreCliente.CanShrink = true;
      this.txtNombreCliente.DataField = "Cliente.Nombre";
      this.txtNombreCliente.Height = 0.14f;
      this.txtNombreCliente.Left = 1.554f;
      this.txtNombreCliente.MultiLine = false;
      this.txtNombreCliente.Name = "txtNombreCliente";
      this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: inherit; ddo-char-set: 1";
      this.txtNombreCliente.Text = null;
      this.txtNombreCliente.Top = 0f;
      this.txtNombreCliente.Width = 2.342f;
      // 
      // txtSaldoAnterior
      // 
      this.txtSaldoAnterior.CanShrink = true;
      this.txtSaldoAnterior.DataField = "SaldoAnterior";
      this.txtSaldoAnterior.Height = 0.14f;
      this.txtSaldoAnterior.Left = 3.925f;
      this.txtSaldoAnterior.Name = "txtSaldoAnterior";
      this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
      this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
      this.txtSaldoAnterior.Text = null;
      this.txtSaldoAnterior.Top = 0f;
      this.txtSaldoAnterior.Width = 1.02f;
      // 
      // txtCargos
      // 
      this.txtCargos.CanShrink = true;
      this.txtCargos.DataField = "ImporteCargo";
      this.txtCargos.Height = 0.14f;
      this.txtCargos.Left = 4.965f;
      this.txtCargos.Name = "txtCargos";
      this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
      this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
      this.txtCargos.Text = null;
      this.txtCargos.Top = 0f;
      this.txtCargos.Width = 1.023f;
      // 
      // txtAbonos
      // 
      this.txtAbonos.CanShrink = true;
      this.txtAbonos.DataField = "ImporteAbono";
      this.txtAbonos.Height = 0.14f;
      this.txtAbonos.Left = 6.012f;
      this.txtAbonos.Name = "txtAbonos";
      this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
      this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
      this.txtAbonos.Text = null;
      this.txtAbonos.Top = 0f;
      this.txtAbonos.Width = 0.997f;
      // 
      // txtSaldoActual
      // 
      this.txtSaldoActual.CanGrow = false;
      this.txtSaldoActual.CanShrink = true;
      this.txtSaldoActual.Height = 0.14f;
      this.txtSaldoActual.Left = 7.046f;
      this.txtSaldoActual.Name = "txtSaldoActual";
      this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
      this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
      this.txtSaldoActual.Text = null;
      this.txtSaldoActual.Top = 0f;
      this.txtSaldoActual.Width = 0.9200007f;
      // 
      // txtClaveCliente
      // 
      this.txtClaveCliente.CanGrow = false;
      this.txtClaveCliente.DataField = "Cliente.Clave";
      this.txtClaveCliente.Height = 0.14f;
      this.txtClaveCliente.Left = 0.951f;
      this.txtClaveCliente.MultiLine = false;
      this.txtClaveCliente.Name = "txtClaveCliente";
      this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
      this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
      this.txtClaveCliente.Text = null;
      this.txtClaveCliente.Top = 0f;
      this.txtClaveCliente.Width = 0.5829998f;
      // 
      // textBox39
      // 
      this.textBox39.CanShrink = true;
      this.textBox39.Height = 0.14f;
      this.textBox39.Left = 8.006f;
      this.textBox39.Name = "textBox39";
      this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
      this.textBox39.Text = ".";
      this.textBox39.Top = 0f;
      this.textBox39.Width = 0.0439992f;
      // 
      // rptRelacionesAnaliticasTotales
      // 
      this.MasterReport = false;
      this.PageSettings.PaperHeight = 11f;
      this.PageSettings.PaperWidth = 8.5f;
      this.PrintWidth = 8.125f;
      this.Sections.Add(this.pageHeader);
      this.Sections.Add(this.grpEncabezados);
      this.Sections.Add(this.grpEmpresa);
      this.Sections.Add(this.grpSucursal);
      this.Sections.Add(this.grpCuenta);
      this.Sections.Add(this.detail);
      this.Sections.Add(this.gfCuenta);
      this.Sections.Add(this.gfSucursal);
      this.Sections.Add(this.gfEmpresa);
      this.Sections.Add(this.gfEncabezados);
      this.Sections.Add(this.pageFooter);
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuenta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelClienteProveedor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoAnterior)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
  }
}
