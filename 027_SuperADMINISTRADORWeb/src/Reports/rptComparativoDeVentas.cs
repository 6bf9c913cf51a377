/*
 * Lays out an ActiveReports page that compares sales per client between a previous and a current
 * period, grouped first by currency and then by client. The detail rows are hidden with zero
 * height, so each client appears as one line in its group header. That line sums SubtotalAnt,
 * Subtotal, Diferencia and PorcentageDif across the client's records. The footer below the clients
 * shows currency-level subtotals of the first three fields under the label "Total General". The
 * two title lines in the report header come from the string passed to the constructor.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptComparativoDeVentas : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.TextBox txtPrecioPromedio;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeProducto;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox txtReportCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtReportImporte;
        private DataDynamics.ActiveReports.GroupHeader gCliente;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.GroupFooter gfAgrupados2;
        private DataDynamics.ActiveReports.TextBox txtEntidad_value;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoCantidadVendida2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoImporte2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPrecioPromedio2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPorcentajeProducto2;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtTitulo1;
        private DataDynamics.ActiveReports.TextBox txtTitulo2;
        private DataDynamics.ActiveReports.GroupHeader gMoneda;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.GroupFooter gfMoneda;
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// Sections print in the order they are added at the end of this method: report header,
		/// currency group, column headings (repeated on each page), client group, hidden detail,
		/// then the footers. Reordering them changes the nesting of the groups.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComparativoDeVentas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioPromedio = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeProducto = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.txtReportCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtReportImporte = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.txtTitulo1 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo2 = new DataDynamics.ActiveReports.TextBox();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.gCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoCantidadVendida2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoImporte2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPrecioPromedio2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPorcentajeProducto2 = new DataDynamics.ActiveReports.TextBox();
            this.gfAgrupados2 = new DataDynamics.ActiveReports.GroupFooter();
            this.gMoneda = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.gfMoneda = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioPromedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCantidadVendida,
            this.txtImporte,
            this.txtPrecioPromedio,
            this.txtPorcentajeProducto,
            this.textBox24});
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCantidadVendida
            // 
            this.txtCantidadVendida.DataField = "SubtotalAnt";
            this.txtCantidadVendida.Height = 0.14F;
            this.txtCantidadVendida.Left = 4.789F;
            this.txtCantidadVendida.Name = "txtCantidadVendida";
            this.txtCantidadVendida.OutputFormat = resources.GetString("txtCantidadVendida.OutputFormat");
            this.txtCantidadVendida.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtCantidadVendida.Text = null;
            this.txtCantidadVendida.Top = 9.313226E-09F;
            this.txtCantidadVendida.Width = 0.8469992F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "Subtotal";
            this.txtImporte.Height = 0.14F;
            this.txtImporte.Left = 5.666F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 9.313226E-09F;
            this.txtImporte.Width = 0.8469992F;
            // 
            // txtPrecioPromedio
            // 
            this.txtPrecioPromedio.DataField = "Diferencia";
            this.txtPrecioPromedio.Height = 0.14F;
            this.txtPrecioPromedio.Left = 6.543F;
            this.txtPrecioPromedio.Name = "txtPrecioPromedio";
            this.txtPrecioPromedio.OutputFormat = resources.GetString("txtPrecioPromedio.OutputFormat");
            this.txtPrecioPromedio.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPrecioPromedio.Text = null;
            this.txtPrecioPromedio.Top = 1.862645E-09F;
            this.txtPrecioPromedio.Width = 0.717F;
            // 
            // txtPorcentajeProducto
            // 
            this.txtPorcentajeProducto.Height = 0.14F;
            this.txtPorcentajeProducto.Left = 7.28F;
            this.txtPorcentajeProducto.Name = "txtPorcentajeProducto";
            this.txtPorcentajeProducto.OutputFormat = resources.GetString("txtPorcentajeProducto.OutputFormat");
            this.txtPorcentajeProducto.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPorcentajeProducto.Text = null;
            this.txtPorcentajeProducto.Top = 0F;
            this.txtPorcentajeProducto.Width = 0.717F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.027F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decorat" +
                "ion: none";
            this.textBox24.Text = "r";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.07100007F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox23,
            this.txtReportCantidadVendida,
            this.txtReportImporte});
            this.groupHeader1.Height = 0.3106667F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.16F;
            this.textBox1.Left = 0.09799989F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 9pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox1.Text = "Cliente";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.6800001F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 4.789F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "";
            this.textBox3.Text = "Periodo Ant.";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.8469992F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.16F;
            this.textBox4.Left = 5.666F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "";
            this.textBox4.Text = "Periodo Act.";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.8469992F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.291F;
            this.textBox5.Left = 6.543F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "";
            this.textBox5.Text = "Variación en pesos";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.717F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.16F;
            this.textBox6.Left = 7.28F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox6.Text = "Variación %";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.717F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 8.027F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decorat" +
                "ion: none";
            this.textBox23.Text = "r";
            this.textBox23.Top = 0.02F;
            this.textBox23.Width = 0.0710001F;
            // 
            // txtReportCantidadVendida
            // 
            this.txtReportCantidadVendida.DataField = "CantidadVendida";
            this.txtReportCantidadVendida.Height = 0.14F;
            this.txtReportCantidadVendida.Left = 4.339F;
            this.txtReportCantidadVendida.Name = "txtReportCantidadVendida";
            this.txtReportCantidadVendida.OutputFormat = resources.GetString("txtReportCantidadVendida.OutputFormat");
            this.txtReportCantidadVendida.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtReportCantidadVendida.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtReportCantidadVendida.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtReportCantidadVendida.Text = null;
            this.txtReportCantidadVendida.Top = 1.041F;
            this.txtReportCantidadVendida.Width = 0.717F;
            // 
            // txtReportImporte
            // 
            this.txtReportImporte.DataField = "Importe";
            this.txtReportImporte.Height = 0.14F;
            this.txtReportImporte.Left = 5.076F;
            this.txtReportImporte.Name = "txtReportImporte";
            this.txtReportImporte.OutputFormat = resources.GetString("txtReportImporte.OutputFormat");
            this.txtReportImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtReportImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtReportImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtReportImporte.Text = null;
            this.txtReportImporte.Top = 1.041F;
            this.txtReportImporte.Width = 0.717F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11});
            this.groupFooter1.Height = 0.3370833F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 8.027F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decorat" +
                "ion: none";
            this.textBox2.Text = "r";
            this.textBox2.Top = 0.1F;
            this.textBox2.Width = 0.07100007F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Diferencia";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.543001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox8.SummaryGroup = "gMoneda";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0.1F;
            this.textBox8.Width = 0.717F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Subtotal";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 5.666001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox9.SummaryGroup = "gMoneda";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0.1F;
            this.textBox9.Width = 0.8469993F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SubtotalAnt";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.789001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox10.SummaryGroup = "gMoneda";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.1F;
            this.textBox10.Width = 0.8469993F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.16F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 9pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox11.Text = "Total General";
            this.textBox11.Top = 0.1F;
            this.textBox11.Width = 1.753F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTitulo1,
            this.txtTitulo2});
            this.reportHeader1.Height = 0.3333333F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // txtTitulo1
            // 
            this.txtTitulo1.Height = 0.16F;
            this.txtTitulo1.Left = 1.351F;
            this.txtTitulo1.Name = "txtTitulo1";
            this.txtTitulo1.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "";
            this.txtTitulo1.Text = "Periodo Ant.";
            this.txtTitulo1.Top = 0F;
            this.txtTitulo1.Width = 5.909F;
            // 
            // txtTitulo2
            // 
            this.txtTitulo2.Height = 0.16F;
            this.txtTitulo2.Left = 1.351F;
            this.txtTitulo2.Name = "txtTitulo2";
            this.txtTitulo2.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "";
            this.txtTitulo2.Text = "Periodo Ant.";
            this.txtTitulo2.Top = 0.172F;
            this.txtTitulo2.Width = 5.909001F;
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // gCliente
            // 
            this.gCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox19,
            this.txtEntidad_value,
            this.txtTotalAgrupadoCantidadVendida2,
            this.txtTotalAgrupadoImporte2,
            this.txtTotalAgrupadoPrecioPromedio2,
            this.txtTotalAgrupadoPorcentajeProducto2});
            this.gCliente.DataField = "ClienteClave";
            this.gCliente.Height = 0.171F;
            this.gCliente.Name = "gCliente";
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.027F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decorat" +
                "ion: none";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.07100007F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = "ClienteNombre";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.798F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 3.971F;
            // 
            // txtEntidad_value
            // 
            this.txtEntidad_value.DataField = "ClienteClave";
            this.txtEntidad_value.Height = 0.14F;
            this.txtEntidad_value.Left = 0.098F;
            this.txtEntidad_value.Name = "txtEntidad_value";
            this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtEntidad_value.Text = null;
            this.txtEntidad_value.Top = 0F;
            this.txtEntidad_value.Width = 0.6800001F;
            // 
            // txtTotalAgrupadoCantidadVendida2
            // 
            this.txtTotalAgrupadoCantidadVendida2.DataField = "SubtotalAnt";
            this.txtTotalAgrupadoCantidadVendida2.Height = 0.14F;
            this.txtTotalAgrupadoCantidadVendida2.Left = 4.789F;
            this.txtTotalAgrupadoCantidadVendida2.Name = "txtTotalAgrupadoCantidadVendida2";
            this.txtTotalAgrupadoCantidadVendida2.OutputFormat = resources.GetString("txtTotalAgrupadoCantidadVendida2.OutputFormat");
            this.txtTotalAgrupadoCantidadVendida2.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtTotalAgrupadoCantidadVendida2.SummaryGroup = "gCliente";
            this.txtTotalAgrupadoCantidadVendida2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoCantidadVendida2.Text = null;
            this.txtTotalAgrupadoCantidadVendida2.Top = 2.235175E-08F;
            this.txtTotalAgrupadoCantidadVendida2.Width = 0.8469993F;
            // 
            // txtTotalAgrupadoImporte2
            // 
            this.txtTotalAgrupadoImporte2.DataField = "Subtotal";
            this.txtTotalAgrupadoImporte2.Height = 0.14F;
            this.txtTotalAgrupadoImporte2.Left = 5.666F;
            this.txtTotalAgrupadoImporte2.Name = "txtTotalAgrupadoImporte2";
            this.txtTotalAgrupadoImporte2.OutputFormat = resources.GetString("txtTotalAgrupadoImporte2.OutputFormat");
            this.txtTotalAgrupadoImporte2.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtTotalAgrupadoImporte2.SummaryGroup = "gCliente";
            this.txtTotalAgrupadoImporte2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoImporte2.Text = null;
            this.txtTotalAgrupadoImporte2.Top = 2.235175E-08F;
            this.txtTotalAgrupadoImporte2.Width = 0.8469993F;
            // 
            // txtTotalAgrupadoPrecioPromedio2
            // 
            this.txtTotalAgrupadoPrecioPromedio2.DataField = "Diferencia";
            this.txtTotalAgrupadoPrecioPromedio2.Height = 0.14F;
            this.txtTotalAgrupadoPrecioPromedio2.Left = 6.543F;
            this.txtTotalAgrupadoPrecioPromedio2.Name = "txtTotalAgrupadoPrecioPromedio2";
            this.txtTotalAgrupadoPrecioPromedio2.OutputFormat = resources.GetString("txtTotalAgrupadoPrecioPromedio2.OutputFormat");
            this.txtTotalAgrupadoPrecioPromedio2.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtTotalAgrupadoPrecioPromedio2.SummaryGroup = "gCliente";
            this.txtTotalAgrupadoPrecioPromedio2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoPrecioPromedio2.Text = null;
            this.txtTotalAgrupadoPrecioPromedio2.Top = 1.862645E-09F;
            this.txtTotalAgrupadoPrecioPromedio2.Width = 0.717F;
            // 
            // txtTotalAgrupadoPorcentajeProducto2
            // 
            this.txtTotalAgrupadoPorcentajeProducto2.DataField = "PorcentageDif";
            this.txtTotalAgrupadoPorcentajeProducto2.Height = 0.14F;
            this.txtTotalAgrupadoPorcentajeProducto2.Left = 7.28F;
            this.txtTotalAgrupadoPorcentajeProducto2.Name = "txtTotalAgrupadoPorcentajeProducto2";
            this.txtTotalAgrupadoPorcentajeProducto2.OutputFormat = resources.GetString("txtTotalAgrupadoPorcentajeProducto2.OutputFormat");
            this.txtTotalAgrupadoPorcentajeProducto2.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtTotalAgrupadoPorcentajeProducto2.SummaryGroup = "gCliente";
            this.txtTotalAgrupadoPorcentajeProducto2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoPorcentajeProducto2.Text = null;
            this.txtTotalAgrupadoPorcentajeProducto2.Top = 1.303852E-08F;
            this.txtTotalAgrupadoPorcentajeProducto2.Width = 0.717F;
            // 
            // gfAgrupados2
            // 
            this.gfAgrupados2.Height = 0F;
            this.gfAgrupados2.Name = "gfAgrupados2";
            // 
            // gMoneda
            // 
            this.gMoneda.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox12,
            this.textBox13});
            this.gMoneda.DataField = "MonedaClave";
            this.gMoneda.Height = 0.1770833F;
            this.gMoneda.Name = "gMoneda";
            // 
            // textBox7
            // 
            this.textBox7.DataField = "MonedaClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.798F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.5330001F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.098F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 9pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox12.Text = "Moneda:";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.6800001F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = "MonedaNombre";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 1.351F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 3.971F;
            // 
            // gfMoneda
            // 
            this.gfMoneda.Height = 0F;
            this.gfMoneda.Name = "gfMoneda";
            // 
            // rptComparativoDeVentas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5375F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.gMoneda);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.gCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfAgrupados2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.gfMoneda);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioPromedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion

        /// <summary>
        /// InitializeComponent must run first, because the title text boxes are null until it
        /// creates them. The argument is split on '|', part 0 is ignored, and parts 1 and 2 become
        /// the two title lines. For example, "x|Enero 2020|Enero 2021" yields the titles "Enero
        /// 2020" and "Enero 2021". Fewer than three parts throws IndexOutOfRangeException.
        /// </summary>
        public rptComparativoDeVentas(string extraParametros) {
            InitializeComponent();
            string[] parametros = extraParametros.Split('|');
            txtTitulo1.Text = parametros[1];
            txtTitulo2.Text = parametros[2];
        }

        private void detail_Format(object sender, System.EventArgs e) {

        }
    }
}
