/*
 * Defines a letter-size report that lists one line per detail row, showing company, branch,
 * account, supplier invoice, series and folio, supplier, currency and amount. The detail rows sit
 * inside nested group sections for column headings, company, branch, account, date and a free-text
 * line. Each group footer shows the summed amount and a count of rows. The constructor splits a
 * pipe-separated selection string, and the DataInitialize handler reads it to show or hide groups
 * and to build the expression printed in the free-text group header.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptVerificadorPagosProgramados : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReport Designer generated code
		private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtDocumento;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.Label lblTotalCta;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEncabezados;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
        private DataDynamics.ActiveReports.Label lblEmp;
        private DataDynamics.ActiveReports.Label lblSuc;
        private DataDynamics.ActiveReports.Label lblCta;
        private DataDynamics.ActiveReports.Label lblImporte;
        private DataDynamics.ActiveReports.ReportHeader reportHeaderResumen;
		public DataDynamics.ActiveReports.ReportFooter reportFooterResumen;
        private DataDynamics.ActiveReports.Label lblTotalGeneral;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.Label lblTotalSuc;
        private DataDynamics.ActiveReports.Label lblTotalEmp;
        private DataDynamics.ActiveReports.TextBox txtTotalCtaCargos;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpCargos;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpNumCargos;
        private DataDynamics.ActiveReports.TextBox txtTotalSucCargos;
        private DataDynamics.ActiveReports.TextBox txtTotalSucNumCargos;
        private DataDynamics.ActiveReports.Label lblTotalFecha;
        private DataDynamics.ActiveReports.TextBox txtTotalFechaCargos;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox txtTotalCtaNumCargos;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTotalFechaNumCargos;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label4;
		/// <summary>
		/// Holds the parts of the selection string; only index 0 and index 2 are read, so an input
		/// with fewer than three parts makes GetValue(2) throw IndexOutOfRangeException.
		/// </summary>
		private System.Array stringSelecion;

		/// <summary>
		/// Releases no resources of its own and passes disposal on to the base report.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sections are added outermost first and footers in reverse, so each footer closes its
		/// matching header. The summary text boxes find their group by the header's Name in
		/// SummaryGroup, so renaming a header means updating them too. SubTotal with
		/// SummaryRunning.Group restarts at each group break, while the grand-total boxes in the
		/// headings footer use GrandTotal.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorPagosProgramados));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtDocumento = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalCta = new DataDynamics.ActiveReports.Label();
            this.txtTotalCtaCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCtaNumCargos = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalEmp = new DataDynamics.ActiveReports.Label();
            this.txtTotalEmpCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpNumCargos = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmp = new DataDynamics.ActiveReports.Label();
            this.lblSuc = new DataDynamics.ActiveReports.Label();
            this.lblCta = new DataDynamics.ActiveReports.Label();
            this.lblImporte = new DataDynamics.ActiveReports.Label();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeaderResumen = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterResumen = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalFecha = new DataDynamics.ActiveReports.Label();
            this.txtTotalFechaCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalFechaNumCargos = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalSuc = new DataDynamics.ActiveReports.Label();
            this.txtTotalSucCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucNumCargos = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtDocumento,
            this.txtImporte,
            this.textBox4,
            this.textBox18,
            this.textBox3,
            this.textBox9,
            this.textBox11,
            this.textBox13});
            this.detail.Height = 0.1558333F;
            this.detail.Name = "detail";
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaDetalleClave";
            this.txtEmpresa.Height = 0.13F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.26F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalDetalleClave";
            this.txtSucursal.Height = 0.13F;
            this.txtSucursal.Left = 0.28F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtSucursal.Text = "\r\n";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.251F;
            // 
            // txtDocumento
            // 
            this.txtDocumento.DataField = "FacturaProveedor";
            this.txtDocumento.Height = 0.13F;
            this.txtDocumento.Left = 1.041F;
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtDocumento.Text = null;
            this.txtDocumento.Top = 0F;
            this.txtDocumento.Width = 0.86F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "DetalleTotal";
            this.txtImporte.Height = 0.13F;
            this.txtImporte.Left = 6.81F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 0.9100003F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "ProveedorNombre";
            this.textBox4.Height = 0.13F;
            this.textBox4.Left = 3.531F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 2.867F;
            // 
            // textBox18
            // 
            this.textBox18.CanGrow = false;
            this.textBox18.DataField = ".";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.76F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.08300035F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "CuentaClave";
            this.textBox3.Height = 0.13F;
            this.textBox3.Left = 0.551F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.4680001F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "= Serie + FolioDetalle";
            this.textBox9.Height = 0.13F;
            this.textBox9.Left = 1.928F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.86F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ProveedorClave";
            this.textBox11.Height = 0.13F;
            this.textBox11.Left = 2.808F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.683F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = "MonedaClave";
            this.textBox13.Height = 0.13F;
            this.textBox13.Left = 6.476F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.3139999F;
            // 
            // groupHeaderCuenta
            // 
            this.groupHeaderCuenta.Height = 0F;
            this.groupHeaderCuenta.Name = "groupHeaderCuenta";
            this.groupHeaderCuenta.Visible = false;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCta,
            this.txtTotalCtaCargos,
            this.txtTotalCtaNumCargos,
            this.textBox10,
            this.label3});
            this.groupFooterCuenta.Height = 0.1645833F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            // 
            // lblTotalCta
            // 
            this.lblTotalCta.Height = 0.14F;
            this.lblTotalCta.HyperLink = null;
            this.lblTotalCta.Left = 0F;
            this.lblTotalCta.MultiLine = false;
            this.lblTotalCta.Name = "lblTotalCta";
            this.lblTotalCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalCta.Text = "Total Cuenta: ";
            this.lblTotalCta.Top = 0F;
            this.lblTotalCta.Width = 3.094F;
            // 
            // txtTotalCtaCargos
            // 
            this.txtTotalCtaCargos.DataField = "DetalleTotal";
            this.txtTotalCtaCargos.Height = 0.14F;
            this.txtTotalCtaCargos.Left = 6.81F;
            this.txtTotalCtaCargos.Name = "txtTotalCtaCargos";
            this.txtTotalCtaCargos.OutputFormat = resources.GetString("txtTotalCtaCargos.OutputFormat");
            this.txtTotalCtaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalCtaCargos.SummaryGroup = "groupHeaderCuenta";
            this.txtTotalCtaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCtaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCtaCargos.Text = null;
            this.txtTotalCtaCargos.Top = 0F;
            this.txtTotalCtaCargos.Width = 0.9100003F;
            // 
            // txtTotalCtaNumCargos
            // 
            this.txtTotalCtaNumCargos.DataField = "IdDetalle";
            this.txtTotalCtaNumCargos.Height = 0.14F;
            this.txtTotalCtaNumCargos.Left = 5.534F;
            this.txtTotalCtaNumCargos.Name = "txtTotalCtaNumCargos";
            this.txtTotalCtaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalCtaNumCargos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalCtaNumCargos.SummaryGroup = "groupHeaderCuenta";
            this.txtTotalCtaNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCtaNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCtaNumCargos.Text = null;
            this.txtTotalCtaNumCargos.Top = 0F;
            this.txtTotalCtaNumCargos.Width = 0.5250001F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.DataField = ".";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 7.760001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.08300035F;
            // 
            // label3
            // 
            this.label3.Height = 0.14F;
            this.label3.HyperLink = null;
            this.label3.Left = 4.781F;
            this.label3.MultiLine = false;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label3.Text = "Num Reg: ";
            this.label3.Top = 0F;
            this.label3.Width = 0.6460001F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupHeaderEmpresa.Height = 0.1770833F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            this.groupHeaderEmpresa.Visible = false;
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.263F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.019F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.157F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalEmp,
            this.txtTotalEmpCargos,
            this.txtTotalEmpNumCargos,
            this.textBox6,
            this.label5});
            this.groupFooterEmpresa.Height = 0.1854167F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // lblTotalEmp
            // 
            this.lblTotalEmp.Height = 0.14F;
            this.lblTotalEmp.HyperLink = null;
            this.lblTotalEmp.Left = 0F;
            this.lblTotalEmp.MultiLine = false;
            this.lblTotalEmp.Name = "lblTotalEmp";
            this.lblTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalEmp.Text = "Total Empresa:";
            this.lblTotalEmp.Top = 0F;
            this.lblTotalEmp.Width = 3.094F;
            // 
            // txtTotalEmpCargos
            // 
            this.txtTotalEmpCargos.DataField = "DetalleTotal";
            this.txtTotalEmpCargos.Height = 0.14F;
            this.txtTotalEmpCargos.Left = 6.81F;
            this.txtTotalEmpCargos.Name = "txtTotalEmpCargos";
            this.txtTotalEmpCargos.OutputFormat = resources.GetString("txtTotalEmpCargos.OutputFormat");
            this.txtTotalEmpCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalEmpCargos.SummaryGroup = "groupHeaderEmpresa";
            this.txtTotalEmpCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpCargos.Text = null;
            this.txtTotalEmpCargos.Top = 0F;
            this.txtTotalEmpCargos.Width = 0.9100003F;
            // 
            // txtTotalEmpNumCargos
            // 
            this.txtTotalEmpNumCargos.DataField = "IdDetalle";
            this.txtTotalEmpNumCargos.Height = 0.14F;
            this.txtTotalEmpNumCargos.Left = 5.534F;
            this.txtTotalEmpNumCargos.Name = "txtTotalEmpNumCargos";
            this.txtTotalEmpNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalEmpNumCargos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalEmpNumCargos.SummaryGroup = "groupHeaderEmpresa";
            this.txtTotalEmpNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpNumCargos.Text = null;
            this.txtTotalEmpNumCargos.Top = 0F;
            this.txtTotalEmpNumCargos.Width = 0.5250001F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = ".";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.760001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.08300035F;
            // 
            // label5
            // 
            this.label5.Height = 0.14F;
            this.label5.HyperLink = null;
            this.label5.Left = 4.781F;
            this.label5.MultiLine = false;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label5.Text = "Num Reg: ";
            this.label5.Top = 0F;
            this.label5.Width = 0.6460001F;
            // 
            // groupHeaderEncabezados
            // 
            this.groupHeaderEncabezados.CanGrow = false;
            this.groupHeaderEncabezados.CanShrink = true;
            this.groupHeaderEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmp,
            this.lblSuc,
            this.lblCta,
            this.lblImporte,
            this.textBox2,
            this.textBox7,
            this.textBox12,
            this.label1});
            this.groupHeaderEncabezados.Height = 0.1978333F;
            this.groupHeaderEncabezados.Name = "groupHeaderEncabezados";
            this.groupHeaderEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // lblEmp
            // 
            this.lblEmp.Height = 0.151F;
            this.lblEmp.HyperLink = null;
            this.lblEmp.Left = 0F;
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underl" +
    "ine; ddo-char-set: 1";
            this.lblEmp.Text = "Emp";
            this.lblEmp.Top = 0F;
            this.lblEmp.Width = 0.26F;
            // 
            // lblSuc
            // 
            this.lblSuc.Height = 0.151F;
            this.lblSuc.HyperLink = null;
            this.lblSuc.Left = 0.28F;
            this.lblSuc.Name = "lblSuc";
            this.lblSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underl" +
    "ine; ddo-char-set: 1";
            this.lblSuc.Text = "Suc";
            this.lblSuc.Top = 0F;
            this.lblSuc.Width = 0.251F;
            // 
            // lblCta
            // 
            this.lblCta.Height = 0.151F;
            this.lblCta.HyperLink = null;
            this.lblCta.Left = 0.551F;
            this.lblCta.Name = "lblCta";
            this.lblCta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblCta.Text = "Cuenta";
            this.lblCta.Top = 0F;
            this.lblCta.Width = 0.4680001F;
            // 
            // lblImporte
            // 
            this.lblImporte.Height = 0.151F;
            this.lblImporte.HyperLink = null;
            this.lblImporte.Left = 6.81F;
            this.lblImporte.Name = "lblImporte";
            this.lblImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblImporte.Text = "Importe";
            this.lblImporte.Top = 0F;
            this.lblImporte.Width = 0.9100003F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.151F;
            this.textBox2.Left = 1.928F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "SerieFolio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.86F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.151F;
            this.textBox7.Left = 1.041F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Factura Prov.";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.86F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.151F;
            this.textBox12.Left = 2.808F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Proveedor";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.683F;
            // 
            // label1
            // 
            this.label1.Height = 0.151F;
            this.label1.HyperLink = null;
            this.label1.Left = 6.476F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.label1.Text = "Mon";
            this.label1.Top = 0F;
            this.label1.Width = 0.3140006F;
            // 
            // groupFooterEncabezados
            // 
            this.groupFooterEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.label7,
            this.textBox15,
            this.textBox16,
            this.textBox17});
            this.groupFooterEncabezados.Height = 0.14F;
            this.groupFooterEncabezados.Name = "groupFooterEncabezados";
            this.groupFooterEncabezados.Format += new System.EventHandler(this.groupFooterEncabezados_Format);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.HyperLink = null;
            this.lblTotalGeneral.Left = 0F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.lblTotalGeneral.Text = "Total General:";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Width = 0.8100002F;
            // 
            // label7
            // 
            this.label7.Height = 0.14F;
            this.label7.HyperLink = null;
            this.label7.Left = 4.781001F;
            this.label7.MultiLine = false;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label7.Text = "Num Reg: ";
            this.label7.Top = 0F;
            this.label7.Width = 0.6460001F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "IdDetalle";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.534F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox15.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox15.SummaryGroup = "groupHeaderEncabezados";
            this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.5250001F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "DetalleTotal";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 6.81F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox16.SummaryGroup = "groupHeaderEncabezados";
            this.textBox16.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.9100007F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.DataField = ".";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.76F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.08300035F;
            // 
            // reportHeaderResumen
            // 
            this.reportHeaderResumen.Height = 3.725291E-08F;
            this.reportHeaderResumen.Name = "reportHeaderResumen";
            this.reportHeaderResumen.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            // 
            // reportFooterResumen
            // 
            this.reportFooterResumen.CanShrink = true;
            this.reportFooterResumen.Height = 0F;
            this.reportFooterResumen.Name = "reportFooterResumen";
            // 
            // groupHeaderFecha
            // 
            this.groupHeaderFecha.CanShrink = true;
            this.groupHeaderFecha.Height = 0F;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            this.groupHeaderFecha.Visible = false;
            // 
            // groupFooterFecha
            // 
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalFecha,
            this.txtTotalFechaCargos,
            this.txtTotalFechaNumCargos,
            this.textBox14,
            this.label2});
            this.groupFooterFecha.Height = 0.1750001F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            // 
            // lblTotalFecha
            // 
            this.lblTotalFecha.Height = 0.14F;
            this.lblTotalFecha.HyperLink = null;
            this.lblTotalFecha.Left = 0F;
            this.lblTotalFecha.MultiLine = false;
            this.lblTotalFecha.Name = "lblTotalFecha";
            this.lblTotalFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalFecha.Text = "Total Fecha: ";
            this.lblTotalFecha.Top = 0F;
            this.lblTotalFecha.Width = 3.094F;
            // 
            // txtTotalFechaCargos
            // 
            this.txtTotalFechaCargos.DataField = "DetalleTotal";
            this.txtTotalFechaCargos.Height = 0.14F;
            this.txtTotalFechaCargos.Left = 6.81F;
            this.txtTotalFechaCargos.Name = "txtTotalFechaCargos";
            this.txtTotalFechaCargos.OutputFormat = resources.GetString("txtTotalFechaCargos.OutputFormat");
            this.txtTotalFechaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalFechaCargos.SummaryGroup = "groupHeaderFecha";
            this.txtTotalFechaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalFechaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalFechaCargos.Text = null;
            this.txtTotalFechaCargos.Top = 0F;
            this.txtTotalFechaCargos.Width = 0.9100003F;
            // 
            // txtTotalFechaNumCargos
            // 
            this.txtTotalFechaNumCargos.DataField = "IdDetalle";
            this.txtTotalFechaNumCargos.Height = 0.14F;
            this.txtTotalFechaNumCargos.Left = 5.534F;
            this.txtTotalFechaNumCargos.Name = "txtTotalFechaNumCargos";
            this.txtTotalFechaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalFechaNumCargos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalFechaNumCargos.SummaryGroup = "groupHeaderFecha";
            this.txtTotalFechaNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalFechaNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalFechaNumCargos.Text = null;
            this.txtTotalFechaNumCargos.Top = 0F;
            this.txtTotalFechaNumCargos.Width = 0.5250001F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.760001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.08300035F;
            // 
            // label2
            // 
            this.label2.Height = 0.14F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.781F;
            this.label2.MultiLine = false;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label2.Text = "Num Reg: ";
            this.label2.Top = 0F;
            this.label2.Width = 0.6460001F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupHeaderSucursal.Height = 0.1666667F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            this.groupHeaderSucursal.Visible = false;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.263F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.17F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSuc,
            this.txtTotalSucCargos,
            this.txtTotalSucNumCargos,
            this.textBox8,
            this.label4});
            this.groupFooterSucursal.Height = 0.1645833F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            // 
            // lblTotalSuc
            // 
            this.lblTotalSuc.Height = 0.14F;
            this.lblTotalSuc.HyperLink = null;
            this.lblTotalSuc.Left = 0F;
            this.lblTotalSuc.MultiLine = false;
            this.lblTotalSuc.Name = "lblTotalSuc";
            this.lblTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalSuc.Text = "Total Sucursal:";
            this.lblTotalSuc.Top = 0F;
            this.lblTotalSuc.Width = 3.094F;
            // 
            // txtTotalSucCargos
            // 
            this.txtTotalSucCargos.DataField = "DetalleTotal";
            this.txtTotalSucCargos.Height = 0.14F;
            this.txtTotalSucCargos.Left = 6.81F;
            this.txtTotalSucCargos.Name = "txtTotalSucCargos";
            this.txtTotalSucCargos.OutputFormat = resources.GetString("txtTotalSucCargos.OutputFormat");
            this.txtTotalSucCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalSucCargos.SummaryGroup = "groupHeaderSucursal";
            this.txtTotalSucCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucCargos.Text = null;
            this.txtTotalSucCargos.Top = 0F;
            this.txtTotalSucCargos.Width = 0.9100003F;
            // 
            // txtTotalSucNumCargos
            // 
            this.txtTotalSucNumCargos.DataField = "IdDetalle";
            this.txtTotalSucNumCargos.Height = 0.14F;
            this.txtTotalSucNumCargos.Left = 5.534F;
            this.txtTotalSucNumCargos.Name = "txtTotalSucNumCargos";
            this.txtTotalSucNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotalSucNumCargos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalSucNumCargos.SummaryGroup = "groupHeaderSucursal";
            this.txtTotalSucNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucNumCargos.Text = null;
            this.txtTotalSucNumCargos.Top = 0F;
            this.txtTotalSucNumCargos.Width = 0.5250001F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = ".";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 7.760001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.08300035F;
            // 
            // label4
            // 
            this.label4.Height = 0.14F;
            this.label4.HyperLink = null;
            this.label4.Left = 4.781F;
            this.label4.MultiLine = false;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label4.Text = "Num Reg: ";
            this.label4.Top = 0F;
            this.label4.Width = 0.6460001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1});
            this.groupHeader1.Height = 0.14F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.13F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
    "o-char-set: 1";
            this.textBox1.Text = "\r\n";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 7.515F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // rptVerificadorPagosProgramados
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06F;
            this.Sections.Add(this.reportHeaderResumen);
            this.Sections.Add(this.groupHeaderEncabezados);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuenta);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.reportFooterResumen);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
            "al; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.rptMovimientosCxco_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
		
		/// <summary>
		/// The string is split before InitializeComponent runs, and a null argument throws
		/// NullReferenceException. For example, "mt.Fecha,mt.Clave|x|NINGUNO" yields index 0
		/// "mt.Fecha,mt.Clave" and index 2 "NINGUNO".
		/// </summary>
		public rptVerificadorPagosProgramados(string controlSeleccion)
		{
			this.stringSelecion = controlSeleccion.Split('|');			
			InitializeComponent();
		}
		
		/// <summary>
		/// Accumulates the binding expression for textBox1; the company/branch prefix and the
		/// ordering part are appended in that order.
		/// </summary>
		private string dataFieldString = string.Empty;
		
		private bool mosFecha = false;

		private void rptMovimientosCxco_DataInitialize(object sender, System.EventArgs e)
		{
			// The comparison ignores case through ToUpper. Any value other than NINGUNO groups by
			// company and branch, and the prefix it starts ends in "+ ", which relies on a term
			// appended by the switch below.
			if (stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
			{
				this.groupHeaderEmpresa.DataField = "EmpresaClave";
                this.groupHeaderSucursal.DataField = "SucursalClave";
                this.groupHeaderEmpresa.Visible = true;
                this.groupFooterEmpresa.Visible = true;
                this.groupFooterSucursal.Visible = true;
                this.groupHeaderSucursal.Visible = true;
				dataFieldString = "= \"Empresa: \" + EmpresaClave.ToString(\"000\") + \"  Sucursal:\" + SucursalClave.ToString(\"000\") + \"  \" + ";
			}

			// Only two values are recognised. "mt.Fecha,mt.Clave" turns on date grouping and
			// appends date and Clave. "1" appends payment type and folio without adding a group.
			// Any other value appends nothing.
			switch(stringSelecion.GetValue(0).ToString())
			{
				case "mt.Fecha,mt.Clave":
				this.groupHeaderFecha.DataField = "Fecha";
				this.groupHeaderFecha.Visible = true;
				this.groupFooterFecha.Visible = true;
				// With both parts active, a row prints as, for example, "Empresa: 001
				// Sucursal:002  Fecha: 05/03/2020  Póliza: " followed by Clave.
				dataFieldString += "\"Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\") + \"  Póliza: \" + Clave";
				break;

                case "1":
                dataFieldString += "\"Tipo Pago: \" + TipoPagoClave+ \" Folio: \" + Folio ";
                break;
			}

			textBox1.DataField = dataFieldString;
		}

		/// <summary>
		/// Wired to the Format event of the headings footer, which holds the grand totals; because
		/// the body is empty, that footer prints as laid out.
		/// </summary>
		private void groupFooterEncabezados_Format(object sender, System.EventArgs e)
		{
			
		}

		private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
		{
			
		}
	}
}
