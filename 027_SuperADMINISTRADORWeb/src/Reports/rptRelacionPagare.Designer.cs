using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptRelacionPagare
    {
        private Detail details;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox8;
        private TextBox txtClave;
        private TextBox txtFolio;
        private Line line2;
        private TextBox textBox43;
        private TextBox textBox7;
        private TextBox textBox10;
        private TextBox txtComentario;
        private TextBox lblNumeroDecimalesRedondear;
        private TextBox txtEstatus;
        private TextBox textBox4;
        private TextBox txtFecha;
        private TextBox textBox19;
        private TextBox txtImporte;
        private TextBox textBox21;
        private TextBox txtVencimiento;
        private TextBox txtMoratorio;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox txtDeudores;
        private TextBox txtAvales;
        private TextBox txtObserva;
        private TextBox txtSerie;
        private TextBox txtFechaEstatus;
        private TextBox textBox3;
        private TextBox textBox16;
        private TextBox textBox22;
        private TextBox textBox14;
        private TextBox txtBeneficiario;
        private TextBox textBox23;
        private TextBox txtSumImporte;
        private Line line1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionPagare));
            PageHeader pageHeader = new PageHeader();
            this.details = new Detail();
            this.txtClave = new TextBox();
            this.txtFolio = new TextBox();
            this.textBox43 = new TextBox();
            this.txtComentario = new TextBox();
            this.txtEstatus = new TextBox();
            this.txtFecha = new TextBox();
            this.txtImporte = new TextBox();
            this.txtVencimiento = new TextBox();
            this.txtMoratorio = new TextBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.txtDeudores = new TextBox();
            this.txtAvales = new TextBox();
            this.txtObserva = new TextBox();
            this.txtSerie = new TextBox();
            this.txtFechaEstatus = new TextBox();
            this.textBox14 = new TextBox();
            this.txtBeneficiario = new TextBox();
            this.textBox23 = new TextBox();
            this.txtSumImporte = new TextBox();
            this.line1 = new Line();
            this.textBox7 = new TextBox();
            this.textBox10 = new TextBox();
            this.lblNumeroDecimalesRedondear = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox19 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox8 = new TextBox();
            this.pageFooter = new PageFooter();
            this.groupHeader1 = new GroupHeader();
            this.textBox3 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox22 = new TextBox();
            this.groupFooter1 = new GroupFooter();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.line2 = new Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoratorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeudores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeneficiario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumeroDecimalesRedondear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Height = 0F;
            pageHeader.Name = "pageHeader";
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new ARControl[] {
            this.txtClave,
            this.txtFolio,
            this.textBox43,
            this.txtComentario,
            this.txtEstatus,
            this.txtFecha,
            this.txtImporte,
            this.txtVencimiento,
            this.txtMoratorio,
            this.textBox1,
            this.textBox2,
            this.txtDeudores,
            this.txtAvales,
            this.txtObserva,
            this.txtSerie,
            this.txtFechaEstatus,
            this.textBox14,
            this.txtBeneficiario,
            this.textBox23,
            this.txtSumImporte,
            this.line1});
            this.details.Height = 0.95F;
            this.details.Name = "details";
            // 
            // txtClave
            // 
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 0F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.719F;
            // 
            // txtFolio
            // 
            this.txtFolio.Height = 0.14F;
            this.txtFolio.Left = 0.74F;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFolio.Text = null;
            this.txtFolio.Top = 0F;
            this.txtFolio.Width = 0.677F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.Height = 0.08F;
            this.textBox43.Left = 0F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0.8610001F;
            this.textBox43.Width = 8.053F;
            // 
            // txtComentario
            // 
            this.txtComentario.Height = 0.14F;
            this.txtComentario.Left = 6.036F;
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtComentario.Text = null;
            this.txtComentario.Top = 0F;
            this.txtComentario.Width = 1.394F;
            // 
            // txtEstatus
            // 
            this.txtEstatus.Height = 0.14F;
            this.txtEstatus.Left = 4.13F;
            this.txtEstatus.Name = "txtEstatus";
            this.txtEstatus.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtEstatus.Text = null;
            this.txtEstatus.Top = 0F;
            this.txtEstatus.Width = 0.7869998F;
            // 
            // txtFecha
            // 
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 1.916F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtFecha.Text = "123112";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.4020003F;
            // 
            // txtImporte
            // 
            this.txtImporte.Height = 0.14F;
            this.txtImporte.Left = 2.348F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.094F;
            // 
            // txtVencimiento
            // 
            this.txtVencimiento.Height = 0.14F;
            this.txtVencimiento.Left = 3.462F;
            this.txtVencimiento.Name = "txtVencimiento";
            this.txtVencimiento.OutputFormat = resources.GetString("txtVencimiento.OutputFormat");
            this.txtVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtVencimiento.Text = null;
            this.txtVencimiento.Top = 0F;
            this.txtVencimiento.Width = 0.648F;
            // 
            // txtMoratorio
            // 
            this.txtMoratorio.Height = 0.14F;
            this.txtMoratorio.Left = 5.398F;
            this.txtMoratorio.Name = "txtMoratorio";
            this.txtMoratorio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtMoratorio.Text = null;
            this.txtMoratorio.Top = 0F;
            this.txtMoratorio.Width = 0.5990001F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.005F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox1.Text = "Deudor:";
            this.textBox1.Top = 0.4299999F;
            this.textBox1.Width = 0.47F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.005F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox2.Text = "Aval:";
            this.textBox2.Top = 0.573F;
            this.textBox2.Width = 0.47F;
            // 
            // txtDeudores
            // 
            this.txtDeudores.Height = 0.14F;
            this.txtDeudores.Left = 0.475F;
            this.txtDeudores.Name = "txtDeudores";
            this.txtDeudores.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.txtDeudores.Text = null;
            this.txtDeudores.Top = 0.4299999F;
            this.txtDeudores.Width = 7.578F;
            // 
            // txtAvales
            // 
            this.txtAvales.Height = 0.14F;
            this.txtAvales.Left = 0.475F;
            this.txtAvales.Name = "txtAvales";
            this.txtAvales.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.txtAvales.Text = null;
            this.txtAvales.Top = 0.573F;
            this.txtAvales.Width = 7.578F;
            // 
            // txtObserva
            // 
            this.txtObserva.Height = 0.14F;
            this.txtObserva.Left = 0.475F;
            this.txtObserva.Name = "txtObserva";
            this.txtObserva.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.txtObserva.Text = null;
            this.txtObserva.Top = 0.7149999F;
            this.txtObserva.Width = 7.578F;
            // 
            // txtSerie
            // 
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 1.44F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.454F;
            // 
            // txtFechaEstatus
            // 
            this.txtFechaEstatus.Height = 0.14F;
            this.txtFechaEstatus.Left = 4.936F;
            this.txtFechaEstatus.Name = "txtFechaEstatus";
            this.txtFechaEstatus.OutputFormat = resources.GetString("txtFechaEstatus.OutputFormat");
            this.txtFechaEstatus.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtFechaEstatus.Text = "123112";
            this.txtFechaEstatus.Top = 0F;
            this.txtFechaEstatus.Width = 0.441F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.005F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox14.Text = "Observ:";
            this.textBox14.Top = 0.7149999F;
            this.textBox14.Width = 0.47F;
            // 
            // txtBeneficiario
            // 
            this.txtBeneficiario.Height = 0.14F;
            this.txtBeneficiario.Left = 0.475F;
            this.txtBeneficiario.Name = "txtBeneficiario";
            this.txtBeneficiario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.txtBeneficiario.Text = null;
            this.txtBeneficiario.Top = 0.2819999F;
            this.txtBeneficiario.Width = 7.578F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.005F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox23.Text = "Benef:";
            this.textBox23.Top = 0.2819999F;
            this.textBox23.Width = 0.47F;
            // 
            // txtSumImporte
            // 
            this.txtSumImporte.Height = 0.14F;
            this.txtSumImporte.Left = 2.348F;
            this.txtSumImporte.Name = "txtSumImporte";
            this.txtSumImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSumImporte.Text = null;
            this.txtSumImporte.Top = 0.142F;
            this.txtSumImporte.Width = 1.094F;
            // 
            // line1
            // 
            this.line1.Height = 0.002083391F;
            this.line1.Left = 2.348F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.142F;
            this.line1.Width = 1.094F;
            this.line1.X1 = 3.442F;
            this.line1.X2 = 2.348F;
            this.line1.Y1 = 0.142F;
            this.line1.Y2 = 0.1440834F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 3.462F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.textBox7.Text = "Vencimiento";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.648F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 5.398F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.textBox10.Text = " Moratorio";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.599F;
            // 
            // lblNumeroDecimalesRedondear
            // 
            this.lblNumeroDecimalesRedondear.Height = 0.15F;
            this.lblNumeroDecimalesRedondear.Left = 4.13F;
            this.lblNumeroDecimalesRedondear.Name = "lblNumeroDecimalesRedondear";
            this.lblNumeroDecimalesRedondear.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.lblNumeroDecimalesRedondear.Text = "Estatus";
            this.lblNumeroDecimalesRedondear.Top = 0F;
            this.lblNumeroDecimalesRedondear.Width = 0.787F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 0F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.textBox4.Text = "Beneficiario\r\n";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.719F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.15F;
            this.textBox19.Left = 1.916F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.textBox19.Text = "Fecha";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.402F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 2.348F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
            this.textBox21.Text = "Importe";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.094F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 0.74F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
            this.textBox8.Text = "Folio\r\n";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.677F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new ARControl[] {
            this.textBox8,
            this.textBox4,
            this.textBox19,
            this.textBox21,
            this.textBox7,
            this.lblNumeroDecimalesRedondear,
            this.textBox10,
            this.textBox3,
            this.textBox16,
            this.textBox22});
            this.groupHeader1.Height = 0.1758333F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 1.44F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.textBox3.Text = "Serie";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.454F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 4.936F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 0";
            this.textBox16.Text = "Fecha";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.441F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.15F;
            this.textBox22.Left = 6.036F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
            this.textBox22.Text = "Comentarios";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 1.394F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2});
            this.groupFooter1.Height = 0.16F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.09500001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = "No. Pagarés:";
            this.textBox5.Top = 0.001F;
            this.textBox5.Width = 0.8050001F;
            // 
            // textBox6
            // 
            this.textBox6.CountNullValues = true;
            this.textBox6.DataField = "Clave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.9120001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left";
            this.textBox6.SummaryFunc = SummaryFunc.Count;
            this.textBox6.SummaryRunning = SummaryRunning.All;
            this.textBox6.SummaryType = SummaryType.GrandTotal;
            this.textBox6.Text = "textBox6";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.625F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.053F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.053F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // rptRelacionPagare
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.1F;
            this.Sections.Add(pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new FetchEventHandler(this.rptRelacionPagare_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoratorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeudores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeneficiario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumeroDecimalesRedondear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
