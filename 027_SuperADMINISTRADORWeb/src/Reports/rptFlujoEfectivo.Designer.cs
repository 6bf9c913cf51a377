using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptFlujoEfectivo
    {
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtCuenta;
        private GroupHeader ghTitulos;
        private GroupFooter groupFooter1;
        private GroupHeader ghEmpresa;
        private GroupFooter groupFooter2;
        private TextBox txtConcepto;
        private TextBox txtImporte;
        private Line LineaConcepto;
        private TextBox txtLineaConcepto;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox txtPoliza;
        private TextBox txtFecha;
        private TextBox txtTPoliza;
        private TextBox txtTFecha;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptFlujoEfectivo));
            this.detail = new Detail();
            this.txtCuenta = new TextBox();
            this.txtConcepto = new TextBox();
            this.txtImporte = new TextBox();
            this.LineaConcepto = new Line();
            this.txtLineaConcepto = new TextBox();
            this.txtPoliza = new TextBox();
            this.txtFecha = new TextBox();
            this.reportHeader1 = new ReportHeader();
            this.reportFooter1 = new ReportFooter();
            this.ghTitulos = new GroupHeader();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.txtTPoliza = new TextBox();
            this.txtTFecha = new TextBox();
            this.groupFooter1 = new GroupFooter();
            this.ghEmpresa = new GroupHeader();
            this.groupFooter2 = new GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.txtCuenta,
            this.txtConcepto,
            this.txtImporte,
            this.LineaConcepto,
            this.txtLineaConcepto,
            this.txtPoliza,
            this.txtFecha});
            this.detail.Height = 0.5F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuenta
            // 
            this.txtCuenta.DataField = "CuentaContable";
            this.txtCuenta.Height = 0.14F;
            this.txtCuenta.Left = 0.02F;
            this.txtCuenta.Name = "txtCuenta";
            this.txtCuenta.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
            this.txtCuenta.Text = "123456789012345678901234567890";
            this.txtCuenta.Top = 0F;
            this.txtCuenta.Width = 1.823F;
            // 
            // txtConcepto
            // 
            this.txtConcepto.DataField = "Concepto";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 1.863F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
            this.txtConcepto.Text = "12345678901234567890123456789012345678901234567890";
            this.txtConcepto.Top = 0.16F;
            this.txtConcepto.Width = 3F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.14F;
            this.txtImporte.Left = 4.883F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.txtImporte.Text = "999,999,999.99";
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 0.9270003F;
            // 
            // LineaConcepto
            // 
            this.LineaConcepto.Height = 0F;
            this.LineaConcepto.Left = 1.863F;
            this.LineaConcepto.LineWeight = 1F;
            this.LineaConcepto.Name = "LineaConcepto";
            this.LineaConcepto.Top = 0.3F;
            this.LineaConcepto.Width = 3F;
            this.LineaConcepto.X1 = 1.863F;
            this.LineaConcepto.X2 = 4.863F;
            this.LineaConcepto.Y1 = 0.3F;
            this.LineaConcepto.Y2 = 0.3F;
            // 
            // txtLineaConcepto
            // 
            this.txtLineaConcepto.DataField = "LineaConcepto";
            this.txtLineaConcepto.Height = 0.2F;
            this.txtLineaConcepto.Left = 1.863F;
            this.txtLineaConcepto.Name = "txtLineaConcepto";
            this.txtLineaConcepto.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
            this.txtLineaConcepto.Text = "12345678901234567890123456789012345678901234567890";
            this.txtLineaConcepto.Top = 1.575F;
            this.txtLineaConcepto.Visible = false;
            this.txtLineaConcepto.Width = 3F;
            // 
            // txtPoliza
            // 
            this.txtPoliza.DataField = "Poliza";
            this.txtPoliza.Height = 0.14F;
            this.txtPoliza.Left = 5.83F;
            this.txtPoliza.Name = "txtPoliza";
            this.txtPoliza.OutputFormat = resources.GetString("txtPoliza.OutputFormat");
            this.txtPoliza.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtPoliza.Text = "D9999";
            this.txtPoliza.Top = 0F;
            this.txtPoliza.Width = 0.4169998F;
            // 
            // txtFecha
            // 
            this.txtFecha.DataField = "Fecha";
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 6.267F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtFecha.Text = "dd/MM/yyy";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.6880002F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.txtTPoliza,
            this.txtTFecha});
            this.ghTitulos.Height = 0.4F;
            this.ghTitulos.Name = "ghTitulos";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "CuentaContable";
            this.textBox4.Height = 0.2F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
            this.textBox4.Text = "Cuentas Contables";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.823F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "CuentaContable";
            this.textBox5.Height = 0.2F;
            this.textBox5.Left = 1.863F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
            this.textBox5.Text = "Catálogo";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 3F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "CuentaContable";
            this.textBox6.Height = 0.2F;
            this.textBox6.Left = 4.883F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.textBox6.Text = "I m p o r t e";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.927F;
            // 
            // txtTPoliza
            // 
            this.txtTPoliza.DataField = "CuentaContable";
            this.txtTPoliza.Height = 0.2F;
            this.txtTPoliza.Left = 5.83F;
            this.txtTPoliza.Name = "txtTPoliza";
            this.txtTPoliza.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtTPoliza.Text = "Póliza";
            this.txtTPoliza.Top = 0F;
            this.txtTPoliza.Width = 0.4169998F;
            // 
            // txtTFecha
            // 
            this.txtTFecha.DataField = "CuentaContable";
            this.txtTFecha.Height = 0.2F;
            this.txtTFecha.Left = 6.267F;
            this.txtTFecha.Name = "txtTFecha";
            this.txtTFecha.Style = "font-family: Courier New; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtTFecha.Text = "Fecha";
            this.txtTFecha.Top = 0F;
            this.txtTFecha.Width = 0.6880002F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0F;
            this.ghEmpresa.Name = "ghEmpresa";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // rptFlujoEfectivo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.1F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
