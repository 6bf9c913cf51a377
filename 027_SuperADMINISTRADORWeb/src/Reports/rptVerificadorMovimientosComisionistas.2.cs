/*
 * Lays out nested group headers and footers whose boxes subtotal ImporteVenta and ImporteComision
 * and count ComisionistaClave per group.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    
    public partial class rptVerificadorMovimientosComisionistas : DataDynamics.ActiveReports.ActiveReport {
        
        #region ActiveReports Designer generated code
        private void InitializeComponentPart3() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorMovimientosComisionistas));
            this.txtTotalComisionistaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalComisionistaST.SummaryGroup = "groupComisionista";
            this.txtTotalComisionistaST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalComisionistaST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalComisionistaST.Text = null;
            this.txtTotalComisionistaST.Top = 0F;
            this.txtTotalComisionistaST.Width = 1.1F;
            // 
            // txtTotalComisionistaC
            // 
            this.txtTotalComisionistaC.DataField = "ImporteComision";
            this.txtTotalComisionistaC.Height = 0.098F;
            this.txtTotalComisionistaC.Left = 6.3F;
            this.txtTotalComisionistaC.MultiLine = false;
            this.txtTotalComisionistaC.Name = "txtTotalComisionistaC";
            this.txtTotalComisionistaC.OutputFormat = resources.GetString("txtTotalComisionistaC.OutputFormat");
            this.txtTotalComisionistaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; " +
                "ddo-char-set: 1";
            this.txtTotalComisionistaC.SummaryGroup = "groupComisionista";
            this.txtTotalComisionistaC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalComisionistaC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalComisionistaC.Text = null;
            this.txtTotalComisionistaC.Top = 0F;
            this.txtTotalComisionistaC.Width = 1.1F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.098F;
            this.textBox27.Left = 0F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox27.Text = "          ";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.094F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.098F;
            this.textBox98.Left = 4.5F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox98.Text = "          ";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.7000007F;
            // 
            // textBox100
            // 
            this.textBox100.CanShrink = true;
            this.textBox100.Height = 0.098F;
            this.textBox100.Left = 7.41F;
            this.textBox100.Name = "textBox100";
            this.textBox100.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox100.Text = "          ";
            this.textBox100.Top = 0F;
            this.textBox100.Width = 0.5840005F;
            // 
            // groupCliente
            // 
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox4,
                        this.txtHeaderCliente,
                        this.txtCliente});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.08333333F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.098F;
            this.textBox4.Left = 0F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = "Cliente:";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.698F;
            // 
            // txtHeaderCliente
            // 
            this.txtHeaderCliente.DataField = "ClienteClave";
            this.txtHeaderCliente.Height = 0.098F;
            this.txtHeaderCliente.Left = 0.698F;
            this.txtHeaderCliente.MultiLine = false;
            this.txtHeaderCliente.Name = "txtHeaderCliente";
            this.txtHeaderCliente.OutputFormat = resources.GetString("txtHeaderCliente.OutputFormat");
            this.txtHeaderCliente.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
            this.txtHeaderCliente.Text = null;
            this.txtHeaderCliente.Top = 0F;
            this.txtHeaderCliente.Width = 0.398F;
            // 
            // txtCliente
            // 
            this.txtCliente.DataField = "ClienteNombre";
            this.txtCliente.Height = 0.098F;
            this.txtCliente.Left = 1.096F;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtCliente.Text = null;
            this.txtCliente.Top = 0F;
            this.txtCliente.Width = 6.898F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox72,
                        this.txtTotalCliente,
                        this.txtTotalClienteR,
                        this.textBox75,
                        this.txtTotalClienteST,
                        this.txtTotalClienteC,
                        this.textBox15,
                        this.textBox80,
                        this.textBox101,
                        this.textBox103});
            this.groupFooterCliente.Height = 0.1543333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox72
            // 
            this.textBox72.Height = 0.098F;
            this.textBox72.Left = 0F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox72.Text = null;
            this.textBox72.Top = 0.098F;
            this.textBox72.Width = 7.994F;
            // 
            // txtTotalCliente
            // 
            this.txtTotalCliente.CanGrow = false;
            this.txtTotalCliente.CanShrink = true;
            this.txtTotalCliente.Height = 0.098F;
            this.txtTotalCliente.Left = 1.096F;
            this.txtTotalCliente.Name = "txtTotalCliente";
            this.txtTotalCliente.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.txtTotalCliente.Text = "Total {ClienteNombre}";
            this.txtTotalCliente.Top = 0F;
            this.txtTotalCliente.Width = 2.104F;
            // 
            // txtTotalClienteR
            // 
            this.txtTotalClienteR.DataField = "ComisionistaClave";
            this.txtTotalClienteR.Height = 0.098F;
            this.txtTotalClienteR.Left = 3.9F;
            this.txtTotalClienteR.Name = "txtTotalClienteR";
            this.txtTotalClienteR.OutputFormat = resources.GetString("txtTotalClienteR.OutputFormat");
            this.txtTotalClienteR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalClienteR.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Count));
            this.txtTotalClienteR.SummaryGroup = "groupCliente";
            this.txtTotalClienteR.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalClienteR.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalClienteR.Text = null;
            this.txtTotalClienteR.Top = 0F;
            this.txtTotalClienteR.Width = 0.5999999F;
            // 
            // textBox75
            // 
            this.textBox75.Height = 0.098F;
            this.textBox75.Left = 3.2F;
            this.textBox75.MultiLine = false;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox75.Text = "Registros:";
            this.textBox75.Top = 0F;
            this.textBox75.Width = 0.7F;
            // 
            // txtTotalClienteST
            // 
            this.txtTotalClienteST.DataField = "ImporteVenta";
            this.txtTotalClienteST.Height = 0.098F;
            this.txtTotalClienteST.Left = 5.2F;
            this.txtTotalClienteST.MultiLine = false;
            this.txtTotalClienteST.Name = "txtTotalClienteST";
            this.txtTotalClienteST.OutputFormat = resources.GetString("txtTotalClienteST.OutputFormat");
            this.txtTotalClienteST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalClienteST.SummaryGroup = "groupCliente";
            this.txtTotalClienteST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalClienteST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalClienteST.Text = null;
            this.txtTotalClienteST.Top = 0F;
            this.txtTotalClienteST.Width = 1.1F;
            // 
            // txtTotalClienteC
            // 
            this.txtTotalClienteC.DataField = "ImporteComision";
            this.txtTotalClienteC.Height = 0.098F;
            this.txtTotalClienteC.Left = 6.3F;
            this.txtTotalClienteC.MultiLine = false;
            this.txtTotalClienteC.Name = "txtTotalClienteC";
            this.txtTotalClienteC.OutputFormat = resources.GetString("txtTotalClienteC.OutputFormat");
            this.txtTotalClienteC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalClienteC.SummaryGroup = "groupCliente";
            this.txtTotalClienteC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalClienteC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalClienteC.Text = null;
            this.txtTotalClienteC.Top = 0F;
            this.txtTotalClienteC.Width = 1.1F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "ClienteClave";
            this.textBox15.Height = 0.098F;
            this.textBox15.Left = 0.698F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.396F;
            // 
            // textBox80
            // 
            this.textBox80.CanShrink = true;
            this.textBox80.Height = 0.098F;
            this.textBox80.Left = 0F;
            this.textBox80.Name = "textBox80";
            this.textBox80.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox80.Text = "          ";
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.7F;
            // 
            // textBox101
            // 
            this.textBox101.CanShrink = true;
            this.textBox101.Height = 0.098F;
            this.textBox101.Left = 4.5F;
            this.textBox101.Name = "textBox101";
            this.textBox101.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox101.Text = "          ";
            this.textBox101.Top = 0F;
            this.textBox101.Width = 0.7000007F;
            // 
            // textBox103
            // 
            this.textBox103.CanShrink = true;
            this.textBox103.Height = 0.098F;
            this.textBox103.Left = 7.41F;
            this.textBox103.Name = "textBox103";
            this.textBox103.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox103.Text = "          ";
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.5840005F;
            // 
            // groupDocumentoAfecta
            // 
            this.groupDocumentoAfecta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox7,
                        this.txtHeaderDocumentoAfecta});
            this.groupDocumentoAfecta.DataField = "DocumentoAfecta";
            this.groupDocumentoAfecta.Height = 0.098F;
            this.groupDocumentoAfecta.Name = "groupDocumentoAfecta";
            this.groupDocumentoAfecta.Format += new System.EventHandler(this.groupDocumentoAfecta_Format);
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.098F;
            this.textBox7.Left = 0F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = "DocuAfecta:";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.698F;
            // 
            // txtHeaderDocumentoAfecta
            // 
            this.txtHeaderDocumentoAfecta.DataField = "DocumentoAfecta";
            this.txtHeaderDocumentoAfecta.Height = 0.098F;
            this.txtHeaderDocumentoAfecta.Left = 0.7F;
            this.txtHeaderDocumentoAfecta.MultiLine = false;
            this.txtHeaderDocumentoAfecta.Name = "txtHeaderDocumentoAfecta";
            this.txtHeaderDocumentoAfecta.OutputFormat = resources.GetString("txtHeaderDocumentoAfecta.OutputFormat");
            this.txtHeaderDocumentoAfecta.Style = "font-family: Courier New; font-size: 6pt; ddo-char-set: 1";
            this.txtHeaderDocumentoAfecta.Text = null;
            this.txtHeaderDocumentoAfecta.Top = 0F;
            this.txtHeaderDocumentoAfecta.Width = 7.294001F;
            // 
            // groupFooterDocumentoAfecta
            // 
            this.groupFooterDocumentoAfecta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox78,
                        this.txtTotalDocumentoAfecta,
                        this.txtTotalDocumentoAfectaR,
                        this.textBox81,
                        this.txtTotalDocumentoAfectaST,
                        this.txtTotalDocumentoAfectaC,
                        this.textBox79,
                        this.textBox104,
                        this.textBox106});
            this.groupFooterDocumentoAfecta.Height = 0.1770833F;
            this.groupFooterDocumentoAfecta.Name = "groupFooterDocumentoAfecta";
            this.groupFooterDocumentoAfecta.Format += new System.EventHandler(this.groupFooterDocumentoAfecta_Format);
            // 
            // textBox78
            // 
            this.textBox78.Height = 0.098F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0.098F;
            this.textBox78.Width = 7.994F;
            // 
            // txtTotalDocumentoAfecta
            // 
            this.txtTotalDocumentoAfecta.CanGrow = false;
            this.txtTotalDocumentoAfecta.CanShrink = true;
            this.txtTotalDocumentoAfecta.Height = 0.098F;
            this.txtTotalDocumentoAfecta.Left = 1.106F;
            this.txtTotalDocumentoAfecta.Name = "txtTotalDocumentoAfecta";
            this.txtTotalDocumentoAfecta.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalDocumentoAfecta.Text = "Total {DocumentoAfecta}";
            this.txtTotalDocumentoAfecta.Top = 0F;
            this.txtTotalDocumentoAfecta.Width = 2.094F;
            // 
            // txtTotalDocumentoAfectaR
            // 
            this.txtTotalDocumentoAfectaR.DataField = "ComisionistaClave";
            this.txtTotalDocumentoAfectaR.Height = 0.098F;
            this.txtTotalDocumentoAfectaR.Left = 3.9F;
            this.txtTotalDocumentoAfectaR.Name = "txtTotalDocumentoAfectaR";
            this.txtTotalDocumentoAfectaR.OutputFormat = resources.GetString("txtTotalDocumentoAfectaR.OutputFormat");
            this.txtTotalDocumentoAfectaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalDocumentoAfectaR.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Count));
            this.txtTotalDocumentoAfectaR.SummaryGroup = "groupDocumentoAfecta";
            this.txtTotalDocumentoAfectaR.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoAfectaR.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoAfectaR.Text = null;
            this.txtTotalDocumentoAfectaR.Top = 0F;
            this.txtTotalDocumentoAfectaR.Width = 0.5999999F;
            // 
            // textBox81
            // 
            this.textBox81.Height = 0.098F;
            this.textBox81.Left = 3.2F;
            this.textBox81.MultiLine = false;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox81.Text = "Registros:";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.7F;
            // 
            // txtTotalDocumentoAfectaST
            // 
            this.txtTotalDocumentoAfectaST.DataField = "ImporteVenta";
            this.txtTotalDocumentoAfectaST.Height = 0.098F;
            this.txtTotalDocumentoAfectaST.Left = 5.2F;
            this.txtTotalDocumentoAfectaST.MultiLine = false;
            this.txtTotalDocumentoAfectaST.Name = "txtTotalDocumentoAfectaST";
            this.txtTotalDocumentoAfectaST.OutputFormat = resources.GetString("txtTotalDocumentoAfectaST.OutputFormat");
            this.txtTotalDocumentoAfectaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalDocumentoAfectaST.SummaryGroup = "groupDocumentoAfecta";
            this.txtTotalDocumentoAfectaST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoAfectaST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoAfectaST.Text = null;
            this.txtTotalDocumentoAfectaST.Top = 0F;
            this.txtTotalDocumentoAfectaST.Width = 1.1F;
            // 
            // txtTotalDocumentoAfectaC
            // 
            this.txtTotalDocumentoAfectaC.DataField = "ImporteComision";
            this.txtTotalDocumentoAfectaC.Height = 0.098F;
            this.txtTotalDocumentoAfectaC.Left = 6.3F;
            this.txtTotalDocumentoAfectaC.MultiLine = false;
            this.txtTotalDocumentoAfectaC.Name = "txtTotalDocumentoAfectaC";
            this.txtTotalDocumentoAfectaC.OutputFormat = resources.GetString("txtTotalDocumentoAfectaC.OutputFormat");
            this.txtTotalDocumentoAfectaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalDocumentoAfectaC.SummaryGroup = "groupDocumentoAfecta";
            this.txtTotalDocumentoAfectaC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoAfectaC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoAfectaC.Text = null;
            this.txtTotalDocumentoAfectaC.Top = 0F;
            this.txtTotalDocumentoAfectaC.Width = 1.1F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.098F;
            this.textBox79.Left = 0F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox79.Text = "          ";
            this.textBox79.Top = 0F;
            this.textBox79.Width = 1.1F;
            // 
            // textBox104
            // 
            this.textBox104.CanShrink = true;
            this.textBox104.Height = 0.098F;
            this.textBox104.Left = 4.5F;
            this.textBox104.Name = "textBox104";
            this.textBox104.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox104.Text = "          ";
            this.textBox104.Top = 0F;
            this.textBox104.Width = 0.7000007F;
            // 
            // textBox106
            // 
            this.textBox106.CanShrink = true;
            this.textBox106.Height = 0.098F;
            this.textBox106.Left = 7.41F;
            this.textBox106.Name = "textBox106";
            this.textBox106.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox106.Text = "          ";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.5840005F;
            // 
            // groupConcepto
            // 
            this.groupConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox10,
                        this.txtHeaderConcepto,
                        this.txtConcepto});
            this.groupConcepto.DataField = "Con";
            this.groupConcepto.Height = 0.0729167F;
            this.groupConcepto.Name = "groupConcepto";
            this.groupConcepto.Format += new System.EventHandler(this.groupConcepto_Format);
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.098F;
            this.textBox10.Left = 0F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = "Concepto:";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.698F;
            // 
            // txtHeaderConcepto
            // 
            this.txtHeaderConcepto.DataField = "Con";
            this.txtHeaderConcepto.Height = 0.098F;
            this.txtHeaderConcepto.Left = 0.698F;
            this.txtHeaderConcepto.MultiLine = false;
            this.txtHeaderConcepto.Name = "txtHeaderConcepto";
            this.txtHeaderConcepto.OutputFormat = resources.GetString("txtHeaderConcepto.OutputFormat");
            this.txtHeaderConcepto.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
            this.txtHeaderConcepto.Text = null;
            this.txtHeaderConcepto.Top = 0F;
            this.txtHeaderConcepto.Width = 0.398F;
            // 
            // txtConcepto
            // 
            this.txtConcepto.DataField = "ConceptoESNombre";
            this.txtConcepto.Height = 0.098F;
            this.txtConcepto.Left = 1.096F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0F;
            this.txtConcepto.Width = 6.898F;
            // 
            // groupFooterConcepto
            // 
            this.groupFooterConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox84,
                        this.txtTotalConcepto,
                        this.txtTotalConceptoR,
                        this.textBox87,
                        this.txtTotalConceptoST,
                        this.txtTotalConceptoC,
                        this.textBox77,
                        this.textBox107,
                        this.textBox108});
            this.groupFooterConcepto.Height = 0.1666667F;
            this.groupFooterConcepto.Name = "groupFooterConcepto";
            this.groupFooterConcepto.Format += new System.EventHandler(this.groupFooterConcepto_Format);
            // 
            // textBox84
            // 
            this.textBox84.Height = 0.098F;
            this.textBox84.Left = 0F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox84.Text = null;
            this.textBox84.Top = 0.098F;
            this.textBox84.Width = 7.994F;
            // 
            // txtTotalConcepto
            // 
            this.txtTotalConcepto.CanGrow = false;
            this.txtTotalConcepto.CanShrink = true;
            this.txtTotalConcepto.Height = 0.098F;
            this.txtTotalConcepto.Left = 1.106F;
            this.txtTotalConcepto.Name = "txtTotalConcepto";
            this.txtTotalConcepto.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalConcepto.Text = "Total {Concepto}";
            this.txtTotalConcepto.Top = 0F;
            this.txtTotalConcepto.Width = 2.094F;
            // 
            // txtTotalConceptoR
            // 
            this.txtTotalConceptoR.DataField = "ComisionistaClave";
            this.txtTotalConceptoR.Height = 0.098F;
            this.txtTotalConceptoR.Left = 3.9F;
            this.txtTotalConceptoR.Name = "txtTotalConceptoR";
            this.txtTotalConceptoR.OutputFormat = resources.GetString("txtTotalConceptoR.OutputFormat");
            this.txtTotalConceptoR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalConceptoR.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Count));
            this.txtTotalConceptoR.SummaryGroup = "groupConcepto";
            this.txtTotalConceptoR.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalConceptoR.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalConceptoR.Text = null;
            this.txtTotalConceptoR.Top = 0F;
            this.txtTotalConceptoR.Width = 0.5999999F;
            // 
            // textBox87
            // 
            this.textBox87.Height = 0.098F;
            this.textBox87.Left = 3.2F;
            this.textBox87.MultiLine = false;
            this.textBox87.Name = "textBox87";
            this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
            this.textBox87.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox87.Text = "Registros:";
            this.textBox87.Top = 0F;
            this.textBox87.Width = 0.7F;
            // 
            // txtTotalConceptoST
            // 
            this.txtTotalConceptoST.DataField = "ImporteVenta";
            this.txtTotalConceptoST.Height = 0.098F;
            this.txtTotalConceptoST.Left = 5.2F;
            this.txtTotalConceptoST.MultiLine = false;
            this.txtTotalConceptoST.Name = "txtTotalConceptoST";
            this.txtTotalConceptoST.OutputFormat = resources.GetString("txtTotalConceptoST.OutputFormat");
            this.txtTotalConceptoST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalConceptoST.SummaryGroup = "groupConcepto";
            this.txtTotalConceptoST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalConceptoST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalConceptoST.Text = null;
            this.txtTotalConceptoST.Top = 0F;
            this.txtTotalConceptoST.Width = 1.1F;
            // 
            // txtTotalConceptoC
            // 
            this.txtTotalConceptoC.DataField = "ImporteComision";
            this.txtTotalConceptoC.Height = 0.098F;
            this.txtTotalConceptoC.Left = 6.3F;
            this.txtTotalConceptoC.MultiLine = false;
            this.txtTotalConceptoC.Name = "txtTotalConceptoC";
            this.txtTotalConceptoC.OutputFormat = resources.GetString("txtTotalConceptoC.OutputFormat");
            this.txtTotalConceptoC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalConceptoC.SummaryGroup = "groupConcepto";
            this.txtTotalConceptoC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalConceptoC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalConceptoC.Text = null;
            this.txtTotalConceptoC.Top = 0F;
            this.txtTotalConceptoC.Width = 1.1F;
            // 
            // textBox77
            // 
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.098F;
            this.textBox77.Left = 0F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox77.Text = "          ";
            this.textBox77.Top = 0F;
            this.textBox77.Width = 1.1F;
            // 
            // textBox107
            // 
            this.textBox107.CanShrink = true;
            this.textBox107.Height = 0.098F;
            this.textBox107.Left = 4.5F;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox107.Text = "          ";
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.7000007F;
            // 
            // textBox108
            // 
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.098F;
            this.textBox108.Left = 7.41F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox108.Text = "          ";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 0.5840005F;
            // 
            // groupDocumento
            // 
            this.groupDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox13,
                        this.txtHeaderDocumento});
            this.groupDocumento.DataField = "Documento";
            this.groupDocumento.Height = 0.09374999F;
            this.groupDocumento.Name = "groupDocumento";
            this.groupDocumento.Format += new System.EventHandler(this.groupDocumento_Format);
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.098F;
            this.textBox13.Left = 0F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox13.Text = "Documento:";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.698F;
            // 
            // txtHeaderDocumento
            // 
            this.txtHeaderDocumento.DataField = "Documento";
            this.txtHeaderDocumento.Height = 0.098F;
            this.txtHeaderDocumento.Left = 0.698F;
            this.txtHeaderDocumento.MultiLine = false;
            this.txtHeaderDocumento.Name = "txtHeaderDocumento";
            this.txtHeaderDocumento.OutputFormat = resources.GetString("txtHeaderDocumento.OutputFormat");
            this.txtHeaderDocumento.Style = "font-family: Courier New; font-size: 6pt; ddo-char-set: 1";
            this.txtHeaderDocumento.Text = null;
            this.txtHeaderDocumento.Top = 0F;
            this.txtHeaderDocumento.Width = 7.296F;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox90,
                        this.txtTotalDocumento,
                        this.txtTotalDocumentoR,
                        this.textBox93,
                        this.txtTotalDocumentoST,
                        this.txtTotalDocumentoC,
                        this.textBox76,
                        this.textBox109,
                        this.textBox110});
            this.groupFooterDocumento.Height = 0.1770833F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // textBox90
            // 
            this.textBox90.Height = 0.098F;
            this.textBox90.Left = 0F;
            this.textBox90.Name = "textBox90";
            this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            this.textBox90.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox90.Text = null;
            this.textBox90.Top = 0.098F;
            this.textBox90.Width = 7.994F;
            // 
            // txtTotalDocumento
            // 
            this.txtTotalDocumento.CanGrow = false;
            this.txtTotalDocumento.CanShrink = true;
            this.txtTotalDocumento.Height = 0.098F;
            this.txtTotalDocumento.Left = 1.106F;
            this.txtTotalDocumento.Name = "txtTotalDocumento";
            this.txtTotalDocumento.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalDocumento.Text = "Total {Documento}";
            this.txtTotalDocumento.Top = 0F;
            this.txtTotalDocumento.Width = 2.094F;
            // 
            // txtTotalDocumentoR
            // 
            this.txtTotalDocumentoR.DataField = "ComisionistaClave";
            this.txtTotalDocumentoR.Height = 0.098F;
            this.txtTotalDocumentoR.Left = 3.9F;
            this.txtTotalDocumentoR.Name = "txtTotalDocumentoR";
            this.txtTotalDocumentoR.OutputFormat = resources.GetString("txtTotalDocumentoR.OutputFormat");
            this.txtTotalDocumentoR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalDocumentoR.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Count));
            this.txtTotalDocumentoR.SummaryGroup = "groupDocumento";
            this.txtTotalDocumentoR.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoR.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoR.Text = null;
            this.txtTotalDocumentoR.Top = 0F;
            this.txtTotalDocumentoR.Width = 0.5999999F;
            // 
            // textBox93
            // 
            this.textBox93.Height = 0.098F;
            this.textBox93.Left = 3.2F;
            this.textBox93.MultiLine = false;
            this.textBox93.Name = "textBox93";
            this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
            this.textBox93.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox93.Text = "Registros:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.7F;
            // 
            // txtTotalDocumentoST
            // 
            this.txtTotalDocumentoST.DataField = "ImporteVenta";
            this.txtTotalDocumentoST.Height = 0.098F;
            this.txtTotalDocumentoST.Left = 5.2F;
            this.txtTotalDocumentoST.MultiLine = false;
            this.txtTotalDocumentoST.Name = "txtTotalDocumentoST";
            this.txtTotalDocumentoST.OutputFormat = resources.GetString("txtTotalDocumentoST.OutputFormat");
            this.txtTotalDocumentoST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalDocumentoST.SummaryGroup = "groupDocumento";
            this.txtTotalDocumentoST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoST.Text = null;
            this.txtTotalDocumentoST.Top = 0F;
            this.txtTotalDocumentoST.Width = 1.1F;
            // 
            // txtTotalDocumentoC
            // 
            this.txtTotalDocumentoC.DataField = "ImporteComision";
            this.txtTotalDocumentoC.Height = 0.098F;
            this.txtTotalDocumentoC.Left = 6.3F;
            this.txtTotalDocumentoC.MultiLine = false;
            this.txtTotalDocumentoC.Name = "txtTotalDocumentoC";
            this.txtTotalDocumentoC.OutputFormat = resources.GetString("txtTotalDocumentoC.OutputFormat");
            this.txtTotalDocumentoC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalDocumentoC.SummaryGroup = "groupDocumento";
            this.txtTotalDocumentoC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalDocumentoC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalDocumentoC.Text = null;
            this.txtTotalDocumentoC.Top = 0F;
            this.txtTotalDocumentoC.Width = 1.1F;
            // 
            // textBox76
            // 
            this.textBox76.CanShrink = true;
            this.textBox76.Height = 0.098F;
            this.textBox76.Left = 0F;
            this.textBox76.Name = "textBox76";
            this.textBox76.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox76.Text = "          ";
            this.textBox76.Top = 0F;
            this.textBox76.Width = 1.1F;
            // 
            // textBox109
            // 
            this.textBox109.CanShrink = true;
            this.textBox109.Height = 0.098F;
            this.textBox109.Left = 4.5F;
            this.textBox109.Name = "textBox109";
            this.textBox109.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox109.Text = "          ";
            this.textBox109.Top = 0F;
            this.textBox109.Width = 0.7000007F;
            // 
            // textBox110
            // 
            this.textBox110.CanShrink = true;
            this.textBox110.Height = 0.098F;
            this.textBox110.Left = 7.41F;
            this.textBox110.Name = "textBox110";
            this.textBox110.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox110.Text = "          ";
            this.textBox110.Top = 0F;
            this.textBox110.Width = 0.5840005F;
            // 
            // groupFecha
            // 
            this.groupFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox16,
                        this.txtHeaderFecha});
            this.groupFecha.DataField = "Fecha";
            this.groupFecha.Height = 0.07291669F;
            this.groupFecha.Name = "groupFecha";
            this.groupFecha.Format += new System.EventHandler(this.groupFecha_Format);
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.098F;
            this.textBox16.Left = 0F;
            this.textBox16.MultiLine = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = "Fecha:";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.698F;
            // 
            // txtHeaderFecha
            // 
            this.txtHeaderFecha.DataField = "Fecha";
            this.txtHeaderFecha.Height = 0.098F;
            this.txtHeaderFecha.Left = 0.698F;
            this.txtHeaderFecha.MultiLine = false;
            this.txtHeaderFecha.Name = "txtHeaderFecha";
            this.txtHeaderFecha.OutputFormat = resources.GetString("txtHeaderFecha.OutputFormat");
            this.txtHeaderFecha.Style = "font-family: Courier New; font-size: 6pt; ddo-char-set: 1";
            this.txtHeaderFecha.Text = null;
            this.txtHeaderFecha.Top = 0F;
            this.txtHeaderFecha.Width = 7.296F;
            // 
            // groupFooterFecha
            // 
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox96,
                        this.txtTotalFecha,
                        this.txtTotalFechaR,
                        this.textBox99,
                        this.txtTotalFechaST,
                        this.txtTotalFechaC,
                        this.textBox26,
                        this.textBox111,
                        this.textBox112});
            this.groupFooterFecha.Height = 0.15625F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
            // 
            // textBox96
            // 
            this.textBox96.Height = 0.098F;
            this.textBox96.Left = 0F;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0.098F;
            this.textBox96.Width = 7.994F;
            // 
            // txtTotalFecha
            // 
            this.txtTotalFecha.CanGrow = false;
            this.txtTotalFecha.CanShrink = true;
            this.txtTotalFecha.Height = 0.098F;
            this.txtTotalFecha.Left = 1.106F;
            this.txtTotalFecha.Name = "txtTotalFecha";
            this.txtTotalFecha.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalFecha.Text = "Total {Fecha}";
            this.txtTotalFecha.Top = 0F;
            this.txtTotalFecha.Width = 2.094F;
            // 
            // txtTotalFechaR
            // 
            this.txtTotalFechaR.DataField = "ComisionistaClave";
            this.txtTotalFechaR.Height = 0.098F;
            this.txtTotalFechaR.Left = 3.9F;
            this.txtTotalFechaR.Name = "txtTotalFechaR";
            this.txtTotalFechaR.OutputFormat = resources.GetString("txtTotalFechaR.OutputFormat");
            this.txtTotalFechaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalFechaR.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Count));
            this.txtTotalFechaR.SummaryGroup = "groupFecha";
            this.txtTotalFechaR.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalFechaR.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalFechaR.Text = null;
            this.txtTotalFechaR.Top = 0F;
            this.txtTotalFechaR.Width = 0.5999999F;
            // 
            // textBox99
            // 
            this.textBox99.Height = 0.098F;
            this.textBox99.Left = 3.2F;
            this.textBox99.MultiLine = false;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox99.Text = "Registros:";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.7F;
            // 
            // txtTotalFechaST
            // 
            this.txtTotalFechaST.DataField = "ImporteVenta";
            this.txtTotalFechaST.Height = 0.098F;
            this.txtTotalFechaST.Left = 5.2F;
            this.txtTotalFechaST.MultiLine = false;
            this.txtTotalFechaST.Name = "txtTotalFechaST";
            this.txtTotalFechaST.OutputFormat = resources.GetString("txtTotalFechaST.OutputFormat");
            this.txtTotalFechaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalFechaST.SummaryGroup = "groupFecha";
            this.txtTotalFechaST.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalFechaST.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalFechaST.Text = null;
            this.txtTotalFechaST.Top = 0F;
            this.txtTotalFechaST.Width = 1.1F;
            // 
            // txtTotalFechaC
            // 
            this.txtTotalFechaC.DataField = "ImporteComision";
            this.txtTotalFechaC.Height = 0.098F;
            this.txtTotalFechaC.Left = 6.3F;
            this.txtTotalFechaC.MultiLine = false;
            this.txtTotalFechaC.Name = "txtTotalFechaC";
            this.txtTotalFechaC.OutputFormat = resources.GetString("txtTotalFechaC.OutputFormat");
            this.txtTotalFechaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalFechaC.SummaryGroup = "groupFecha";
            this.txtTotalFechaC.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtTotalFechaC.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtTotalFechaC.Text = null;
            this.txtTotalFechaC.Top = 0F;
            this.txtTotalFechaC.Width = 1.1F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.098F;
            this.textBox26.Left = 0F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox26.Text = "          ";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.1F;
            // 
            // textBox111
            // 
            this.textBox111.CanShrink = true;
            this.textBox111.Height = 0.098F;
            this.textBox111.Left = 4.5F;
            this.textBox111.Name = "textBox111";
            this.textBox111.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox111.Text = "          ";
            this.textBox111.Top = 0F;
            this.textBox111.Width = 0.7000007F;
            // 
            // textBox112
            // 
            this.textBox112.CanShrink = true;
            this.textBox112.Height = 0.098F;
            this.textBox112.Left = 7.41F;
            this.textBox112.Name = "textBox112";
            this.textBox112.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox112.Text = "          ";
            this.textBox112.Top = 0F;
            this.textBox112.Width = 0.5840005F;
            // 
            // groupPoliza
            // 
            this.groupPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox44,
                        this.txtHeaderPolizaClaveNombre,
                        this.txtHeaderPolizaNumero,
                        this.txtHeaderPolizaNombre});
            this.groupPoliza.DataField = "Poliza";
            this.groupPoliza.Height = 0.0833334F;
            this.groupPoliza.Name = "groupPoliza";
            this.groupPoliza.Format += new System.EventHandler(this.groupPoliza_Format);
            // 
            // textBox44
            // 
            this.textBox44.Height = 0.098F;
            this.textBox44.Left = 0F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox44.Text = "Póliza:";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.742F;
            // 
            // txtHeaderPolizaClaveNombre
            // 
            this.txtHeaderPolizaClaveNombre.DataField = "CuentaClave";
            this.txtHeaderPolizaClaveNombre.Height = 0.098F;
            this.txtHeaderPolizaClaveNombre.Left = 0.77F;
            this.txtHeaderPolizaClaveNombre.MultiLine = false;
            this.txtHeaderPolizaClaveNombre.Name = "txtHeaderPolizaClaveNombre";
            this.txtHeaderPolizaClaveNombre.OutputFormat = resources.GetString("txtHeaderPolizaClaveNombre.OutputFormat");
            this.txtHeaderPolizaClaveNombre.Style = "font-family: Courier New; font-size: 6pt; ddo-char-set: 1";
            this.txtHeaderPolizaClaveNombre.Text = null;
            this.txtHeaderPolizaClaveNombre.Top = 0F;
            this.txtHeaderPolizaClaveNombre.Width = 6.966F;
            // 
            // txtHeaderPolizaNumero
            // 
            this.txtHeaderPolizaNumero.DataField = "Poliza";
            this.txtHeaderPolizaNumero.Height = 0.098F;
            this.txtHeaderPolizaNumero.Left = 0.77F;
            this.txtHeaderPolizaNumero.MultiLine = false;
            this.txtHeaderPolizaNumero.Name = "txtHeaderPolizaNumero";
            this.txtHeaderPolizaNumero.OutputFormat = resources.GetString("txtHeaderPolizaNumero.OutputFormat");
            this.txtHeaderPolizaNumero.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtHeaderPolizaNumero.Text = null;
            this.txtHeaderPolizaNumero.Top = 0.24F;
            this.txtHeaderPolizaNumero.Width = 0.4000002F;
            // 
            // txtHeaderPolizaNombre
            // 
            this.txtHeaderPolizaNombre.DataField = "TipoPoliza";
            this.txtHeaderPolizaNombre.Height = 0.098F;
            this.txtHeaderPolizaNombre.Left = 1.19F;
            this.txtHeaderPolizaNombre.MultiLine = false;
            this.txtHeaderPolizaNombre.Name = "txtHeaderPolizaNombre";
            this.txtHeaderPolizaNombre.OutputFormat = resources.GetString("txtHeaderPolizaNombre.OutputFormat");
            this.txtHeaderPolizaNombre.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtHeaderPolizaNombre.Text = null;
            this.txtHeaderPolizaNombre.Top = 0.24F;
            this.txtHeaderPolizaNombre.Width = 0.4000002F;
            // 
            // groupFooterPoliza
            // 
            this.groupFooterPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox102,
                        this.txtTotalPoliza,
                        this.txtTotalPolizaR,
                        this.textBox105,
                        this.txtTotalPolizaST,
                        this.txtTotalPolizaC,
                        this.textBox2,
                        this.textBox3,
                        this.textBox5,
                        this.textBox6,
                        this.textBox8,
                        this.textBox11,
                        this.textBox12,
                        this.textBox14,
                        this.textBox113,
                        this.textBox114});
            this.groupFooterPoliza.Height = 0.08333337F;
            this.groupFooterPoliza.Name = "groupFooterPoliza";
            this.groupFooterPoliza.Format += new System.EventHandler(this.groupFooterPoliza_Format);
            // 
            // textBox102
            // 
            this.textBox102.Height = 0.098F;
        }
        #endregion
    }
}
