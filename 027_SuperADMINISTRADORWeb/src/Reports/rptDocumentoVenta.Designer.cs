namespace SuperADMINISTRADOR.Web.Reports {
    partial class rptDocumentoVenta {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox txtEfectoCFD;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        public DataDynamics.ActiveReports.RichTextBox rtbPagare;
        private DataDynamics.ActiveReports.RichTextBox rtbObservaciones;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txtPagare;
        private DataDynamics.ActiveReports.TextBox txtObservaciones;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptDocumentoVenta));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.txtEfectoCFD = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.rtbPagare = new DataDynamics.ActiveReports.RichTextBox();
            this.rtbObservaciones = new DataDynamics.ActiveReports.RichTextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txtPagare = new DataDynamics.ActiveReports.TextBox();
            this.txtObservaciones = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectoCFD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.label2,
            this.textBox22,
            this.textBox23,
            this.textBox26,
            this.textBox27,
            this.textBox41,
            this.textBox6,
            this.textBox3,
            this.textBox5,
            this.textBox7,
            this.textBox37,
            this.textBox39,
            this.textBox42,
            this.textBox44,
            this.txtEfectoCFD,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox8,
            this.textBox9,
            this.rtbPagare,
            this.rtbObservaciones,
            this.textBox25,
            this.txtPagare,
            this.txtObservaciones,
            this.textBox2,
            this.textBox4,
            this.textBox10,
            this.textBox11,
            this.textBox18,
            this.textBox19,
            this.textBox16,
            this.textBox17,
            this.textBox21,
            this.textBox24,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox38,
            this.textBox40,
            this.textBox43,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49});
            this.detail.Height = 5.772749F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.161F;
            this.textBox12.Left = 0.01F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Cuenta por Cobrar:";
            this.textBox12.Top = 0.859F;
            this.textBox12.Width = 1.288F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "CuentaxCobrar.Nombre";
            this.textBox13.Height = 0.161F;
            this.textBox13.Left = 1.629F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.859F;
            this.textBox13.Width = 2.889F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.161F;
            this.textBox14.Left = 9.313226E-10F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta de Inventario:";
            this.textBox14.Top = 0.563F;
            this.textBox14.Width = 1.302F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "CuentaInventario.Nombre";
            this.textBox15.Height = 0.161F;
            this.textBox15.Left = 1.629F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.563F;
            this.textBox15.Width = 2.888999F;
            // 
            // label2
            // 
            this.label2.Height = 0.161F;
            this.label2.HyperLink = null;
            this.label2.Left = 9.313226E-10F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.label2.Text = "Movimientos automáticos";
            this.label2.Top = 0.413F;
            this.label2.Width = 7.899F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.161F;
            this.textBox22.Left = 4.591F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox22.Text = "Concepto:";
            this.textBox22.Top = 1.467F;
            this.textBox22.Width = 0.6070004F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "ConceptoAnticipoCliente.Nombre";
            this.textBox23.Height = 0.161F;
            this.textBox23.Left = 5.525F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 1.467F;
            this.textBox23.Width = 2.394F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.161F;
            this.textBox26.Left = 0.01F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Cuenta de Tesorería:";
            this.textBox26.Top = 1.159F;
            this.textBox26.Width = 1.288F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "CuentaTesoreria.Nombre";
            this.textBox27.Height = 0.161F;
            this.textBox27.Left = 1.629F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 1.159F;
            this.textBox27.Width = 2.889F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
            this.textBox41.Height = 0.161F;
            this.textBox41.Left = 1.021F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 2.129F;
            this.textBox41.Width = 6.898F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.161F;
            this.textBox6.Left = 9.313226E-10F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox6.Text = "Alta/Cambio/Baja:\r\n";
            this.textBox6.Top = 2.129F;
            this.textBox6.Width = 1.021F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Clave";
            this.textBox3.Height = 0.12F;
            this.textBox3.Left = 0.01F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox3.Text = "12";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.25F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Nombre";
            this.textBox5.Height = 0.12F;
            this.textBox5.Left = 0.26F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 4.258F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.12F;
            this.textBox7.Left = 4.591F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Imprimir:";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.5970002F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "Imprimir";
            this.textBox37.Height = 0.12F;
            this.textBox37.Left = 5.198F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 2.721F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.12F;
            this.textBox39.Left = 0.01F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox39.Text = "Comprobante Tipo:";
            this.textBox39.Top = 0.14F;
            this.textBox39.Width = 1.052F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "Tipo.Clave";
            this.textBox42.Height = 0.12F;
            this.textBox42.Left = 1.128F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0.14F;
            this.textBox42.Width = 0.3270001F;
            // 
            // textBox44
            // 
            this.textBox44.Height = 0.12F;
            this.textBox44.Left = 9.313226E-10F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox44.Text = "Efecto en SAT:";
            this.textBox44.Top = 0.28F;
            this.textBox44.Width = 0.906F;
            // 
            // txtEfectoCFD
            // 
            this.txtEfectoCFD.Height = 0.12F;
            this.txtEfectoCFD.Left = 0.906F;
            this.txtEfectoCFD.Name = "txtEfectoCFD";
            this.txtEfectoCFD.OutputFormat = resources.GetString("txtEfectoCFD.OutputFormat");
            this.txtEfectoCFD.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEfectoCFD.Text = null;
            this.txtEfectoCFD.Top = 0.28F;
            this.txtEfectoCFD.Width = 7.013F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.161F;
            this.textBox55.Left = 0.01F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox55.Text = "Cuenta Anticipos de Clientes:";
            this.textBox55.Top = 1.467F;
            this.textBox55.Width = 1.84F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "CuentaAnticipoCliente.Nombre";
            this.textBox56.Height = 0.161F;
            this.textBox56.Left = 2.195F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 1.467F;
            this.textBox56.Width = 2.323F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "ConceptoxCobrar.Nombre";
            this.textBox57.Height = 0.1496063F;
            this.textBox57.Left = 5.525F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 0.859F;
            this.textBox57.Width = 2.394F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.1496063F;
            this.textBox58.Left = 4.591F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox58.Text = "Concepto:";
            this.textBox58.Top = 0.859F;
            this.textBox58.Width = 0.5950003F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "ConceptoInventario.Nombre";
            this.textBox8.Height = 0.161F;
            this.textBox8.Left = 5.525F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.563F;
            this.textBox8.Width = 2.394F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.161F;
            this.textBox9.Left = 4.591F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox9.Text = "Concepto:";
            this.textBox9.Top = 0.563F;
            this.textBox9.Width = 0.5949998F;
            // 
            // rtbPagare
            // 
            this.rtbPagare.AutoReplaceFields = true;
            this.rtbPagare.CanShrink = true;
            this.rtbPagare.Font = new System.Drawing.Font("Arial", 10F);
            this.rtbPagare.Height = 1.49F;
            this.rtbPagare.Left = 1.062F;
            this.rtbPagare.Name = "rtbPagare";
            this.rtbPagare.RTF = resources.GetString("rtbPagare.RTF");
            this.rtbPagare.Top = 2.323F;
            this.rtbPagare.Width = 6.857F;
            // 
            // rtbObservaciones
            // 
            this.rtbObservaciones.AutoReplaceFields = true;
            this.rtbObservaciones.CanShrink = true;
            this.rtbObservaciones.Font = new System.Drawing.Font("Arial", 10F);
            this.rtbObservaciones.Height = 1.49F;
            this.rtbObservaciones.Left = 1.062F;
            this.rtbObservaciones.Name = "rtbObservaciones";
            this.rtbObservaciones.RTF = resources.GetString("rtbObservaciones.RTF");
            this.rtbObservaciones.Top = 3.857F;
            this.rtbObservaciones.Width = 6.857F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.161F;
            this.textBox25.Left = 0.535F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 2.313F;
            this.textBox25.Width = 6.798F;
            // 
            // txtPagare
            // 
            this.txtPagare.Height = 0.161F;
            this.txtPagare.Left = 0.535F;
            this.txtPagare.Name = "txtPagare";
            this.txtPagare.Style = "font-family: Courier New; font-size: 7pt";
            this.txtPagare.Text = "Pagaré:";
            this.txtPagare.Top = 2.322F;
            this.txtPagare.Width = 0.4859999F;
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Height = 0.161F;
            this.txtObservaciones.Left = 0.062F;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Style = "font-family: Courier New; font-size: 7pt";
            this.txtObservaciones.Text = "Observaciones:";
            this.txtObservaciones.Top = 3.853F;
            this.txtObservaciones.Width = 1F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.161F;
            this.textBox2.Left = 9.313226E-10F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Movimiento cuando el Comprobante no corresponde a Ventas Netas";
            this.textBox2.Top = 1.622F;
            this.textBox2.Width = 7.919F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.161F;
            this.textBox4.Left = 0.01F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Mercancías pendientes de facturar (en consignación/préstamos), Traspasos entre Sucursales o Traspasos entre Inventarios:";
            this.textBox4.Top = 1.779F;
            this.textBox4.Width = 7.909F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "ConceptoContracuentaInventario.Nombre";
            this.textBox10.Height = 0.161F;
            this.textBox10.Left = 5.525001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 1.939F;
            this.textBox10.Width = 2.394F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.161F;
            this.textBox11.Left = 2.393499E-07F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "Contracuenta de Inventarios:";
            this.textBox11.Top = 1.939F;
            this.textBox11.Width = 1.84F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "ContracuentaInventario.Nombre";
            this.textBox18.Height = 0.161F;
            this.textBox18.Left = 2.195F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 1.939F;
            this.textBox18.Width = 2.323F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.161F;
            this.textBox19.Left = 4.591001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox19.Text = "Concepto:";
            this.textBox19.Top = 1.939F;
            this.textBox19.Width = 0.6070002F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Tipo.Nombre";
            this.textBox16.Height = 0.12F;
            this.textBox16.Left = 1.455F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.14F;
            this.textBox16.Width = 6.464F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "CuentaInventario.Clave";
            this.textBox17.Height = 0.161F;
            this.textBox17.Left = 1.298F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.563F;
            this.textBox17.Width = 0.327F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "CuentaxCobrar.Clave";
            this.textBox21.Height = 0.161F;
            this.textBox21.Left = 1.302F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0.859F;
            this.textBox21.Width = 0.327F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "ConceptoInventario.Clave";
            this.textBox24.Height = 0.161F;
            this.textBox24.Left = 5.186001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0.563F;
            this.textBox24.Width = 0.3389991F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "ConceptoxCobrar.Clave";
            this.textBox29.Height = 0.1496063F;
            this.textBox29.Left = 5.198F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.859F;
            this.textBox29.Width = 0.327F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "CuentaTesoreria.Clave";
            this.textBox30.Height = 0.161F;
            this.textBox30.Left = 1.302F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 1.159F;
            this.textBox30.Width = 0.327F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "ContracuentaInventario.Clave";
            this.textBox31.Height = 0.161F;
            this.textBox31.Left = 1.858F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 1.939F;
            this.textBox31.Width = 0.327F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "CuentaAnticipoCliente.Clave";
            this.textBox32.Height = 0.161F;
            this.textBox32.Left = 1.858F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 1.467F;
            this.textBox32.Width = 0.327F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "ConceptoAnticipoCliente.Clave";
            this.textBox33.Height = 0.161F;
            this.textBox33.Left = 5.198F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 1.467F;
            this.textBox33.Width = 0.327F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "ConceptoContracuentaInventario.Clave";
            this.textBox34.Height = 0.161F;
            this.textBox34.Left = 5.186001F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 1.939F;
            this.textBox34.Width = 0.327F;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.161F;
            this.textBox35.Left = 9.313226E-10F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.textBox35.Text = "Pago con Anticipo al momento de facturar:";
            this.textBox35.Top = 1.297F;
            this.textBox35.Width = 2.471F;
            // 
            // textBox36
            // 
            this.textBox36.Height = 0.161F;
            this.textBox36.Left = 9.313226E-10F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.textBox36.Text = "Pago de Contado al momento de facturar:";
            this.textBox36.Top = 1.009F;
            this.textBox36.Width = 7.919F;
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.161F;
            this.textBox38.Left = 9.313226E-10F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; ddo-char-set: 1";
            this.textBox38.Text = "Movimientos cuando el Comprobante corresponde a Ventas Netas:";
            this.textBox38.Top = 0.7090001F;
            this.textBox38.Width = 7.919F;
            // 
            // textBox40
            // 
            this.textBox40.Height = 0.161F;
            this.textBox40.Left = 3.424F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right";
            this.textBox40.Text = "Contramovimiento a CxC:";
            this.textBox40.Top = 1.309F;
            this.textBox40.Width = 1.774F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "ContraMovimientoCuentaXCobrarPagoContado.Nombre";
            this.textBox43.Height = 0.161F;
            this.textBox43.Left = 5.525F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 1.309F;
            this.textBox43.Width = 2.394F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "ContraMovimientoCuentaXCobrarPagoContado.Clave";
            this.textBox45.Height = 0.161F;
            this.textBox45.Left = 5.198F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 1.309F;
            this.textBox45.Width = 0.327F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "ContraMovimientoCuentaXCobrarPagoAnticipado.Nombre";
            this.textBox47.Height = 0.161F;
            this.textBox47.Left = 5.525F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 1.619F;
            this.textBox47.Width = 2.394F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.161F;
            this.textBox48.Left = 3.424F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right";
            this.textBox48.Text = "Contramovimiento a CxC:";
            this.textBox48.Top = 1.619F;
            this.textBox48.Width = 1.774F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = "ContraMovimientoCuentaXCobrarPagoAnticipado.Clave";
            this.textBox49.Height = 0.161F;
            this.textBox49.Left = 5.198F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 1.619F;
            this.textBox49.Width = 0.327F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1});
            this.groupHeader1.Height = 0.3275F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.161F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Tipos de Comprobantes de VENTAS";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.195F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.CanGrow = false;
            this.groupFooter1.CanShrink = true;
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line7,
            this.textBox46,
            this.label10});
            this.groupFooter1.Height = 0.2266896F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 2F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 8.481947F;
            this.line7.X1 = 0F;
            this.line7.X2 = 8.481947F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "Id";
            this.textBox46.Height = 0.15F;
            this.textBox46.Left = 2.3F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Courier New; font-size: 8pt; font-weight: bold";
            this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0.012F;
            this.textBox46.Width = 0.545001F;
            // 
            // label10
            // 
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 0.01000005F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.label10.Text = "No. de  Comprobantes  de VENTAS:";
            this.label10.Top = 0.012F;
            this.label10.Width = 2.29F;
            // 
            // rptDocumentoVenta
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptTipoDocumentoEmitir_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectoCFD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
