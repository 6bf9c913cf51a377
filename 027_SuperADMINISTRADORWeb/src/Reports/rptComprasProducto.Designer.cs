namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptComprasProducto
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghAgrupados;
        private DataDynamics.ActiveReports.GroupFooter gfAgrupados;
        private DataDynamics.ActiveReports.TextBox txtEmpHeader;
        private DataDynamics.ActiveReports.TextBox txtSucHeader;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.TextBox txtPrecioPromedio;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeProducto;
        private DataDynamics.ActiveReports.TextBox txtAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtGranTotalCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtGranTotalImporte;
        private DataDynamics.ActiveReports.TextBox txtGranTotalPrecioPromedio;
        private DataDynamics.ActiveReports.TextBox txtGranTotalPorcentajeProducto;
        private DataDynamics.ActiveReports.TextBox txtGranTotalAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox txtAgrupado;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoClave;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoNombre;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupado;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPrecioPromedio;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPorcentajeProducto;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox txtHeaderAgrupadoCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtHeaderAgrupadoImporte;
        private DataDynamics.ActiveReports.TextBox txtReportCantidadVendida;
        private DataDynamics.ActiveReports.TextBox txtReportImporte;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoId;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtTotalExistencia;
        private DataDynamics.ActiveReports.TextBox txtTotalAExistencia;
        private DataDynamics.ActiveReports.GroupHeader ghAgrupados2;
        private DataDynamics.ActiveReports.TextBox txtAgrupado2;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.GroupFooter gfAgrupados2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupado2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoCantidadVendida2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoImporte2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPrecioPromedio2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoPorcentajeProducto2;
        private DataDynamics.ActiveReports.TextBox txtTotalAgrupadoAcumulado2;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox txtTotalA2Existencia;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoClave2;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoNombre2;
        private DataDynamics.ActiveReports.TextBox txtHeaderAgrupadoCantidadVendida2;
        private DataDynamics.ActiveReports.TextBox txtHeaderAgrupadoImporte2;
        private DataDynamics.ActiveReports.TextBox txtAgrupadoId2;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox16;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComprasProducto));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioPromedio = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeProducto = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpHeader = new DataDynamics.ActiveReports.TextBox();
            this.txtSucHeader = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.txtReportCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtReportImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalExistencia = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtGranTotalCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtGranTotalImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtGranTotalPrecioPromedio = new DataDynamics.ActiveReports.TextBox();
            this.txtGranTotalPorcentajeProducto = new DataDynamics.ActiveReports.TextBox();
            this.txtGranTotalAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.ghAgrupados = new DataDynamics.ActiveReports.GroupHeader();
            this.txtAgrupado = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoClave = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderAgrupadoCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderAgrupadoImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoId = new DataDynamics.ActiveReports.TextBox();
            this.gfAgrupados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupado = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoCantidadVendida = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPrecioPromedio = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPorcentajeProducto = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.txtTotalAExistencia = new DataDynamics.ActiveReports.TextBox();
            this.ghAgrupados2 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtAgrupado2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoClave2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoNombre2 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderAgrupadoCantidadVendida2 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderAgrupadoImporte2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAgrupadoId2 = new DataDynamics.ActiveReports.TextBox();
            this.gfAgrupados2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupado2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoCantidadVendida2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoImporte2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPrecioPromedio2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoPorcentajeProducto2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAgrupadoAcumulado2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.txtTotalA2Existencia = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioPromedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalPrecioPromedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalPorcentajeProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupado2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoClave2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoNombre2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoCantidadVendida2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoId2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupado2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoAcumulado2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalA2Existencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.txtCantidadVendida,
            this.txtImporte,
            this.txtPrecioPromedio,
            this.txtPorcentajeProducto,
            this.txtAcumulado,
            this.textBox24,
            this.textBox13,
            this.textBox15});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaClave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.02F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.textBox8.Text = null;
            this.textBox8.Top = 7.450581E-09F;
            this.textBox8.Width = 0.248F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.288F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.textBox9.Text = null;
            this.textBox9.Top = 7.450581E-09F;
            this.textBox9.Width = 0.248F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "ArticuloClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.5560001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox10.Text = null;
            this.textBox10.Top = 7.450581E-09F;
            this.textBox10.Width = 0.852F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ArticuloNombre";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 1.428F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox11.Text = null;
            this.textBox11.Top = 7.450581E-09F;
            this.textBox11.Width = 2.141F;
            // 
            // txtCantidadVendida
            // 
            this.txtCantidadVendida.DataField = "CantidadVendida";
            this.txtCantidadVendida.Height = 0.14F;
            this.txtCantidadVendida.Left = 4.339F;
            this.txtCantidadVendida.Name = "txtCantidadVendida";
            this.txtCantidadVendida.OutputFormat = resources.GetString("txtCantidadVendida.OutputFormat");
            this.txtCantidadVendida.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtCantidadVendida.Text = null;
            this.txtCantidadVendida.Top = 7.450581E-09F;
            this.txtCantidadVendida.Width = 0.6F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.14F;
            this.txtImporte.Left = 4.962F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 0.717F;
            // 
            // txtPrecioPromedio
            // 
            this.txtPrecioPromedio.Height = 0.14F;
            this.txtPrecioPromedio.Left = 6.436F;
            this.txtPrecioPromedio.Name = "txtPrecioPromedio";
            this.txtPrecioPromedio.OutputFormat = resources.GetString("txtPrecioPromedio.OutputFormat");
            this.txtPrecioPromedio.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPrecioPromedio.Text = null;
            this.txtPrecioPromedio.Top = 0F;
            this.txtPrecioPromedio.Width = 0.6F;
            // 
            // txtPorcentajeProducto
            // 
            this.txtPorcentajeProducto.Height = 0.14F;
            this.txtPorcentajeProducto.Left = 7.056F;
            this.txtPorcentajeProducto.Name = "txtPorcentajeProducto";
            this.txtPorcentajeProducto.OutputFormat = resources.GetString("txtPorcentajeProducto.OutputFormat");
            this.txtPorcentajeProducto.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPorcentajeProducto.Text = null;
            this.txtPorcentajeProducto.Top = 7.450581E-09F;
            this.txtPorcentajeProducto.Width = 0.5999999F;
            // 
            // txtAcumulado
            // 
            this.txtAcumulado.Height = 0.14F;
            this.txtAcumulado.Left = 7.676001F;
            this.txtAcumulado.Name = "txtAcumulado";
            this.txtAcumulado.OutputFormat = resources.GetString("txtAcumulado.OutputFormat");
            this.txtAcumulado.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtAcumulado.Text = null;
            this.txtAcumulado.Top = 0F;
            this.txtAcumulado.Width = 0.5999994F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.296F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox24.Text = "r";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.07100007F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Existencia";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 3.602F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.717F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "Total";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.699F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.717F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpHeader,
            this.txtSucHeader,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox23,
            this.txtReportCantidadVendida,
            this.txtReportImporte,
            this.textBox12,
            this.textBox14});
            this.groupHeader1.Height = 0.1705834F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // txtEmpHeader
            // 
            this.txtEmpHeader.Height = 0.14F;
            this.txtEmpHeader.Left = 0.02F;
            this.txtEmpHeader.Name = "txtEmpHeader";
            this.txtEmpHeader.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtEmpHeader.Text = "Emp";
            this.txtEmpHeader.Top = 0.02F;
            this.txtEmpHeader.Width = 0.248F;
            // 
            // txtSucHeader
            // 
            this.txtSucHeader.Height = 0.14F;
            this.txtSucHeader.Left = 0.288F;
            this.txtSucHeader.Name = "txtSucHeader";
            this.txtSucHeader.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtSucHeader.Text = "Suc";
            this.txtSucHeader.Top = 0.02F;
            this.txtSucHeader.Width = 0.248F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.5560001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox1.Text = "Código";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 0.852F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.428F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox2.Text = "Descripción";
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 2.141F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.339F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox3.Text = "Cant. Com.";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 0.6030002F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.962F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.717F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.436F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox5.Text = "Costo. Prom";
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 0.5999999F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.056F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox6.Text = "% Producto";
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.6F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 7.676001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox7.Text = "% Acum";
            this.textBox7.Top = 0.02F;
            this.textBox7.Width = 0.6F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 8.296F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 3.602F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox12.Text = "Existencia";
            this.textBox12.Top = 0.02F;
            this.textBox12.Width = 0.717F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.699F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox14.Text = "C/Impuestos";
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 0.717F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.txtTotalExistencia,
            this.textBox17,
            this.txtGranTotalCantidadVendida,
            this.txtGranTotalImporte,
            this.txtGranTotalPrecioPromedio,
            this.txtGranTotalPorcentajeProducto,
            this.txtGranTotalAcumulado,
            this.textBox25,
            this.line1});
            this.reportFooter1.Height = 0.4166667F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Total";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 5.699F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox20.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox20.Text = null;
            this.textBox20.Top = 0.05F;
            this.textBox20.Width = 0.717F;
            // 
            // txtTotalExistencia
            // 
            this.txtTotalExistencia.DataField = "Existencia";
            this.txtTotalExistencia.Height = 0.14F;
            this.txtTotalExistencia.Left = 3.602F;
            this.txtTotalExistencia.Name = "txtTotalExistencia";
            this.txtTotalExistencia.OutputFormat = resources.GetString("txtTotalExistencia.OutputFormat");
            this.txtTotalExistencia.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalExistencia.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTotalExistencia.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalExistencia.Text = null;
            this.txtTotalExistencia.Top = 0.05F;
            this.txtTotalExistencia.Width = 0.717F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 0.01999998F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox17.Text = "Total";
            this.textBox17.Top = 0.05F;
            this.textBox17.Width = 3.549F;
            // 
            // txtGranTotalCantidadVendida
            // 
            this.txtGranTotalCantidadVendida.DataField = "CantidadVendida";
            this.txtGranTotalCantidadVendida.Height = 0.14F;
            this.txtGranTotalCantidadVendida.Left = 4.339001F;
            this.txtGranTotalCantidadVendida.Name = "txtGranTotalCantidadVendida";
            this.txtGranTotalCantidadVendida.OutputFormat = resources.GetString("txtGranTotalCantidadVendida.OutputFormat");
            this.txtGranTotalCantidadVendida.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtGranTotalCantidadVendida.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtGranTotalCantidadVendida.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtGranTotalCantidadVendida.Text = null;
            this.txtGranTotalCantidadVendida.Top = 0.05000001F;
            this.txtGranTotalCantidadVendida.Width = 0.6029992F;
            // 
            // txtGranTotalImporte
            // 
            this.txtGranTotalImporte.DataField = "Importe";
            this.txtGranTotalImporte.Height = 0.14F;
            this.txtGranTotalImporte.Left = 4.962F;
            this.txtGranTotalImporte.Name = "txtGranTotalImporte";
            this.txtGranTotalImporte.OutputFormat = resources.GetString("txtGranTotalImporte.OutputFormat");
            this.txtGranTotalImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtGranTotalImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtGranTotalImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtGranTotalImporte.Text = null;
            this.txtGranTotalImporte.Top = 0.05F;
            this.txtGranTotalImporte.Width = 0.717F;
            // 
            // txtGranTotalPrecioPromedio
            // 
            this.txtGranTotalPrecioPromedio.Height = 0.14F;
            this.txtGranTotalPrecioPromedio.Left = 6.436F;
            this.txtGranTotalPrecioPromedio.Name = "txtGranTotalPrecioPromedio";
            this.txtGranTotalPrecioPromedio.OutputFormat = resources.GetString("txtGranTotalPrecioPromedio.OutputFormat");
            this.txtGranTotalPrecioPromedio.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtGranTotalPrecioPromedio.Text = null;
            this.txtGranTotalPrecioPromedio.Top = 0.05F;
            this.txtGranTotalPrecioPromedio.Visible = false;
            this.txtGranTotalPrecioPromedio.Width = 0.5999999F;
            // 
            // txtGranTotalPorcentajeProducto
            // 
            this.txtGranTotalPorcentajeProducto.Height = 0.14F;
            this.txtGranTotalPorcentajeProducto.Left = 7.056F;
            this.txtGranTotalPorcentajeProducto.Name = "txtGranTotalPorcentajeProducto";
            this.txtGranTotalPorcentajeProducto.OutputFormat = resources.GetString("txtGranTotalPorcentajeProducto.OutputFormat");
            this.txtGranTotalPorcentajeProducto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtGranTotalPorcentajeProducto.Text = null;
            this.txtGranTotalPorcentajeProducto.Top = 0.05F;
            this.txtGranTotalPorcentajeProducto.Width = 0.5999999F;
            // 
            // txtGranTotalAcumulado
            // 
            this.txtGranTotalAcumulado.Height = 0.14F;
            this.txtGranTotalAcumulado.Left = 7.676001F;
            this.txtGranTotalAcumulado.Name = "txtGranTotalAcumulado";
            this.txtGranTotalAcumulado.OutputFormat = resources.GetString("txtGranTotalAcumulado.OutputFormat");
            this.txtGranTotalAcumulado.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtGranTotalAcumulado.Text = null;
            this.txtGranTotalAcumulado.Top = 0.04999999F;
            this.txtGranTotalAcumulado.Width = 0.5999994F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 8.296F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox25.Text = "r";
            this.textBox25.Top = 0.05F;
            this.textBox25.Width = 0.07100007F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 3.602F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.05F;
            this.line1.Width = 4.674F;
            this.line1.X1 = 3.602F;
            this.line1.X2 = 8.276F;
            this.line1.Y1 = 0.05F;
            this.line1.Y2 = 0.05F;
            // 
            // ghAgrupados
            // 
            this.ghAgrupados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtAgrupado,
            this.textBox27,
            this.txtAgrupadoClave,
            this.txtAgrupadoNombre,
            this.txtHeaderAgrupadoCantidadVendida,
            this.txtHeaderAgrupadoImporte,
            this.txtAgrupadoId});
            this.ghAgrupados.Height = 0.16F;
            this.ghAgrupados.Name = "ghAgrupados";
            this.ghAgrupados.Format += new System.EventHandler(this.ghAgrupados_Format);
            // 
            // txtAgrupado
            // 
            this.txtAgrupado.Height = 0.14F;
            this.txtAgrupado.Left = 0.02F;
            this.txtAgrupado.Name = "txtAgrupado";
            this.txtAgrupado.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupado.Text = null;
            this.txtAgrupado.Top = 0.02F;
            this.txtAgrupado.Width = 8.256F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 8.296F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox27.Text = "r";
            this.textBox27.Top = 0.02F;
            this.textBox27.Width = 0.07100007F;
            // 
            // txtAgrupadoClave
            // 
            this.txtAgrupadoClave.Height = 0.14F;
            this.txtAgrupadoClave.Left = 0.536F;
            this.txtAgrupadoClave.Name = "txtAgrupadoClave";
            this.txtAgrupadoClave.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoClave.Text = null;
            this.txtAgrupadoClave.Top = 0.577F;
            this.txtAgrupadoClave.Width = 0.872F;
            // 
            // txtAgrupadoNombre
            // 
            this.txtAgrupadoNombre.Height = 0.14F;
            this.txtAgrupadoNombre.Left = 1.428F;
            this.txtAgrupadoNombre.Name = "txtAgrupadoNombre";
            this.txtAgrupadoNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoNombre.Text = null;
            this.txtAgrupadoNombre.Top = 0.577F;
            this.txtAgrupadoNombre.Width = 2.891F;
            // 
            // txtHeaderAgrupadoCantidadVendida
            // 
            this.txtHeaderAgrupadoCantidadVendida.DataField = "CantidadVendida";
            this.txtHeaderAgrupadoCantidadVendida.Height = 0.14F;
            this.txtHeaderAgrupadoCantidadVendida.Left = 4.339F;
            this.txtHeaderAgrupadoCantidadVendida.Name = "txtHeaderAgrupadoCantidadVendida";
            this.txtHeaderAgrupadoCantidadVendida.OutputFormat = resources.GetString("txtHeaderAgrupadoCantidadVendida.OutputFormat");
            this.txtHeaderAgrupadoCantidadVendida.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderAgrupadoCantidadVendida.SummaryGroup = "ghAgrupados";
            this.txtHeaderAgrupadoCantidadVendida.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtHeaderAgrupadoCantidadVendida.Text = null;
            this.txtHeaderAgrupadoCantidadVendida.Top = 0.577F;
            this.txtHeaderAgrupadoCantidadVendida.Width = 0.717F;
            // 
            // txtHeaderAgrupadoImporte
            // 
            this.txtHeaderAgrupadoImporte.DataField = "Importe";
            this.txtHeaderAgrupadoImporte.Height = 0.14F;
            this.txtHeaderAgrupadoImporte.Left = 5.075999F;
            this.txtHeaderAgrupadoImporte.Name = "txtHeaderAgrupadoImporte";
            this.txtHeaderAgrupadoImporte.OutputFormat = resources.GetString("txtHeaderAgrupadoImporte.OutputFormat");
            this.txtHeaderAgrupadoImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderAgrupadoImporte.SummaryGroup = "ghAgrupados";
            this.txtHeaderAgrupadoImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtHeaderAgrupadoImporte.Text = null;
            this.txtHeaderAgrupadoImporte.Top = 0.577F;
            this.txtHeaderAgrupadoImporte.Width = 0.717F;
            // 
            // txtAgrupadoId
            // 
            this.txtAgrupadoId.Height = 0.14F;
            this.txtAgrupadoId.Left = 0.02F;
            this.txtAgrupadoId.Name = "txtAgrupadoId";
            this.txtAgrupadoId.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoId.Text = null;
            this.txtAgrupadoId.Top = 0.577F;
            this.txtAgrupadoId.Width = 0.516F;
            // 
            // gfAgrupados
            // 
            this.gfAgrupados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.txtTotalAgrupado,
            this.txtTotalAgrupadoCantidadVendida,
            this.txtTotalAgrupadoImporte,
            this.txtTotalAgrupadoPrecioPromedio,
            this.txtTotalAgrupadoPorcentajeProducto,
            this.txtTotalAgrupadoAcumulado,
            this.textBox30,
            this.line2,
            this.txtTotalAExistencia});
            this.gfAgrupados.Height = 0.16F;
            this.gfAgrupados.Name = "gfAgrupados";
            this.gfAgrupados.Format += new System.EventHandler(this.gfAgrupados_Format);
            // 
            // textBox19
            // 
            this.textBox19.DataField = "Total";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 5.699F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox19.SummaryGroup = "ghAgrupados";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0.02F;
            this.textBox19.Width = 0.717F;
            // 
            // txtTotalAgrupado
            // 
            this.txtTotalAgrupado.Height = 0.14F;
            this.txtTotalAgrupado.Left = 0.02F;
            this.txtTotalAgrupado.Name = "txtTotalAgrupado";
            this.txtTotalAgrupado.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalAgrupado.Text = "Total";
            this.txtTotalAgrupado.Top = 0.02F;
            this.txtTotalAgrupado.Width = 3.549F;
            // 
            // txtTotalAgrupadoCantidadVendida
            // 
            this.txtTotalAgrupadoCantidadVendida.DataField = "CantidadVendida";
            this.txtTotalAgrupadoCantidadVendida.Height = 0.14F;
            this.txtTotalAgrupadoCantidadVendida.Left = 4.339002F;
            this.txtTotalAgrupadoCantidadVendida.Name = "txtTotalAgrupadoCantidadVendida";
            this.txtTotalAgrupadoCantidadVendida.OutputFormat = resources.GetString("txtTotalAgrupadoCantidadVendida.OutputFormat");
            this.txtTotalAgrupadoCantidadVendida.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoCantidadVendida.SummaryGroup = "ghAgrupados";
            this.txtTotalAgrupadoCantidadVendida.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoCantidadVendida.Text = null;
            this.txtTotalAgrupadoCantidadVendida.Top = 0.02000002F;
            this.txtTotalAgrupadoCantidadVendida.Width = 0.6029983F;
            // 
            // txtTotalAgrupadoImporte
            // 
            this.txtTotalAgrupadoImporte.DataField = "Importe";
            this.txtTotalAgrupadoImporte.Height = 0.14F;
            this.txtTotalAgrupadoImporte.Left = 4.962F;
            this.txtTotalAgrupadoImporte.Name = "txtTotalAgrupadoImporte";
            this.txtTotalAgrupadoImporte.OutputFormat = resources.GetString("txtTotalAgrupadoImporte.OutputFormat");
            this.txtTotalAgrupadoImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoImporte.SummaryGroup = "ghAgrupados";
            this.txtTotalAgrupadoImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoImporte.Text = null;
            this.txtTotalAgrupadoImporte.Top = 0.02F;
            this.txtTotalAgrupadoImporte.Width = 0.717F;
            // 
            // txtTotalAgrupadoPrecioPromedio
            // 
            this.txtTotalAgrupadoPrecioPromedio.Height = 0.14F;
            this.txtTotalAgrupadoPrecioPromedio.Left = 6.436F;
            this.txtTotalAgrupadoPrecioPromedio.Name = "txtTotalAgrupadoPrecioPromedio";
            this.txtTotalAgrupadoPrecioPromedio.OutputFormat = resources.GetString("txtTotalAgrupadoPrecioPromedio.OutputFormat");
            this.txtTotalAgrupadoPrecioPromedio.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoPrecioPromedio.SummaryGroup = "ghAgrupados";
            this.txtTotalAgrupadoPrecioPromedio.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoPrecioPromedio.Text = null;
            this.txtTotalAgrupadoPrecioPromedio.Top = 0.02F;
            this.txtTotalAgrupadoPrecioPromedio.Visible = false;
            this.txtTotalAgrupadoPrecioPromedio.Width = 0.5999999F;
            // 
            // txtTotalAgrupadoPorcentajeProducto
            // 
            this.txtTotalAgrupadoPorcentajeProducto.Height = 0.14F;
            this.txtTotalAgrupadoPorcentajeProducto.Left = 7.056F;
            this.txtTotalAgrupadoPorcentajeProducto.Name = "txtTotalAgrupadoPorcentajeProducto";
            this.txtTotalAgrupadoPorcentajeProducto.OutputFormat = resources.GetString("txtTotalAgrupadoPorcentajeProducto.OutputFormat");
            this.txtTotalAgrupadoPorcentajeProducto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoPorcentajeProducto.Text = null;
            this.txtTotalAgrupadoPorcentajeProducto.Top = 0.02F;
            this.txtTotalAgrupadoPorcentajeProducto.Width = 0.5999999F;
            // 
            // txtTotalAgrupadoAcumulado
            // 
            this.txtTotalAgrupadoAcumulado.Height = 0.14F;
            this.txtTotalAgrupadoAcumulado.Left = 7.676001F;
            this.txtTotalAgrupadoAcumulado.Name = "txtTotalAgrupadoAcumulado";
            this.txtTotalAgrupadoAcumulado.OutputFormat = resources.GetString("txtTotalAgrupadoAcumulado.OutputFormat");
            this.txtTotalAgrupadoAcumulado.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoAcumulado.Text = null;
            this.txtTotalAgrupadoAcumulado.Top = 0.01999998F;
            this.txtTotalAgrupadoAcumulado.Width = 0.5999994F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 8.296F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox30.Text = "r";
            this.textBox30.Top = 0.02F;
            this.textBox30.Width = 0.07100007F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.339F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 3.937F;
            this.line2.X1 = 4.339F;
            this.line2.X2 = 8.276F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // txtTotalAExistencia
            // 
            this.txtTotalAExistencia.DataField = "Existencia";
            this.txtTotalAExistencia.Height = 0.14F;
            this.txtTotalAExistencia.Left = 3.602F;
            this.txtTotalAExistencia.Name = "txtTotalAExistencia";
            this.txtTotalAExistencia.OutputFormat = resources.GetString("txtTotalAExistencia.OutputFormat");
            this.txtTotalAExistencia.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAExistencia.SummaryGroup = "ghAgrupados";
            this.txtTotalAExistencia.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAExistencia.Text = null;
            this.txtTotalAExistencia.Top = 0.02F;
            this.txtTotalAExistencia.Width = 0.717F;
            // 
            // ghAgrupados2
            // 
            this.ghAgrupados2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtAgrupado2,
            this.textBox18,
            this.txtAgrupadoClave2,
            this.txtAgrupadoNombre2,
            this.txtHeaderAgrupadoCantidadVendida2,
            this.txtHeaderAgrupadoImporte2,
            this.txtAgrupadoId2});
            this.ghAgrupados2.Height = 0.15F;
            this.ghAgrupados2.Name = "ghAgrupados2";
            this.ghAgrupados2.Format += new System.EventHandler(this.ghAgrupados2_Format);
            // 
            // txtAgrupado2
            // 
            this.txtAgrupado2.Height = 0.14F;
            this.txtAgrupado2.Left = 0.227F;
            this.txtAgrupado2.Name = "txtAgrupado2";
            this.txtAgrupado2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupado2.Text = null;
            this.txtAgrupado2.Top = 0.02F;
            this.txtAgrupado2.Width = 8.049F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.296F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0.01F;
            this.textBox18.Width = 0.07100007F;
            // 
            // txtAgrupadoClave2
            // 
            this.txtAgrupadoClave2.Height = 0.14F;
            this.txtAgrupadoClave2.Left = 0.536F;
            this.txtAgrupadoClave2.Name = "txtAgrupadoClave2";
            this.txtAgrupadoClave2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoClave2.Text = null;
            this.txtAgrupadoClave2.Top = 0.531F;
            this.txtAgrupadoClave2.Width = 0.872F;
            // 
            // txtAgrupadoNombre2
            // 
            this.txtAgrupadoNombre2.Height = 0.14F;
            this.txtAgrupadoNombre2.Left = 1.428F;
            this.txtAgrupadoNombre2.Name = "txtAgrupadoNombre2";
            this.txtAgrupadoNombre2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoNombre2.Text = null;
            this.txtAgrupadoNombre2.Top = 0.531F;
            this.txtAgrupadoNombre2.Width = 2.891F;
            // 
            // txtHeaderAgrupadoCantidadVendida2
            // 
            this.txtHeaderAgrupadoCantidadVendida2.DataField = "CantidadVendida";
            this.txtHeaderAgrupadoCantidadVendida2.Height = 0.14F;
            this.txtHeaderAgrupadoCantidadVendida2.Left = 4.339F;
            this.txtHeaderAgrupadoCantidadVendida2.Name = "txtHeaderAgrupadoCantidadVendida2";
            this.txtHeaderAgrupadoCantidadVendida2.OutputFormat = resources.GetString("txtHeaderAgrupadoCantidadVendida2.OutputFormat");
            this.txtHeaderAgrupadoCantidadVendida2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderAgrupadoCantidadVendida2.SummaryGroup = "ghAgrupados";
            this.txtHeaderAgrupadoCantidadVendida2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtHeaderAgrupadoCantidadVendida2.Text = null;
            this.txtHeaderAgrupadoCantidadVendida2.Top = 0.531F;
            this.txtHeaderAgrupadoCantidadVendida2.Width = 0.717F;
            // 
            // txtHeaderAgrupadoImporte2
            // 
            this.txtHeaderAgrupadoImporte2.DataField = "Importe";
            this.txtHeaderAgrupadoImporte2.Height = 0.14F;
            this.txtHeaderAgrupadoImporte2.Left = 5.075999F;
            this.txtHeaderAgrupadoImporte2.Name = "txtHeaderAgrupadoImporte2";
            this.txtHeaderAgrupadoImporte2.OutputFormat = resources.GetString("txtHeaderAgrupadoImporte2.OutputFormat");
            this.txtHeaderAgrupadoImporte2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderAgrupadoImporte2.SummaryGroup = "ghAgrupados";
            this.txtHeaderAgrupadoImporte2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtHeaderAgrupadoImporte2.Text = null;
            this.txtHeaderAgrupadoImporte2.Top = 0.531F;
            this.txtHeaderAgrupadoImporte2.Width = 0.717F;
            // 
            // txtAgrupadoId2
            // 
            this.txtAgrupadoId2.Height = 0.14F;
            this.txtAgrupadoId2.Left = 0.01999998F;
            this.txtAgrupadoId2.Name = "txtAgrupadoId2";
            this.txtAgrupadoId2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtAgrupadoId2.Text = null;
            this.txtAgrupadoId2.Top = 0.531F;
            this.txtAgrupadoId2.Width = 0.516F;
            // 
            // gfAgrupados2
            // 
            this.gfAgrupados2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtTotalAgrupado2,
            this.txtTotalAgrupadoCantidadVendida2,
            this.txtTotalAgrupadoImporte2,
            this.txtTotalAgrupadoPrecioPromedio2,
            this.txtTotalAgrupadoPorcentajeProducto2,
            this.txtTotalAgrupadoAcumulado2,
            this.textBox29,
            this.line3,
            this.txtTotalA2Existencia});
            this.gfAgrupados2.Height = 0.16F;
            this.gfAgrupados2.Name = "gfAgrupados2";
            this.gfAgrupados2.Format += new System.EventHandler(this.gfAgrupados2_Format);
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Total";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 5.699F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox16.SummaryGroup = "ghAgrupados2";
            this.textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox16.Text = null;
            this.textBox16.Top = 0.02F;
            this.textBox16.Width = 0.717F;
            // 
            // txtTotalAgrupado2
            // 
            this.txtTotalAgrupado2.Height = 0.14F;
            this.txtTotalAgrupado2.Left = 0.02F;
            this.txtTotalAgrupado2.Name = "txtTotalAgrupado2";
            this.txtTotalAgrupado2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalAgrupado2.Text = "Total";
            this.txtTotalAgrupado2.Top = 0.02F;
            this.txtTotalAgrupado2.Width = 3.549F;
            // 
            // txtTotalAgrupadoCantidadVendida2
            // 
            this.txtTotalAgrupadoCantidadVendida2.DataField = "CantidadVendida";
            this.txtTotalAgrupadoCantidadVendida2.Height = 0.14F;
            this.txtTotalAgrupadoCantidadVendida2.Left = 4.339002F;
            this.txtTotalAgrupadoCantidadVendida2.Name = "txtTotalAgrupadoCantidadVendida2";
            this.txtTotalAgrupadoCantidadVendida2.OutputFormat = resources.GetString("txtTotalAgrupadoCantidadVendida2.OutputFormat");
            this.txtTotalAgrupadoCantidadVendida2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoCantidadVendida2.SummaryGroup = "ghAgrupados2";
            this.txtTotalAgrupadoCantidadVendida2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoCantidadVendida2.Text = null;
            this.txtTotalAgrupadoCantidadVendida2.Top = 0.02000002F;
            this.txtTotalAgrupadoCantidadVendida2.Width = 0.6029983F;
            // 
            // txtTotalAgrupadoImporte2
            // 
            this.txtTotalAgrupadoImporte2.DataField = "Importe";
            this.txtTotalAgrupadoImporte2.Height = 0.14F;
            this.txtTotalAgrupadoImporte2.Left = 4.962F;
            this.txtTotalAgrupadoImporte2.Name = "txtTotalAgrupadoImporte2";
            this.txtTotalAgrupadoImporte2.OutputFormat = resources.GetString("txtTotalAgrupadoImporte2.OutputFormat");
            this.txtTotalAgrupadoImporte2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoImporte2.SummaryGroup = "ghAgrupados2";
            this.txtTotalAgrupadoImporte2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoImporte2.Text = null;
            this.txtTotalAgrupadoImporte2.Top = 0.02F;
            this.txtTotalAgrupadoImporte2.Width = 0.717F;
            // 
            // txtTotalAgrupadoPrecioPromedio2
            // 
            this.txtTotalAgrupadoPrecioPromedio2.Height = 0.14F;
            this.txtTotalAgrupadoPrecioPromedio2.Left = 6.436F;
            this.txtTotalAgrupadoPrecioPromedio2.Name = "txtTotalAgrupadoPrecioPromedio2";
            this.txtTotalAgrupadoPrecioPromedio2.OutputFormat = resources.GetString("txtTotalAgrupadoPrecioPromedio2.OutputFormat");
            this.txtTotalAgrupadoPrecioPromedio2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoPrecioPromedio2.SummaryGroup = "ghAgrupados2";
            this.txtTotalAgrupadoPrecioPromedio2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalAgrupadoPrecioPromedio2.Text = null;
            this.txtTotalAgrupadoPrecioPromedio2.Top = 0.02F;
            this.txtTotalAgrupadoPrecioPromedio2.Visible = false;
            this.txtTotalAgrupadoPrecioPromedio2.Width = 0.5999999F;
            // 
            // txtTotalAgrupadoPorcentajeProducto2
            // 
            this.txtTotalAgrupadoPorcentajeProducto2.Height = 0.14F;
            this.txtTotalAgrupadoPorcentajeProducto2.Left = 7.056F;
            this.txtTotalAgrupadoPorcentajeProducto2.Name = "txtTotalAgrupadoPorcentajeProducto2";
            this.txtTotalAgrupadoPorcentajeProducto2.OutputFormat = resources.GetString("txtTotalAgrupadoPorcentajeProducto2.OutputFormat");
            this.txtTotalAgrupadoPorcentajeProducto2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoPorcentajeProducto2.Text = null;
            this.txtTotalAgrupadoPorcentajeProducto2.Top = 0.02F;
            this.txtTotalAgrupadoPorcentajeProducto2.Width = 0.5999999F;
            // 
            // txtTotalAgrupadoAcumulado2
            // 
            this.txtTotalAgrupadoAcumulado2.Height = 0.14F;
            this.txtTotalAgrupadoAcumulado2.Left = 7.676001F;
            this.txtTotalAgrupadoAcumulado2.Name = "txtTotalAgrupadoAcumulado2";
            this.txtTotalAgrupadoAcumulado2.OutputFormat = resources.GetString("txtTotalAgrupadoAcumulado2.OutputFormat");
            this.txtTotalAgrupadoAcumulado2.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalAgrupadoAcumulado2.Text = null;
            this.txtTotalAgrupadoAcumulado2.Top = 0.01999998F;
            this.txtTotalAgrupadoAcumulado2.Width = 0.5999994F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 8.296F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox29.Text = "r";
            this.textBox29.Top = 0.02F;
            this.textBox29.Width = 0.07100007F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.339F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.02F;
            this.line3.Width = 3.937F;
            this.line3.X1 = 4.339F;
            this.line3.X2 = 8.276F;
            this.line3.Y1 = 0.02F;
            this.line3.Y2 = 0.02F;
            // 
            // txtTotalA2Existencia
            // 
            this.txtTotalA2Existencia.DataField = "Existencia";
            this.txtTotalA2Existencia.Height = 0.14F;
            this.txtTotalA2Existencia.Left = 3.602F;
            this.txtTotalA2Existencia.Name = "txtTotalA2Existencia";
            this.txtTotalA2Existencia.OutputFormat = resources.GetString("txtTotalA2Existencia.OutputFormat");
            this.txtTotalA2Existencia.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalA2Existencia.SummaryGroup = "ghAgrupados2";
            this.txtTotalA2Existencia.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalA2Existencia.Text = null;
            this.txtTotalA2Existencia.Top = 0.02F;
            this.txtTotalA2Existencia.Width = 0.717F;
            // 
            // rptComprasProducto
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.36925F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghAgrupados);
            this.Sections.Add(this.ghAgrupados2);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfAgrupados2);
            this.Sections.Add(this.gfAgrupados);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioPromedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalPrecioPromedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalPorcentajeProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupado2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoClave2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoNombre2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoCantidadVendida2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderAgrupadoImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadoId2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupado2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoCantidadVendida2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPrecioPromedio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoPorcentajeProducto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAgrupadoAcumulado2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalA2Existencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
