#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    
    
    /// <summary>
    /// rptResumenConciliacion.
    /// </summary>
    public partial class rptResumenConciliacion : DataDynamics.ActiveReports.ActiveReport {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.SubReport subRptMovimientosEllosA;
        private DataDynamics.ActiveReports.SubReport subRptMovimientosEllosC;
        private DataDynamics.ActiveReports.SubReport subRptMovimientosNosA;
        private DataDynamics.ActiveReports.SubReport subRptMovimientosNosC;
        private DataDynamics.ActiveReports.TextBox txtEtqSaldoBanco;
        private DataDynamics.ActiveReports.TextBox txtSaldoEllos;
        private DataDynamics.ActiveReports.TextBox txtEtqSaldoNos;
        private DataDynamics.ActiveReports.TextBox txtSaldoNosotros;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox txtCuentaTesoreria;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private SuperADMINISTRADOR.Core.rptResumenConciliacionUI _parametros;
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptResumenConciliacion));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.subRptMovimientosEllosA = new DataDynamics.ActiveReports.SubReport();
            this.subRptMovimientosEllosC = new DataDynamics.ActiveReports.SubReport();
            this.subRptMovimientosNosA = new DataDynamics.ActiveReports.SubReport();
            this.subRptMovimientosNosC = new DataDynamics.ActiveReports.SubReport();
            this.txtEtqSaldoBanco = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoEllos = new DataDynamics.ActiveReports.TextBox();
            this.txtEtqSaldoNos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoNosotros = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaTesoreria = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtqSaldoBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoEllos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtqSaldoNos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNosotros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaTesoreria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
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
            this.subRptMovimientosEllosA,
            this.subRptMovimientosEllosC,
            this.subRptMovimientosNosA,
            this.subRptMovimientosNosC,
            this.txtEtqSaldoBanco,
            this.txtSaldoEllos,
            this.txtEtqSaldoNos,
            this.txtSaldoNosotros,
            this.textBox6,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox22,
            this.textBox23,
            this.textBox3});
            this.detail.Height = 3.862499F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // subRptMovimientosEllosA
            // 
            this.subRptMovimientosEllosA.CloseBorder = false;
            this.subRptMovimientosEllosA.Height = 0.23F;
            this.subRptMovimientosEllosA.Left = 0F;
            this.subRptMovimientosEllosA.Name = "subRptMovimientosEllosA";
            this.subRptMovimientosEllosA.Report = null;
            this.subRptMovimientosEllosA.ReportName = "Reporte Totales Abonos Ellos";
            this.subRptMovimientosEllosA.Top = 1.257F;
            this.subRptMovimientosEllosA.Width = 8.257999F;
            // 
            // subRptMovimientosEllosC
            // 
            this.subRptMovimientosEllosC.CloseBorder = false;
            this.subRptMovimientosEllosC.Height = 0.23F;
            this.subRptMovimientosEllosC.Left = 0F;
            this.subRptMovimientosEllosC.Name = "subRptMovimientosEllosC";
            this.subRptMovimientosEllosC.Report = null;
            this.subRptMovimientosEllosC.ReportName = "Reporte Totales Cargos Ellos";
            this.subRptMovimientosEllosC.Top = 0.8840001F;
            this.subRptMovimientosEllosC.Width = 8.257999F;
            // 
            // subRptMovimientosNosA
            // 
            this.subRptMovimientosNosA.CloseBorder = false;
            this.subRptMovimientosNosA.Height = 0.23F;
            this.subRptMovimientosNosA.Left = 0F;
            this.subRptMovimientosNosA.Name = "subRptMovimientosNosA";
            this.subRptMovimientosNosA.Report = null;
            this.subRptMovimientosNosA.ReportName = "Reporte Totales Abonos Nosotros";
            this.subRptMovimientosNosA.Top = 1.991F;
            this.subRptMovimientosNosA.Width = 8.257999F;
            // 
            // subRptMovimientosNosC
            // 
            this.subRptMovimientosNosC.CloseBorder = false;
            this.subRptMovimientosNosC.Height = 0.23F;
            this.subRptMovimientosNosC.Left = 0F;
            this.subRptMovimientosNosC.Name = "subRptMovimientosNosC";
            this.subRptMovimientosNosC.Report = null;
            this.subRptMovimientosNosC.ReportName = "Reporte Totales Cargos Nosotros";
            this.subRptMovimientosNosC.Top = 1.62F;
            this.subRptMovimientosNosC.Width = 8.257999F;
            // 
            // txtEtqSaldoBanco
            // 
            this.txtEtqSaldoBanco.Height = 0.14F;
            this.txtEtqSaldoBanco.Left = 0.6F;
            this.txtEtqSaldoBanco.Name = "txtEtqSaldoBanco";
            this.txtEtqSaldoBanco.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 1";
            this.txtEtqSaldoBanco.Text = "SALDO SEGUN ESTADO DE CUENTA DEL BANCO:";
            this.txtEtqSaldoBanco.Top = 0.568F;
            this.txtEtqSaldoBanco.Width = 3.372F;
            // 
            // txtSaldoEllos
            // 
            this.txtSaldoEllos.Height = 0.14F;
            this.txtSaldoEllos.Left = 5.547F;
            this.txtSaldoEllos.Name = "txtSaldoEllos";
            this.txtSaldoEllos.OutputFormat = resources.GetString("txtSaldoEllos.OutputFormat");
            this.txtSaldoEllos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSaldoEllos.Text = null;
            this.txtSaldoEllos.Top = 0.568F;
            this.txtSaldoEllos.Width = 0.804F;
            // 
            // txtEtqSaldoNos
            // 
            this.txtEtqSaldoNos.Height = 0.14F;
            this.txtEtqSaldoNos.Left = 0.6F;
            this.txtEtqSaldoNos.Name = "txtEtqSaldoNos";
            this.txtEtqSaldoNos.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 1";
            this.txtEtqSaldoNos.Text = "SALDO ACTUAL SEGUN NUESTROS LIBROS :";
            this.txtEtqSaldoNos.Top = 2.403F;
            this.txtEtqSaldoNos.Width = 3.372F;
            // 
            // txtSaldoNosotros
            // 
            this.txtSaldoNosotros.Height = 0.14F;
            this.txtSaldoNosotros.Left = 5.547F;
            this.txtSaldoNosotros.Name = "txtSaldoNosotros";
            this.txtSaldoNosotros.OutputFormat = resources.GetString("txtSaldoNosotros.OutputFormat");
            this.txtSaldoNosotros.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSaldoNosotros.Text = null;
            this.txtSaldoNosotros.Top = 2.403F;
            this.txtSaldoNosotros.Width = 0.804F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.822F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox6.Text = "-------------------------------------";
            this.textBox6.Top = 3.215F;
            this.textBox6.Width = 1.431F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 3.214F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox16.Text = "-------------------------------------";
            this.textBox16.Top = 3.215F;
            this.textBox16.Width = 1.431F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 5.691F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox17.Text = "-------------------------------------";
            this.textBox17.Top = 3.215F;
            this.textBox17.Width = 1.431F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.822F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox18.Text = "Formulado Por";
            this.textBox18.Top = 3.337F;
            this.textBox18.Width = 1.431F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 3.214F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox19.Text = "Revisado Por";
            this.textBox19.Top = 3.337F;
            this.textBox19.Width = 1.431F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 5.691F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center";
            this.textBox20.Text = "Autorizado Por";
            this.textBox20.Top = 3.337F;
            this.textBox20.Width = 1.431F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox22.Text = "RECOMENDACIÓN:    CONTABILIZAR LOS DEPÓSITOS DE LAS MISMAS FECHAS E IMPORTE" +
                "S EN QUE LOS HACE EL BANCO";
            this.textBox22.Top = 3.539F;
            this.textBox22.Width = 7.076F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 1.144F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox23.Text = "PARA OBTENER UNA CONCILIACIÓN AUTOMÁTICA PERFECTA DE DICHOS DEPÓSITOS";
            this.textBox23.Top = 3.693F;
            this.textBox23.Width = 5.932F;
            // 
            // txtCuentaTesoreria
            // 
            this.txtCuentaTesoreria.Height = 0.14F;
            this.txtCuentaTesoreria.Left = 0F;
            this.txtCuentaTesoreria.Name = "txtCuentaTesoreria";
            this.txtCuentaTesoreria.OutputFormat = resources.GetString("txtCuentaTesoreria.OutputFormat");
            this.txtCuentaTesoreria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtCuentaTesoreria.Text = null;
            this.txtCuentaTesoreria.Top = 0.04F;
            this.txtCuentaTesoreria.Width = 8.258F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox3.Text = "Igual a ";
            this.textBox3.Top = 2.403F;
            this.textBox3.Width = 0.592F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaTesoreria});
            this.groupHeader1.Height = 0.2291667F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // rptResumenConciliacion
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.413333F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtEtqSaldoBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoEllos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtqSaldoNos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNosotros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaTesoreria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
