namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptUnidaddeMedida.
    /// </summary>
    public class rptUnidaddeMedida : DataDynamics.ActiveReports.ActiveReport {
        public rptUnidaddeMedida() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox txtClaseCuentaVenta;
        private DataDynamics.ActiveReports.TextBox txtInventario;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.Label lblClave;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox lblClase;
        private DataDynamics.ActiveReports.TextBox lblInventario;

		[System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptUnidaddeMedida));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtClaseCuentaVenta = new DataDynamics.ActiveReports.TextBox();
			this.lblClase = new DataDynamics.ActiveReports.TextBox();
			this.lblInventario = new DataDynamics.ActiveReports.TextBox();
			this.txtInventario = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.lblClave = new DataDynamics.ActiveReports.Label();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.line7 = new DataDynamics.ActiveReports.Line();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaseCuentaVenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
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
            this.txtClave,
            this.txtNombre,
            this.txtClaseCuentaVenta,
            this.lblClase,
            this.lblInventario,
            this.txtInventario,
            this.textBox1,
            this.textBox40,
            this.textBox49});
			this.detail.Height = 0.3231666F;
			this.detail.Name = "detail";
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.13F;
			this.txtClave.Left = 0F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtClave.Text = null;
			this.txtClave.Top = 0.004F;
			this.txtClave.Width = 0.374F;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.13F;
			this.txtNombre.Left = 0.3740001F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 6.984919E-09F;
			this.txtNombre.Width = 2.613999F;
			// 
			// txtClaseCuentaVenta
			// 
			this.txtClaseCuentaVenta.DataField = "Abreviacion";
			this.txtClaseCuentaVenta.Height = 0.13F;
			this.txtClaseCuentaVenta.Left = 3.783F;
			this.txtClaseCuentaVenta.Name = "txtClaseCuentaVenta";
			this.txtClaseCuentaVenta.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtClaseCuentaVenta.Text = null;
			this.txtClaseCuentaVenta.Top = 0F;
			this.txtClaseCuentaVenta.Width = 1.247F;
			// 
			// lblClase
			// 
			this.lblClase.Height = 0.13F;
			this.lblClase.Left = 3.038F;
			this.lblClase.Name = "lblClase";
			this.lblClase.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.lblClase.Text = "Abreviación:";
			this.lblClase.Top = 0F;
			this.lblClase.Width = 0.73F;
			// 
			// lblInventario
			// 
			this.lblInventario.Height = 0.13F;
			this.lblInventario.Left = 5.082F;
			this.lblInventario.Name = "lblInventario";
			this.lblInventario.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.lblInventario.Text = "Decimales:";
			this.lblInventario.Top = 0F;
			this.lblInventario.Width = 0.612F;
			// 
			// txtInventario
			// 
			this.txtInventario.DataField = "Decimales";
			this.txtInventario.Height = 0.13F;
			this.txtInventario.Left = 5.711F;
			this.txtInventario.Name = "txtInventario";
			this.txtInventario.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtInventario.Text = null;
			this.txtInventario.Top = 1.490116E-08F;
			this.txtInventario.Width = 1.136F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.07F;
			this.textBox1.Left = 0.002F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.249F;
			this.textBox1.Width = 8.028F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "InformacionGenerica.InfoFormatoReporte";
			this.textBox40.Height = 0.13F;
			this.textBox40.Left = 1.042F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0.117F;
			this.textBox40.Width = 6.988F;
			// 
			// textBox49
			// 
			this.textBox49.Height = 0.13F;
			this.textBox49.Left = 0F;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox49.Text = "Alta/Cambio/Baja:";
			this.textBox49.Top = 0.115F;
			this.textBox49.Width = 1.022F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblClave});
			this.groupHeader1.Height = 0.14F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// lblClave
			// 
			this.lblClave.Height = 0.13F;
			this.lblClave.HyperLink = null;
			this.lblClave.Left = 0F;
			this.lblClave.Name = "lblClave";
			this.lblClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: unde" +
    "rline; ddo-char-set: 1";
			this.lblClave.Text = "Unidad de Medida:";
			this.lblClave.Top = 0F;
			this.lblClave.Width = 1.229F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line7,
            this.textBox46,
            this.label2});
			this.groupFooter1.Height = 0.1875F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// line7
			// 
			this.line7.Height = 0F;
			this.line7.Left = 0F;
			this.line7.LineWeight = 2F;
			this.line7.Name = "line7";
			this.line7.Top = 0F;
			this.line7.Width = 8.466001F;
			this.line7.X1 = 0F;
			this.line7.X2 = 8.466001F;
			this.line7.Y1 = 0F;
			this.line7.Y2 = 0F;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "Id";
			this.textBox46.Height = 0.13F;
			this.textBox46.Left = 1.482F;
			this.textBox46.Name = "textBox46";
			this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			this.textBox46.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold";
			this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox46.Text = "003";
			this.textBox46.Top = 0.02F;
			this.textBox46.Width = 0.3750001F;
			// 
			// label2
			// 
			this.label2.Height = 0.13F;
			this.label2.HyperLink = null;
			this.label2.Left = 1.192093E-07F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold";
			this.label2.Text = "No. Cuentas de Compras:\r\n";
			this.label2.Top = 0.02F;
			this.label2.Width = 1.426F;
			// 
			// rptUnidaddeMedida
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.06F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                    "size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                    "lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaseCuentaVenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
