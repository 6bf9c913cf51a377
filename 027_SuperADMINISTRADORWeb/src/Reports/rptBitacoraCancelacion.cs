/*
 * An ActiveReports layout that lists cancellation log rows, one detail line per record, under a
 * column header block that repeats on each page and an issuer heading for each RfcEmisor value.
 * The constructor builds every control first and then hides one of two column pairs, so a given
 * instance shows either cancellation state and request date, or accepted/rejected and its date.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptBitacoraCancelacion.
    /// </summary>
    public class rptBitacoraCancelacion : DataDynamics.ActiveReports.ActiveReport {

        /// <summary>
        /// When tipo is 1, the accepted/rejected header and value controls are hidden. Any other
        /// value, such as 0 or 2, hides the Estado and Fecha Solicita header and value controls
        /// instead.
        /// </summary>
        public rptBitacoraCancelacion(int tipo) {
            // This must run before the visibility assignments below, because it creates the
            // controls they set.
            InitializeComponent();

            if (tipo == 1) {
                this.lblAceptadoRechazado.Visible = this.txtAceptadoRechazado.Visible = this.lblFechaAceptamosRechazamos.Visible = this.txtFechaAceptamosRechazamos.Visible = false;
            } else {
                this.lblEstadoCancelacion.Visible = this.txtEstadoCancelacion.Visible = this.lblFechaSolicitoCancelacion.Visible = this.txtFechaSolicitoCancelacion.Visible = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupCabecera;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCabecera;
        /// <summary>
        /// Each distinct RfcEmisor value starts a new issuer heading: RFC, name and an underline.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmisor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmisor;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtFechaAceptamosRechazamos;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtEstadoCancelacion;
        private DataDynamics.ActiveReports.TextBox txtAceptadoRechazado;
        private DataDynamics.ActiveReports.TextBox txtFechaSolicitoCancelacion;
        private DataDynamics.ActiveReports.TextBox txtEntidad;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox lblEstadoCancelacion;
        private DataDynamics.ActiveReports.TextBox lblFechaSolicitoCancelacion;
        private DataDynamics.ActiveReports.TextBox lblAceptadoRechazado;
        private DataDynamics.ActiveReports.TextBox lblFechaAceptamosRechazamos;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox7;

        /// <summary>
        /// Sections are added in nesting order. The repeated column header sits outside the issuer
        /// group, which wraps the detail rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBitacoraCancelacion));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupCabecera = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCabecera = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmisor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmisor = new DataDynamics.ActiveReports.GroupFooter();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaAceptamosRechazamos = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtEstadoCancelacion = new DataDynamics.ActiveReports.TextBox();
            this.txtAceptadoRechazado = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaSolicitoCancelacion = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.lblEstadoCancelacion = new DataDynamics.ActiveReports.TextBox();
            this.lblFechaSolicitoCancelacion = new DataDynamics.ActiveReports.TextBox();
            this.lblAceptadoRechazado = new DataDynamics.ActiveReports.TextBox();
            this.lblFechaAceptamosRechazamos = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAceptamosRechazamos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoCancelacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAceptadoRechazado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaSolicitoCancelacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEstadoCancelacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaSolicitoCancelacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAceptadoRechazado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaAceptamosRechazamos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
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
            this.textBox14,
            this.textBox2,
            this.txtFechaAceptamosRechazamos,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.txtEstadoCancelacion,
            this.txtAceptadoRechazado,
            this.txtFechaSolicitoCancelacion,
            this.textBox7});
            this.detail.Height = 0.1319444F;
            this.detail.Name = "detail";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupCabecera
            // 
            this.groupCabecera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.lblEstadoCancelacion,
            this.lblFechaSolicitoCancelacion,
            this.lblAceptadoRechazado,
            this.lblFechaAceptamosRechazamos,
            this.textBox3});
            this.groupCabecera.Height = 0.3819444F;
            this.groupCabecera.Name = "groupCabecera";
            this.groupCabecera.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // groupFooterCabecera
            // 
            this.groupFooterCabecera.Height = 0F;
            this.groupFooterCabecera.Name = "groupFooterCabecera";
            // 
            // groupEmisor
            // 
            this.groupEmisor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.textBox1,
            this.line1});
            this.groupEmisor.DataField = "RfcEmisor";
            this.groupEmisor.Height = 0.2361111F;
            this.groupEmisor.Name = "groupEmisor";
            // 
            // groupFooterEmisor
            // 
            this.groupFooterEmisor.Height = 0.1875F;
            this.groupFooterEmisor.Name = "groupFooterEmisor";
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "RfcEmisor";
            this.txtNombreEmpresa.Height = 0.17F;
            this.txtNombreEmpresa.Left = 0F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
                "ration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Top = 0.021F;
            this.txtNombreEmpresa.Width = 1.007F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "NombreEmisor";
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 1.021F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
                "ration: none; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.021F;
            this.textBox1.Width = 6.729001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 2.384186E-07F;
            this.line1.LineWeight = 1.5F;
            this.line1.Name = "line1";
            this.line1.Top = 0.205F;
            this.line1.Width = 7.75F;
            this.line1.X1 = 7.75F;
            this.line1.X2 = 2.384186E-07F;
            this.line1.Y1 = 0.205F;
            this.line1.Y2 = 0.205F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Uuid";
            this.textBox14.Height = 0.114F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 1.972F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "SerieFolio";
            this.textBox2.Height = 0.114F;
            this.textBox2.Left = 2.5F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": center; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.6210002F;
            // 
            // txtFechaAceptamosRechazamos
            // 
            this.txtFechaAceptamosRechazamos.DataField = "FechaAceptacionRechazo";
            this.txtFechaAceptamosRechazamos.Height = 0.114F;
            this.txtFechaAceptamosRechazamos.Left = 7.616F;
            this.txtFechaAceptamosRechazamos.Name = "txtFechaAceptamosRechazamos";
            this.txtFechaAceptamosRechazamos.OutputFormat = resources.GetString("txtFechaAceptamosRechazamos.OutputFormat");
            this.txtFechaAceptamosRechazamos.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.txtFechaAceptamosRechazamos.Top = 0F;
            this.txtFechaAceptamosRechazamos.Width = 0.6410004F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "NombreReceptor";
            this.textBox4.Height = 0.114F;
            this.textBox4.Left = 3.142F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.8659998F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "RfcReceptor";
            this.textBox5.Height = 0.114F;
            this.textBox5.Left = 4.029F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.8290004F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Importe";
            this.textBox6.Height = 0.114F;
            this.textBox6.Left = 4.872001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": right; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.67F;
            // 
            // txtEstadoCancelacion
            // 
            this.txtEstadoCancelacion.DataField = "EstadoCancelacionNombre";
            this.txtEstadoCancelacion.Height = 0.114F;
            this.txtEstadoCancelacion.Left = 5.56F;
            this.txtEstadoCancelacion.Name = "txtEstadoCancelacion";
            this.txtEstadoCancelacion.OutputFormat = resources.GetString("txtEstadoCancelacion.OutputFormat");
            this.txtEstadoCancelacion.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.txtEstadoCancelacion.Top = 0F;
            this.txtEstadoCancelacion.Width = 0.6210002F;
            // 
            // txtAceptadoRechazado
            // 
            this.txtAceptadoRechazado.DataField = "AceptadoRechazado";
            this.txtAceptadoRechazado.Height = 0.114F;
            this.txtAceptadoRechazado.Left = 6.981001F;
            this.txtAceptadoRechazado.Name = "txtAceptadoRechazado";
            this.txtAceptadoRechazado.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": center; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.txtAceptadoRechazado.Top = 0F;
            this.txtAceptadoRechazado.Width = 0.6210002F;
            // 
            // txtFechaSolicitoCancelacion
            // 
            this.txtFechaSolicitoCancelacion.DataField = "FechaSolicitoCancelacion";
            this.txtFechaSolicitoCancelacion.Height = 0.114F;
            this.txtFechaSolicitoCancelacion.Left = 6.195001F;
            this.txtFechaSolicitoCancelacion.Name = "txtFechaSolicitoCancelacion";
            this.txtFechaSolicitoCancelacion.OutputFormat = resources.GetString("txtFechaSolicitoCancelacion.OutputFormat");
            this.txtFechaSolicitoCancelacion.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": center; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.txtFechaSolicitoCancelacion.Top = 0F;
            this.txtFechaSolicitoCancelacion.Width = 0.7720004F;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.txtEntidad.Text = "UUID";
            this.txtEntidad.Top = 0F;
            this.txtEntidad.Width = 1.972F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 2.5F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox10.Text = "SerieFolio";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.6209999F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 3.142F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-deco" +
                "ration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Receptor Nombre y RFC";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.716F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 4.872F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Total";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.6700002F;
            // 
            // lblEstadoCancelacion
            // 
            this.lblEstadoCancelacion.Height = 0.17F;
            this.lblEstadoCancelacion.Left = 5.56F;
            this.lblEstadoCancelacion.Name = "lblEstadoCancelacion";
            this.lblEstadoCancelacion.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.lblEstadoCancelacion.Text = "Estado";
            this.lblEstadoCancelacion.Top = 0F;
            this.lblEstadoCancelacion.Width = 0.6209999F;
            // 
            // lblFechaSolicitoCancelacion
            // 
            this.lblFechaSolicitoCancelacion.Height = 0.267F;
            this.lblFechaSolicitoCancelacion.Left = 6.195F;
            this.lblFechaSolicitoCancelacion.Name = "lblFechaSolicitoCancelacion";
            this.lblFechaSolicitoCancelacion.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.lblFechaSolicitoCancelacion.Text = "Fecha Solicita cancelación";
            this.lblFechaSolicitoCancelacion.Top = 0F;
            this.lblFechaSolicitoCancelacion.Width = 0.7720004F;
            // 
            // lblAceptadoRechazado
            // 
            this.lblAceptadoRechazado.Height = 0.17F;
            this.lblAceptadoRechazado.Left = 6.981F;
            this.lblAceptadoRechazado.Name = "lblAceptadoRechazado";
            this.lblAceptadoRechazado.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.lblAceptadoRechazado.Text = "Acep/Rech";
            this.lblAceptadoRechazado.Top = 0F;
            this.lblAceptadoRechazado.Width = 0.6209999F;
            // 
            // lblFechaAceptamosRechazamos
            // 
            this.lblFechaAceptamosRechazamos.Height = 0.371F;
            this.lblFechaAceptamosRechazamos.Left = 7.616F;
            this.lblFechaAceptamosRechazamos.Name = "lblFechaAceptamosRechazamos";
            this.lblFechaAceptamosRechazamos.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.lblFechaAceptamosRechazamos.Text = "Fecha Aceptamos/Rechazamos";
            this.lblFechaAceptamosRechazamos.Top = 0F;
            this.lblFechaAceptamosRechazamos.Width = 0.6410004F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 1.993F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Usuario";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.4859999F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Usuario.Clave";
            this.textBox7.Height = 0.114F;
            this.textBox7.Left = 1.993F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
                ": center; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.4859999F;
            // 
            // rptBitacoraCancelacion
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.284721F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupCabecera);
            this.Sections.Add(this.groupEmisor);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterEmisor);
            this.Sections.Add(this.groupFooterCabecera);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAceptamosRechazamos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstadoCancelacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAceptadoRechazado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaSolicitoCancelacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEstadoCancelacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaSolicitoCancelacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAceptadoRechazado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaAceptamosRechazamos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
