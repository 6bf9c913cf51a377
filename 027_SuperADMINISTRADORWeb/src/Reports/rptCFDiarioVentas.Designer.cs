namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCFDiarioVentas
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTipoComprobante;
        private DataDynamics.ActiveReports.GroupFooter gfTipoComprobante;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghFecha;
        private DataDynamics.ActiveReports.GroupFooter gfFecha;
        private DataDynamics.ActiveReports.GroupHeader ghEstadoSAT;
        private DataDynamics.ActiveReports.GroupFooter gfEstadoSAT;
        private DataDynamics.ActiveReports.GroupHeader ghClienteProveedor;
        private DataDynamics.ActiveReports.GroupFooter gfClienteProveedor;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtTituloClienteProveedor;
        private DataDynamics.ActiveReports.TextBox txtTitulosSubtotal;
        private DataDynamics.ActiveReports.TextBox txtTipoComprobanteNombreTitulo;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox txtEstadoSATTitulo;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtghComprobanteClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtComprobanteSubtotal;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteProveedor;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox txtRegistrosClienteProveedor;
        private DataDynamics.ActiveReports.TextBox txtClienteProveedorSubtotal;
        private DataDynamics.ActiveReports.Line lineagfClienteProveedor;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEstado;
        private DataDynamics.ActiveReports.TextBox txtEstadoSATSubtotal;
        private DataDynamics.ActiveReports.Line lineagfEstadoSAT;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtTipoComprobanteRegistros;
        private DataDynamics.ActiveReports.TextBox txtTipoComprobanteSubtotal;
        private DataDynamics.ActiveReports.Line lineagfTipoComprobante;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
        private DataDynamics.ActiveReports.TextBox txtTotalSubtotal;
        private DataDynamics.ActiveReports.Line lineareportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghComprobante;
        private DataDynamics.ActiveReports.GroupFooter gfComprobante;
        private DataDynamics.ActiveReports.TextBox txtTitulosArticulo;
        private DataDynamics.ActiveReports.TextBox txtTitulosDescripcion;
        private DataDynamics.ActiveReports.TextBox txtTitulosCantidad;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtTipoComprobanteNombre;
        private DataDynamics.ActiveReports.TextBox txtEstadoSAT;
        private DataDynamics.ActiveReports.TextBox txtghSubtotal;
        private DataDynamics.ActiveReports.TextBox txtghEstadoSATFecha;
        private DataDynamics.ActiveReports.TextBox txtTitulosValorUnitario;
        private DataDynamics.ActiveReports.TextBox txtTitulosImporte;
        private DataDynamics.ActiveReports.TextBox txtghClienteProveedorSubtotal;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox3;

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCFDiarioVentas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.txtghComprobanteClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobanteSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.ghTipoComprobante = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTipoComprobanteNombreTitulo = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoComprobanteNombre = new DataDynamics.ActiveReports.TextBox();
            this.gfTipoComprobante = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoComprobanteRegistros = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoComprobanteSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lineagfTipoComprobante = new DataDynamics.ActiveReports.Line();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lineareportFooter1 = new DataDynamics.ActiveReports.Line();
            this.ghFecha = new DataDynamics.ActiveReports.GroupHeader();
            this.txtFecha = new DataDynamics.ActiveReports.TextBox();
            this.gfFecha = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEstadoSAT = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEstadoSATTitulo = new DataDynamics.ActiveReports.TextBox();
            this.txtEstadoSAT = new DataDynamics.ActiveReports.TextBox();
            this.txtghSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.txtghEstadoSATFecha = new DataDynamics.ActiveReports.TextBox();
            this.gfEstadoSAT = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEstado = new DataDynamics.ActiveReports.TextBox();
            this.txtEstadoSATSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lineagfEstadoSAT = new DataDynamics.ActiveReports.Line();
            this.ghClienteProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtghClienteProveedorSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.gfClienteProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalClienteProveedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosClienteProveedor = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteProveedorSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lineagfClienteProveedor = new DataDynamics.ActiveReports.Line();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloClienteProveedor = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosValorUnitario = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulosImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghComprobante = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.gfComprobante = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghComprobanteClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobanteSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteNombreTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSATTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghEstadoSATFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSATSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghClienteProveedorSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosClienteProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteProveedorSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloClienteProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosValorUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox20});
            this.detail.Height = 0.1237499F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox14
            // 
            this.textBox14.DataField = "NoIdentificacion";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 1.257F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "Descripcion";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 1.307F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 2.582F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "CantidadUnidad";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 3.92F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.7290001F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "ValorUnitario";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 4.669F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.729F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Importe";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 5.418F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.729F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "SerieFolio";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.02F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.697F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "Fecha";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 1.307F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.53F;
            // 
            // txtghComprobanteClienteNombre
            // 
            this.txtghComprobanteClienteNombre.CanGrow = false;
            this.txtghComprobanteClienteNombre.DataField = "ClienteNombre";
            this.txtghComprobanteClienteNombre.Height = 0.14F;
            this.txtghComprobanteClienteNombre.Left = 2.697F;
            this.txtghComprobanteClienteNombre.Name = "txtghComprobanteClienteNombre";
            this.txtghComprobanteClienteNombre.OutputFormat = resources.GetString("txtghComprobanteClienteNombre.OutputFormat");
            this.txtghComprobanteClienteNombre.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtghComprobanteClienteNombre.Text = null;
            this.txtghComprobanteClienteNombre.Top = 0F;
            this.txtghComprobanteClienteNombre.Width = 1.752F;
            // 
            // txtComprobanteSubtotal
            // 
            this.txtComprobanteSubtotal.DataField = "Subtotal";
            this.txtComprobanteSubtotal.Height = 0.14F;
            this.txtComprobanteSubtotal.Left = 4.48F;
            this.txtComprobanteSubtotal.Name = "txtComprobanteSubtotal";
            this.txtComprobanteSubtotal.OutputFormat = resources.GetString("txtComprobanteSubtotal.OutputFormat");
            this.txtComprobanteSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtComprobanteSubtotal.Text = null;
            this.txtComprobanteSubtotal.Top = 0F;
            this.txtComprobanteSubtotal.Width = 0.7289999F;
            // 
            // ghTipoComprobante
            // 
            this.ghTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTipoComprobanteNombreTitulo,
            this.textBox15,
            this.txtTipoComprobanteNombre});
            this.ghTipoComprobante.DataField = "TipoComprobanteNombre";
            this.ghTipoComprobante.Height = 0.14F;
            this.ghTipoComprobante.Name = "ghTipoComprobante";
            this.ghTipoComprobante.Format += new System.EventHandler(this.ghTipoComprobante_Format);
            // 
            // txtTipoComprobanteNombreTitulo
            // 
            this.txtTipoComprobanteNombreTitulo.DataField = "= \"Tipo De Comprobante:  \" + TipoComprobanteNombre";
            this.txtTipoComprobanteNombreTitulo.Height = 0.14F;
            this.txtTipoComprobanteNombreTitulo.Left = 0.02F;
            this.txtTipoComprobanteNombreTitulo.Name = "txtTipoComprobanteNombreTitulo";
            this.txtTipoComprobanteNombreTitulo.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtTipoComprobanteNombreTitulo.Text = null;
            this.txtTipoComprobanteNombreTitulo.Top = 0F;
            this.txtTipoComprobanteNombreTitulo.Width = 8.335F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.375F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox15.Text = "r";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.08400014F;
            // 
            // txtTipoComprobanteNombre
            // 
            this.txtTipoComprobanteNombre.DataField = "TipoComprobanteNombre";
            this.txtTipoComprobanteNombre.Height = 0.14F;
            this.txtTipoComprobanteNombre.Left = 0.02F;
            this.txtTipoComprobanteNombre.Name = "txtTipoComprobanteNombre";
            this.txtTipoComprobanteNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtTipoComprobanteNombre.Text = null;
            this.txtTipoComprobanteNombre.Top = 0.411F;
            this.txtTipoComprobanteNombre.Visible = false;
            this.txtTipoComprobanteNombre.Width = 8.335F;
            // 
            // gfTipoComprobante
            // 
            this.gfTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox64,
            this.textBox65,
            this.txtTipoComprobanteRegistros,
            this.txtTipoComprobanteSubtotal,
            this.lineagfTipoComprobante});
            this.gfTipoComprobante.Height = 0.2F;
            this.gfTipoComprobante.Name = "gfTipoComprobante";
            this.gfTipoComprobante.Format += new System.EventHandler(this.gfTipoComprobante_Format);
            // 
            // textBox64
            // 
            this.textBox64.DataField = "= \"Total Comprobante:  \" + TipoComprobanteNombre";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 0.01999998F;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox64.Text = "Total Comprobante";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 1.589F;
            // 
            // textBox65
            // 
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 1.629F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox65.Text = "Registros:     ";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 1.224F;
            // 
            // txtTipoComprobanteRegistros
            // 
            this.txtTipoComprobanteRegistros.Height = 0.14F;
            this.txtTipoComprobanteRegistros.Left = 2.889001F;
            this.txtTipoComprobanteRegistros.Name = "txtTipoComprobanteRegistros";
            this.txtTipoComprobanteRegistros.OutputFormat = resources.GetString("txtTipoComprobanteRegistros.OutputFormat");
            this.txtTipoComprobanteRegistros.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTipoComprobanteRegistros.Text = null;
            this.txtTipoComprobanteRegistros.Top = 0F;
            this.txtTipoComprobanteRegistros.Width = 0.3960001F;
            // 
            // txtTipoComprobanteSubtotal
            // 
            this.txtTipoComprobanteSubtotal.Height = 0.14F;
            this.txtTipoComprobanteSubtotal.Left = 3.92F;
            this.txtTipoComprobanteSubtotal.Name = "txtTipoComprobanteSubtotal";
            this.txtTipoComprobanteSubtotal.OutputFormat = resources.GetString("txtTipoComprobanteSubtotal.OutputFormat");
            this.txtTipoComprobanteSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTipoComprobanteSubtotal.Text = null;
            this.txtTipoComprobanteSubtotal.Top = 1.862645E-09F;
            this.txtTipoComprobanteSubtotal.Width = 0.729F;
            // 
            // lineagfTipoComprobante
            // 
            this.lineagfTipoComprobante.Height = 0F;
            this.lineagfTipoComprobante.Left = 3.92F;
            this.lineagfTipoComprobante.LineWeight = 1F;
            this.lineagfTipoComprobante.Name = "lineagfTipoComprobante";
            this.lineagfTipoComprobante.Top = 0.01F;
            this.lineagfTipoComprobante.Width = 2.227001F;
            this.lineagfTipoComprobante.X1 = 3.92F;
            this.lineagfTipoComprobante.X2 = 6.147001F;
            this.lineagfTipoComprobante.Y1 = 0.01F;
            this.lineagfTipoComprobante.Y2 = 0.01F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox80,
            this.txtTotalRegistros,
            this.txtTotalSubtotal,
            this.lineareportFooter1});
            this.reportFooter1.Height = 0.2F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox80
            // 
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 0.01999998F;
            this.textBox80.Name = "textBox80";
            this.textBox80.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox80.Text = "Total Registros:     ";
            this.textBox80.Top = 0F;
            this.textBox80.Width = 2.833F;
            // 
            // txtTotalRegistros
            // 
            this.txtTotalRegistros.Height = 0.14F;
            this.txtTotalRegistros.Left = 2.889002F;
            this.txtTotalRegistros.Name = "txtTotalRegistros";
            this.txtTotalRegistros.OutputFormat = resources.GetString("txtTotalRegistros.OutputFormat");
            this.txtTotalRegistros.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTotalRegistros.Text = null;
            this.txtTotalRegistros.Top = 0F;
            this.txtTotalRegistros.Width = 0.3960001F;
            // 
            // txtTotalSubtotal
            // 
            this.txtTotalSubtotal.Height = 0.14F;
            this.txtTotalSubtotal.Left = 3.92F;
            this.txtTotalSubtotal.Name = "txtTotalSubtotal";
            this.txtTotalSubtotal.OutputFormat = resources.GetString("txtTotalSubtotal.OutputFormat");
            this.txtTotalSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTotalSubtotal.Text = null;
            this.txtTotalSubtotal.Top = 1.862645E-09F;
            this.txtTotalSubtotal.Width = 0.729F;
            // 
            // lineareportFooter1
            // 
            this.lineareportFooter1.Height = 0F;
            this.lineareportFooter1.Left = 3.919998F;
            this.lineareportFooter1.LineWeight = 1F;
            this.lineareportFooter1.Name = "lineareportFooter1";
            this.lineareportFooter1.Top = 0.01F;
            this.lineareportFooter1.Width = 2.227F;
            this.lineareportFooter1.X1 = 3.919998F;
            this.lineareportFooter1.X2 = 6.146998F;
            this.lineareportFooter1.Y1 = 0.01F;
            this.lineareportFooter1.Y2 = 0.01F;
            // 
            // ghFecha
            // 
            this.ghFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFecha});
            this.ghFecha.DataField = "Fecha";
            this.ghFecha.Height = 0F;
            this.ghFecha.Name = "ghFecha";
            // 
            // txtFecha
            // 
            this.txtFecha.DataField = "Fecha";
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 0.01999998F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtFecha.Text = null;
            this.txtFecha.Top = -3.72529E-09F;
            this.txtFecha.Visible = false;
            this.txtFecha.Width = 1.257F;
            // 
            // gfFecha
            // 
            this.gfFecha.Height = 0F;
            this.gfFecha.Name = "gfFecha";
            this.gfFecha.Format += new System.EventHandler(this.gfFecha_Format);
            // 
            // ghEstadoSAT
            // 
            this.ghEstadoSAT.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEstadoSATTitulo,
            this.txtEstadoSAT,
            this.txtghSubtotal,
            this.txtghEstadoSATFecha});
            this.ghEstadoSAT.DataField = "EstadoSAT";
            this.ghEstadoSAT.Height = 0.15F;
            this.ghEstadoSAT.Name = "ghEstadoSAT";
            this.ghEstadoSAT.Format += new System.EventHandler(this.ghEstadoSAT_Format);
            // 
            // txtEstadoSATTitulo
            // 
            this.txtEstadoSATTitulo.DataField = "EstadoSAT";
            this.txtEstadoSATTitulo.Height = 0.14F;
            this.txtEstadoSATTitulo.Left = 0.61F;
            this.txtEstadoSATTitulo.Name = "txtEstadoSATTitulo";
            this.txtEstadoSATTitulo.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtEstadoSATTitulo.Text = null;
            this.txtEstadoSATTitulo.Top = 0F;
            this.txtEstadoSATTitulo.Width = 3.279F;
            // 
            // txtEstadoSAT
            // 
            this.txtEstadoSAT.DataField = "EstadoSAT";
            this.txtEstadoSAT.Height = 0.14F;
            this.txtEstadoSAT.Left = 0.01999998F;
            this.txtEstadoSAT.Name = "txtEstadoSAT";
            this.txtEstadoSAT.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtEstadoSAT.Text = null;
            this.txtEstadoSAT.Top = 0.2025F;
            this.txtEstadoSAT.Visible = false;
            this.txtEstadoSAT.Width = 6.231001F;
            // 
            // txtghSubtotal
            // 
            this.txtghSubtotal.Height = 0.14F;
            this.txtghSubtotal.Left = 3.92F;
            this.txtghSubtotal.Name = "txtghSubtotal";
            this.txtghSubtotal.OutputFormat = resources.GetString("txtghSubtotal.OutputFormat");
            this.txtghSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtghSubtotal.Text = null;
            this.txtghSubtotal.Top = 0F;
            this.txtghSubtotal.Width = 0.729F;
            // 
            // txtghEstadoSATFecha
            // 
            this.txtghEstadoSATFecha.DataField = "Fecha";
            this.txtghEstadoSATFecha.Height = 0.14F;
            this.txtghEstadoSATFecha.Left = 0.05999997F;
            this.txtghEstadoSATFecha.Name = "txtghEstadoSATFecha";
            this.txtghEstadoSATFecha.OutputFormat = resources.GetString("txtghEstadoSATFecha.OutputFormat");
            this.txtghEstadoSATFecha.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtghEstadoSATFecha.Text = null;
            this.txtghEstadoSATFecha.Top = 0F;
            this.txtghEstadoSATFecha.Width = 0.53F;
            // 
            // gfEstadoSAT
            // 
            this.gfEstadoSAT.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox46,
            this.textBox47,
            this.txtRegistrosEstado,
            this.txtEstadoSATSubtotal,
            this.lineagfEstadoSAT});
            this.gfEstadoSAT.Height = 0.2F;
            this.gfEstadoSAT.Name = "gfEstadoSAT";
            this.gfEstadoSAT.Format += new System.EventHandler(this.gfEstadoSAT_Format);
            // 
            // textBox46
            // 
            this.textBox46.DataField = "= \"Total Estado SAT: \" + EstadoSAT";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 0.01999998F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox46.Text = "Total Estado";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 1.589F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 1.629F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox47.Text = "Registros:     ";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 1.224F;
            // 
            // txtRegistrosEstado
            // 
            this.txtRegistrosEstado.Height = 0.14F;
            this.txtRegistrosEstado.Left = 2.889F;
            this.txtRegistrosEstado.Name = "txtRegistrosEstado";
            this.txtRegistrosEstado.OutputFormat = resources.GetString("txtRegistrosEstado.OutputFormat");
            this.txtRegistrosEstado.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRegistrosEstado.Text = null;
            this.txtRegistrosEstado.Top = 0F;
            this.txtRegistrosEstado.Width = 0.3960001F;
            // 
            // txtEstadoSATSubtotal
            // 
            this.txtEstadoSATSubtotal.Height = 0.14F;
            this.txtEstadoSATSubtotal.Left = 3.92F;
            this.txtEstadoSATSubtotal.Name = "txtEstadoSATSubtotal";
            this.txtEstadoSATSubtotal.OutputFormat = resources.GetString("txtEstadoSATSubtotal.OutputFormat");
            this.txtEstadoSATSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEstadoSATSubtotal.Text = null;
            this.txtEstadoSATSubtotal.Top = 1.862645E-09F;
            this.txtEstadoSATSubtotal.Width = 0.729F;
            // 
            // lineagfEstadoSAT
            // 
            this.lineagfEstadoSAT.Height = 0F;
            this.lineagfEstadoSAT.Left = 3.92F;
            this.lineagfEstadoSAT.LineWeight = 1F;
            this.lineagfEstadoSAT.Name = "lineagfEstadoSAT";
            this.lineagfEstadoSAT.Top = 0.01F;
            this.lineagfEstadoSAT.Width = 2.227F;
            this.lineagfEstadoSAT.X1 = 3.92F;
            this.lineagfEstadoSAT.X2 = 6.147F;
            this.lineagfEstadoSAT.Y1 = 0.01F;
            this.lineagfEstadoSAT.Y2 = 0.01F;
            // 
            // ghClienteProveedor
            // 
            this.ghClienteProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClienteNombre,
            this.txtghClienteProveedorSubtotal});
            this.ghClienteProveedor.DataField = "ClienteRFC";
            this.ghClienteProveedor.Height = 0.14F;
            this.ghClienteProveedor.Name = "ghClienteProveedor";
            this.ghClienteProveedor.Format += new System.EventHandler(this.ghClienteProveedor_Format);
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "ClienteNombre";
            this.txtClienteNombre.Height = 0.14F;
            this.txtClienteNombre.Left = 0.02F;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtClienteNombre.Text = null;
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 3.868999F;
            // 
            // txtghClienteProveedorSubtotal
            // 
            this.txtghClienteProveedorSubtotal.Height = 0.14F;
            this.txtghClienteProveedorSubtotal.Left = 3.92F;
            this.txtghClienteProveedorSubtotal.Name = "txtghClienteProveedorSubtotal";
            this.txtghClienteProveedorSubtotal.OutputFormat = resources.GetString("txtghClienteProveedorSubtotal.OutputFormat");
            this.txtghClienteProveedorSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtghClienteProveedorSubtotal.Text = null;
            this.txtghClienteProveedorSubtotal.Top = 0F;
            this.txtghClienteProveedorSubtotal.Width = 0.729F;
            // 
            // gfClienteProveedor
            // 
            this.gfClienteProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalClienteProveedor,
            this.textBox38,
            this.txtRegistrosClienteProveedor,
            this.txtClienteProveedorSubtotal,
            this.lineagfClienteProveedor});
            this.gfClienteProveedor.Height = 0.2F;
            this.gfClienteProveedor.Name = "gfClienteProveedor";
            this.gfClienteProveedor.Format += new System.EventHandler(this.gfClienteProveedor_Format);
            // 
            // txtTotalClienteProveedor
            // 
            this.txtTotalClienteProveedor.Height = 0.14F;
            this.txtTotalClienteProveedor.Left = 0.02F;
            this.txtTotalClienteProveedor.Name = "txtTotalClienteProveedor";
            this.txtTotalClienteProveedor.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalClienteProveedor.Text = "Total Cliente";
            this.txtTotalClienteProveedor.Top = 0F;
            this.txtTotalClienteProveedor.Width = 1.589F;
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 1.629F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox38.Text = "Registros:     ";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 1.224F;
            // 
            // txtRegistrosClienteProveedor
            // 
            this.txtRegistrosClienteProveedor.Height = 0.14F;
            this.txtRegistrosClienteProveedor.Left = 2.889F;
            this.txtRegistrosClienteProveedor.Name = "txtRegistrosClienteProveedor";
            this.txtRegistrosClienteProveedor.OutputFormat = resources.GetString("txtRegistrosClienteProveedor.OutputFormat");
            this.txtRegistrosClienteProveedor.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtRegistrosClienteProveedor.Text = null;
            this.txtRegistrosClienteProveedor.Top = 0F;
            this.txtRegistrosClienteProveedor.Width = 0.3960001F;
            // 
            // txtClienteProveedorSubtotal
            // 
            this.txtClienteProveedorSubtotal.Height = 0.14F;
            this.txtClienteProveedorSubtotal.Left = 3.92F;
            this.txtClienteProveedorSubtotal.Name = "txtClienteProveedorSubtotal";
            this.txtClienteProveedorSubtotal.OutputFormat = resources.GetString("txtClienteProveedorSubtotal.OutputFormat");
            this.txtClienteProveedorSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtClienteProveedorSubtotal.Text = null;
            this.txtClienteProveedorSubtotal.Top = 1.862645E-09F;
            this.txtClienteProveedorSubtotal.Width = 0.729F;
            // 
            // lineagfClienteProveedor
            // 
            this.lineagfClienteProveedor.Height = 0F;
            this.lineagfClienteProveedor.Left = 3.92F;
            this.lineagfClienteProveedor.LineWeight = 1F;
            this.lineagfClienteProveedor.Name = "lineagfClienteProveedor";
            this.lineagfClienteProveedor.Top = 0.015F;
            this.lineagfClienteProveedor.Width = 2.227F;
            this.lineagfClienteProveedor.X1 = 3.92F;
            this.lineagfClienteProveedor.X2 = 6.147F;
            this.lineagfClienteProveedor.Y1 = 0.015F;
            this.lineagfClienteProveedor.Y2 = 0.015F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.txtTituloClienteProveedor,
            this.txtTitulosSubtotal,
            this.txtTitulosArticulo,
            this.txtTitulosDescripcion,
            this.txtTitulosCantidad,
            this.txtTitulosValorUnitario,
            this.txtTitulosImporte,
            this.textBox1,
            this.textBox6});
            this.ghTitulos.Height = 0.32F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.02000001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox4.Text = "SerieFolio";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.697F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 1.307F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox5.Text = "Fecha";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.53F;
            // 
            // txtTituloClienteProveedor
            // 
            this.txtTituloClienteProveedor.Height = 0.14F;
            this.txtTituloClienteProveedor.Left = 2.697F;
            this.txtTituloClienteProveedor.Name = "txtTituloClienteProveedor";
            this.txtTituloClienteProveedor.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtTituloClienteProveedor.Text = "Cliente";
            this.txtTituloClienteProveedor.Top = 0F;
            this.txtTituloClienteProveedor.Width = 1.752F;
            // 
            // txtTitulosSubtotal
            // 
            this.txtTitulosSubtotal.Height = 0.14F;
            this.txtTitulosSubtotal.Left = 4.48F;
            this.txtTitulosSubtotal.Name = "txtTitulosSubtotal";
            this.txtTitulosSubtotal.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.txtTitulosSubtotal.Text = "Subtotal";
            this.txtTitulosSubtotal.Top = 0F;
            this.txtTitulosSubtotal.Width = 0.7289999F;
            // 
            // txtTitulosArticulo
            // 
            this.txtTitulosArticulo.Height = 0.14F;
            this.txtTitulosArticulo.Left = 0.02F;
            this.txtTitulosArticulo.Name = "txtTitulosArticulo";
            this.txtTitulosArticulo.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtTitulosArticulo.Text = "Artículo";
            this.txtTitulosArticulo.Top = 0.18F;
            this.txtTitulosArticulo.Width = 1.257F;
            // 
            // txtTitulosDescripcion
            // 
            this.txtTitulosDescripcion.Height = 0.14F;
            this.txtTitulosDescripcion.Left = 1.307F;
            this.txtTitulosDescripcion.Name = "txtTitulosDescripcion";
            this.txtTitulosDescripcion.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtTitulosDescripcion.Text = "Descripción";
            this.txtTitulosDescripcion.Top = 0.18F;
            this.txtTitulosDescripcion.Width = 2.582F;
            // 
            // txtTitulosCantidad
            // 
            this.txtTitulosCantidad.Height = 0.14F;
            this.txtTitulosCantidad.Left = 3.92F;
            this.txtTitulosCantidad.Name = "txtTitulosCantidad";
            this.txtTitulosCantidad.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtTitulosCantidad.Text = "CantidadUM";
            this.txtTitulosCantidad.Top = 0.18F;
            this.txtTitulosCantidad.Width = 0.729F;
            // 
            // txtTitulosValorUnitario
            // 
            this.txtTitulosValorUnitario.Height = 0.14F;
            this.txtTitulosValorUnitario.Left = 4.669F;
            this.txtTitulosValorUnitario.Name = "txtTitulosValorUnitario";
            this.txtTitulosValorUnitario.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtTitulosValorUnitario.Text = "Valor Unitario";
            this.txtTitulosValorUnitario.Top = 0.18F;
            this.txtTitulosValorUnitario.Width = 0.729F;
            // 
            // txtTitulosImporte
            // 
            this.txtTitulosImporte.Height = 0.14F;
            this.txtTitulosImporte.Left = 5.418F;
            this.txtTitulosImporte.Name = "txtTitulosImporte";
            this.txtTitulosImporte.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.txtTitulosImporte.Text = "Importe";
            this.txtTitulosImporte.Top = 0.18F;
            this.txtTitulosImporte.Width = 0.729F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 1.867F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox1.Text = "RFC";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.8100001F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghComprobante
            // 
            this.ghComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox29,
            this.txtghComprobanteClienteNombre,
            this.txtComprobanteSubtotal,
            this.textBox2,
            this.textBox3});
            this.ghComprobante.DataField = "Id";
            this.ghComprobante.Height = 0.145F;
            this.ghComprobante.Name = "ghComprobante";
            this.ghComprobante.Format += new System.EventHandler(this.ghComprobante_Format);
            // 
            // textBox2
            // 
            this.textBox2.DataField = "ClienteRFC";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.867F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.81F;
            // 
            // gfComprobante
            // 
            this.gfComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.textBox25});
            this.gfComprobante.Height = 0.2F;
            this.gfComprobante.Name = "gfComprobante";
            this.gfComprobante.Format += new System.EventHandler(this.gfComprobante_Format);
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 1.629F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox21.Text = "Renglones:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.224F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "IdConcepto";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 2.889F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox25.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox25.SummaryGroup = "ghComprobante";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.3960001F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "FormaPago";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.717F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.53F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.717F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline";
            this.textBox6.Text = "FormaPag";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.53F;
            // 
            // rptCFDiarioVentas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 11F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghTipoComprobante);
            this.Sections.Add(this.ghFecha);
            this.Sections.Add(this.ghEstadoSAT);
            this.Sections.Add(this.ghClienteProveedor);
            this.Sections.Add(this.ghComprobante);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfComprobante);
            this.Sections.Add(this.gfClienteProveedor);
            this.Sections.Add(this.gfEstadoSAT);
            this.Sections.Add(this.gfFecha);
            this.Sections.Add(this.gfTipoComprobante);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghComprobanteClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobanteSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteNombreTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSATTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghEstadoSATFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoSATSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtghClienteProveedorSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosClienteProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteProveedorSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloClienteProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosValorUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulosImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
