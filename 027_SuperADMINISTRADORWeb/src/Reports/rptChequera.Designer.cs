namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptChequera : DataDynamics.ActiveReports.ActiveReport
	{

		#region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox TextBox6;
        private DataDynamics.ActiveReports.TextBox TextBox11;
        private DataDynamics.ActiveReports.TextBox TextBox1;
        private DataDynamics.ActiveReports.TextBox txtTipoDocNormalNombre;
        private DataDynamics.ActiveReports.TextBox TextBox5;
        private DataDynamics.ActiveReports.TextBox txtTotal;
        private DataDynamics.ActiveReports.TextBox txtUltimoFolioAsignado;
        private DataDynamics.ActiveReports.TextBox lblUltimoFolioAsignado;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox txtFormatoImpresionUtilizar;
        private DataDynamics.ActiveReports.TextBox lblFormatoImpesionUtilizar;
        private DataDynamics.ActiveReports.TextBox txtEmpresaClave;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtTipoDocNormalClave;
        private DataDynamics.ActiveReports.TextBox TextBox3;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox lblNombre;
        private DataDynamics.ActiveReports.TextBox lblHistoricosFolios;
        private DataDynamics.ActiveReports.TextBox lblFolioDesde;
        private DataDynamics.ActiveReports.TextBox txtFolioDesde1;
        private DataDynamics.ActiveReports.TextBox lblFolioHasta;
        private DataDynamics.ActiveReports.TextBox txtFolioHasta1;
        private DataDynamics.ActiveReports.TextBox txtFolioDesde2;
        private DataDynamics.ActiveReports.TextBox txtFolioHasta2;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptChequera));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtTipoDocNormalNombre = new DataDynamics.ActiveReports.TextBox();
            this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
            this.lblUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtFormatoImpresionUtilizar = new DataDynamics.ActiveReports.TextBox();
            this.lblFormatoImpesionUtilizar = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoDocNormalClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.lblNombre = new DataDynamics.ActiveReports.TextBox();
            this.lblHistoricosFolios = new DataDynamics.ActiveReports.TextBox();
            this.lblFolioDesde = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioDesde1 = new DataDynamics.ActiveReports.TextBox();
            this.lblFolioHasta = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioHasta1 = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioDesde2 = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioHasta2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox11 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox1 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.TextBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHistoricosFolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolioDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolioHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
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
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTipoDocNormalNombre,
            this.TextBox6,
            this.txtUltimoFolioAsignado,
            this.lblUltimoFolioAsignado,
            this.textBox8,
            this.txtFormatoImpresionUtilizar,
            this.lblFormatoImpesionUtilizar,
            this.txtEmpresaClave,
            this.txtEmpresaNombre,
            this.txtSucursal,
            this.txtTipoDocNormalClave,
            this.txtNombre,
            this.lblNombre,
            this.lblHistoricosFolios,
            this.lblFolioDesde,
            this.txtFolioDesde1,
            this.lblFolioHasta,
            this.txtFolioHasta1,
            this.txtFolioDesde2,
            this.txtFolioHasta2,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox4,
            this.textBox2,
            this.textBox7,
            this.textBox9,
            this.textBox10});
            this.detail.Height = 1.83725F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtTipoDocNormalNombre
            // 
            this.txtTipoDocNormalNombre.CanGrow = false;
            this.txtTipoDocNormalNombre.DataField = "TipoComprobante.Nombre";
            this.txtTipoDocNormalNombre.Height = 0.14F;
            this.txtTipoDocNormalNombre.Left = 0.26F;
            this.txtTipoDocNormalNombre.MultiLine = false;
            this.txtTipoDocNormalNombre.Name = "txtTipoDocNormalNombre";
            this.txtTipoDocNormalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtTipoDocNormalNombre.Text = null;
            this.txtTipoDocNormalNombre.Top = 0.14F;
            this.txtTipoDocNormalNombre.Width = 3.94F;
            // 
            // TextBox6
            // 
            this.TextBox6.Height = 0.14F;
            this.TextBox6.HyperLink = null;
            this.TextBox6.Left = 0.004000032F;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.TextBox6.Text = "Serie de Folios:\r\n";
            this.TextBox6.Top = 0.258F;
            this.TextBox6.Width = 0.824F;
            // 
            // txtUltimoFolioAsignado
            // 
            this.txtUltimoFolioAsignado.CanShrink = true;
            this.txtUltimoFolioAsignado.DataField = "UltimoFolio";
            this.txtUltimoFolioAsignado.Height = 0.14F;
            this.txtUltimoFolioAsignado.Left = 1.34F;
            this.txtUltimoFolioAsignado.MultiLine = false;
            this.txtUltimoFolioAsignado.Name = "txtUltimoFolioAsignado";
            this.txtUltimoFolioAsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtUltimoFolioAsignado.Text = null;
            this.txtUltimoFolioAsignado.Top = 1.256F;
            this.txtUltimoFolioAsignado.Width = 4.166F;
            // 
            // lblUltimoFolioAsignado
            // 
            this.lblUltimoFolioAsignado.CanShrink = true;
            this.lblUltimoFolioAsignado.Height = 0.14F;
            this.lblUltimoFolioAsignado.HyperLink = null;
            this.lblUltimoFolioAsignado.Left = 0F;
            this.lblUltimoFolioAsignado.Name = "lblUltimoFolioAsignado";
            this.lblUltimoFolioAsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.lblUltimoFolioAsignado.Text = "Último Folio Asignado:\r\n";
            this.lblUltimoFolioAsignado.Top = 1.256F;
            this.lblUltimoFolioAsignado.Width = 1.32F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "Serie";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.8660001F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.258F;
            this.textBox8.Width = 3.334F;
            // 
            // txtFormatoImpresionUtilizar
            // 
            this.txtFormatoImpresionUtilizar.CanShrink = true;
            this.txtFormatoImpresionUtilizar.DataField = "FormatoImpresion";
            this.txtFormatoImpresionUtilizar.Height = 0.14F;
            this.txtFormatoImpresionUtilizar.Left = 1.691F;
            this.txtFormatoImpresionUtilizar.MultiLine = false;
            this.txtFormatoImpresionUtilizar.Name = "txtFormatoImpresionUtilizar";
            this.txtFormatoImpresionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFormatoImpresionUtilizar.Text = null;
            this.txtFormatoImpresionUtilizar.Top = 1.416F;
            this.txtFormatoImpresionUtilizar.Width = 6.308F;
            // 
            // lblFormatoImpesionUtilizar
            // 
            this.lblFormatoImpesionUtilizar.CanShrink = true;
            this.lblFormatoImpesionUtilizar.Height = 0.14F;
            this.lblFormatoImpesionUtilizar.HyperLink = null;
            this.lblFormatoImpesionUtilizar.Left = 1.668929E-06F;
            this.lblFormatoImpesionUtilizar.Name = "lblFormatoImpesionUtilizar";
            this.lblFormatoImpesionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.lblFormatoImpesionUtilizar.Text = "Formato de Impresión a utilizar:\r\n";
            this.lblFormatoImpesionUtilizar.Top = 1.416F;
            this.lblFormatoImpesionUtilizar.Width = 1.671F;
            // 
            // txtEmpresaClave
            // 
            this.txtEmpresaClave.CanGrow = false;
            this.txtEmpresaClave.DataField = "Empresa.Clave";
            this.txtEmpresaClave.Height = 0.14F;
            this.txtEmpresaClave.Left = 0F;
            this.txtEmpresaClave.Name = "txtEmpresaClave";
            this.txtEmpresaClave.OutputFormat = resources.GetString("txtEmpresaClave.OutputFormat");
            this.txtEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtEmpresaClave.Text = "001";
            this.txtEmpresaClave.Top = 0F;
            this.txtEmpresaClave.Width = 0.234F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.CanGrow = false;
            this.txtEmpresaNombre.DataField = "Empresa.Nombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.26F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresaNombre.Text = "Servicios Administrativos Ejemplo s.a. de c.v";
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 3.94F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanGrow = false;
            this.txtSucursal.DataField = "Sucursal.Nombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 4.304F;
            this.txtSucursal.MultiLine = false;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = "Matriz\r\n";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 3.691F;
            // 
            // txtTipoDocNormalClave
            // 
            this.txtTipoDocNormalClave.CanGrow = false;
            this.txtTipoDocNormalClave.DataField = "TipoComprobante.Clave";
            this.txtTipoDocNormalClave.Height = 0.14F;
            this.txtTipoDocNormalClave.Left = 2.980232E-08F;
            this.txtTipoDocNormalClave.Name = "txtTipoDocNormalClave";
            this.txtTipoDocNormalClave.OutputFormat = resources.GetString("txtTipoDocNormalClave.OutputFormat");
            this.txtTipoDocNormalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtTipoDocNormalClave.Text = "001";
            this.txtTipoDocNormalClave.Top = 0.14F;
            this.txtTipoDocNormalClave.Width = 0.234F;
            // 
            // txtNombre
            // 
            this.txtNombre.CanGrow = false;
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.588F;
            this.txtNombre.MultiLine = false;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0.408F;
            this.txtNombre.Width = 6.01F;
            // 
            // lblNombre
            // 
            this.lblNombre.Height = 0.14F;
            this.lblNombre.HyperLink = null;
            this.lblNombre.Left = 2.980232E-08F;
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblNombre.Text = "Nombre:";
            this.lblNombre.Top = 0.4079999F;
            this.lblNombre.Width = 0.56F;
            // 
            // lblHistoricosFolios
            // 
            this.lblHistoricosFolios.Height = 0.14F;
            this.lblHistoricosFolios.HyperLink = null;
            this.lblHistoricosFolios.Left = 0F;
            this.lblHistoricosFolios.Name = "lblHistoricosFolios";
            this.lblHistoricosFolios.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblHistoricosFolios.Text = "Históricos de Folios";
            this.lblHistoricosFolios.Top = 0.608F;
            this.lblHistoricosFolios.Visible = false;
            this.lblHistoricosFolios.Width = 1.44F;
            // 
            // lblFolioDesde
            // 
            this.lblFolioDesde.Height = 0.14F;
            this.lblFolioDesde.HyperLink = null;
            this.lblFolioDesde.Left = 0F;
            this.lblFolioDesde.Name = "lblFolioDesde";
            this.lblFolioDesde.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblFolioDesde.Text = "Folio Desde";
            this.lblFolioDesde.Top = 0.7730001F;
            this.lblFolioDesde.Width = 1.2F;
            // 
            // txtFolioDesde1
            // 
            this.txtFolioDesde1.CanGrow = false;
            this.txtFolioDesde1.Height = 0.14F;
            this.txtFolioDesde1.Left = 0F;
            this.txtFolioDesde1.MultiLine = false;
            this.txtFolioDesde1.Name = "txtFolioDesde1";
            this.txtFolioDesde1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFolioDesde1.Text = null;
            this.txtFolioDesde1.Top = 0.931F;
            this.txtFolioDesde1.Width = 1.2F;
            // 
            // lblFolioHasta
            // 
            this.lblFolioHasta.Height = 0.14F;
            this.lblFolioHasta.HyperLink = null;
            this.lblFolioHasta.Left = 1.56F;
            this.lblFolioHasta.Name = "lblFolioHasta";
            this.lblFolioHasta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblFolioHasta.Text = "Folio Hasta";
            this.lblFolioHasta.Top = 0.7730001F;
            this.lblFolioHasta.Width = 1.2F;
            // 
            // txtFolioHasta1
            // 
            this.txtFolioHasta1.CanGrow = false;
            this.txtFolioHasta1.Height = 0.14F;
            this.txtFolioHasta1.Left = 1.56F;
            this.txtFolioHasta1.MultiLine = false;
            this.txtFolioHasta1.Name = "txtFolioHasta1";
            this.txtFolioHasta1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFolioHasta1.Text = null;
            this.txtFolioHasta1.Top = 0.9309999F;
            this.txtFolioHasta1.Width = 1.2F;
            // 
            // txtFolioDesde2
            // 
            this.txtFolioDesde2.CanShrink = true;
            this.txtFolioDesde2.Height = 0.14F;
            this.txtFolioDesde2.Left = 0F;
            this.txtFolioDesde2.MultiLine = false;
            this.txtFolioDesde2.Name = "txtFolioDesde2";
            this.txtFolioDesde2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFolioDesde2.Text = null;
            this.txtFolioDesde2.Top = 1.093F;
            this.txtFolioDesde2.Visible = false;
            this.txtFolioDesde2.Width = 1.2F;
            // 
            // txtFolioHasta2
            // 
            this.txtFolioHasta2.CanShrink = true;
            this.txtFolioHasta2.Height = 0.14F;
            this.txtFolioHasta2.Left = 1.56F;
            this.txtFolioHasta2.MultiLine = false;
            this.txtFolioHasta2.Name = "txtFolioHasta2";
            this.txtFolioHasta2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFolioHasta2.Text = null;
            this.txtFolioHasta2.Top = 1.093F;
            this.txtFolioHasta2.Visible = false;
            this.txtFolioHasta2.Width = 1.2F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "InformacionGenerica.InfoFormatoReporte";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 1.691F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 1.566F;
            this.textBox39.Width = 6.308F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 3.576279E-07F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = "Alta/Cambio/Baja:";
            this.textBox40.Top = 1.566F;
            this.textBox40.Width = 1.671F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.06F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 1.726F;
            this.textBox41.Width = 7.995F;
            // 
            // TextBox11
            // 
            this.TextBox11.Height = 0.14F;
            this.TextBox11.HyperLink = null;
            this.TextBox11.Left = 4.304F;
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.TextBox11.Text = "Sucursal";
            this.TextBox11.Top = 0F;
            this.TextBox11.Width = 0.633F;
            // 
            // TextBox1
            // 
            this.TextBox1.Height = 0.14F;
            this.TextBox1.HyperLink = null;
            this.TextBox1.Left = 0.004F;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.TextBox1.Text = "Empresa";
            this.TextBox1.Top = 0F;
            this.TextBox1.Width = 0.584F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox1,
            this.TextBox11,
            this.TextBox3});
            this.groupHeader1.Height = 0.3016666F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // TextBox3
            // 
            this.TextBox3.Height = 0.14F;
            this.TextBox3.HyperLink = null;
            this.TextBox3.Left = 0.004F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.TextBox3.Text = "Tipo de Pago";
            this.TextBox3.Top = 0.142F;
            this.TextBox3.Width = 2.174F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox5,
            this.txtTotal,
            this.line7});
            this.groupFooter1.Height = 0.1979167F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // TextBox5
            // 
            this.TextBox5.Height = 0.14F;
            this.TextBox5.Left = 0.004F;
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.TextBox5.Text = "No. Chequeras:";
            this.TextBox5.Top = 0.031F;
            this.TextBox5.Width = 1.186F;
            // 
            // txtTotal
            // 
            this.txtTotal.CountNullValues = true;
            this.txtTotal.DataField = "Id";
            this.txtTotal.Height = 0.14F;
            this.txtTotal.Left = 1.21F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtTotal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal.Text = "txtTotal";
            this.txtTotal.Top = 0.031F;
            this.txtTotal.Width = 0.854F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 2F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 10.802F;
            this.line7.X1 = 0F;
            this.line7.X2 = 10.802F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "Abreviacion";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 7.287F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.408F;
            this.textBox2.Width = 0.7080002F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 6.608F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox4.Text = "Abreviación:";
            this.textBox4.Top = 0.408F;
            this.textBox4.Width = 0.6790006F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.1400001F;
            this.textBox7.Left = 3.091F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox7.Text = "Activo:";
            this.textBox7.Top = 0.7730001F;
            this.textBox7.Width = 0.3690002F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "=Activo==true?\"Si\":\"No\"";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 3.091F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.9310001F;
            this.textBox9.Width = 0.3690002F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.DataField = "=Activo2==true?\"Si\":\"No\"";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 3.091F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 1.093F;
            this.textBox10.Width = 0.3690002F;
            // 
            // rptChequera
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.139F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weig" +
            "ht: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
            "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSeriesFolio_FetchData);
            this.ReportStart += new System.EventHandler(this.rptSeriesFolioCompra_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHistoricosFolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolioDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolioHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
        #endregion

        private int i = 0;
        private float recorer = 0.000f;
        private float recorerCSD1 = 0.000f;
        private float recorerCSD2 = 0.000f;
        public rptChequera()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void rptSeriesFolio_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int cantidad = ((System.Collections.Generic.IList<object>)this.DataSource).Count;
            if (i < cantidad)
            {
                SuperADMINISTRADOR.Core.ChequeraTesoreria cta = (SuperADMINISTRADOR.Core.ChequeraTesoreria)((System.Collections.Generic.IList<object>)this.DataSource)[i];
                if (cta.Sucursal != null)
                {
                    this.txtSucursal.Text = string.Format("{0:0#}", cta.Sucursal.Clave) + " " + cta.Sucursal.Nombre; 
                }
                else
                {
                    this.txtSucursal.Text = "Todas las Sucursales";
                }

               
                this.lblHistoricosFolios.Visible = true;
                this.lblFolioDesde.Visible = true;
                this.lblFolioHasta.Visible = true;
                this.txtFolioDesde1.Text = cta.FolioDesde.ToString();
                this.txtFolioHasta1.Text = cta.FolioHasta.ToString();
                this.txtFolioDesde1.Visible = true;
                this.txtFolioHasta1.Visible = true;

                this.txtFolioDesde2.Text = cta.FolioDesde2.ToString();
                this.txtFolioHasta2.Text = cta.FolioHasta2.ToString();
                this.txtFolioDesde2.Visible = true;
                this.txtFolioHasta2.Visible = true;
            }


            i++;
        }


        private void detail_Format(object sender, System.EventArgs e)
        {
            this.lblFormatoImpesionUtilizar.Location = new System.Drawing.PointF(this.lblFormatoImpesionUtilizar.Location.X, this.lblFormatoImpesionUtilizar.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.txtFormatoImpresionUtilizar.Location = new System.Drawing.PointF(this.txtFormatoImpresionUtilizar.Location.X, this.txtFormatoImpresionUtilizar.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.lblUltimoFolioAsignado.Location = new System.Drawing.PointF(this.lblUltimoFolioAsignado.Location.X, this.lblUltimoFolioAsignado.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.txtUltimoFolioAsignado.Location = new System.Drawing.PointF(this.txtUltimoFolioAsignado.Location.X, this.txtUltimoFolioAsignado.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.textBox40.Location = new System.Drawing.PointF(this.textBox40.Location.X, this.textBox40.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.textBox39.Location = new System.Drawing.PointF(this.textBox39.Location.X, this.textBox39.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.textBox41.Location = new System.Drawing.PointF(this.textBox41.Location.X, this.textBox41.Location.Y - recorer - recorerCSD1 - recorerCSD2);
            this.detail.Height = this.detail.Height - recorer - recorerCSD1 - recorerCSD2;
        }

        private void rptSeriesFolioCompra_ReportStart(object sender, System.EventArgs e)
        {

        }
    }
}
