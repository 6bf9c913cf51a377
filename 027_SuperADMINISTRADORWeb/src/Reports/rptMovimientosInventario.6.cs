namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptMovimientosInventario
	{
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventario));
            this.txtHeaderPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-" +
                "char-set: 1";
            this.txtHeaderPoliza.Text = "\r\n";
            this.txtHeaderPoliza.Top = 0F;
            this.txtHeaderPoliza.Width = 0.854F;
            // 
            // groupFooterPoliza
            // 
            this.groupFooterPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalPoliza,
            this.lblTotalPolizaCargos,
            this.lblTotalPolizaAbonos,
            this.txtTotalPolizaAbonos,
            this.txtTotalPolizaCargos,
            this.txtTotalPolizaNumAbonos,
            this.txtTotalPolizaNumCargos,
            this.textBox8,
            this.textBox9,
            this.txtObservaciones,
            this.lblObservaciones,
            this.label3,
            this.label4,
            this.line3,
            this.label5,
            this.line4,
            this.txtTotalPolizaCantidadEntradas,
            this.label7,
            this.line5,
            this.textBox49,
            this.txtTotalPolizaCantidadSalidas});
            this.groupFooterPoliza.Height = 1.145917F;
            this.groupFooterPoliza.Name = "groupFooterPoliza";
            this.groupFooterPoliza.Visible = false;
            this.groupFooterPoliza.Format += new System.EventHandler(this.groupFooterPoliza_Format);
            // 
            // lblTotalPoliza
            // 
            this.lblTotalPoliza.Height = 0.13F;
            this.lblTotalPoliza.HyperLink = null;
            this.lblTotalPoliza.Left = 0F;
            this.lblTotalPoliza.MultiLine = false;
            this.lblTotalPoliza.Name = "lblTotalPoliza";
            this.lblTotalPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalPoliza.Text = "Total Póliza: ";
            this.lblTotalPoliza.Top = 0F;
            this.lblTotalPoliza.Width = 3.169F;
            // 
            // lblTotalPolizaCargos
            // 
            this.lblTotalPolizaCargos.Height = 0.13F;
            this.lblTotalPolizaCargos.Left = 6.3F;
            this.lblTotalPolizaCargos.Name = "lblTotalPolizaCargos";
            this.lblTotalPolizaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalPolizaCargos.Text = "Entradas:\r\n";
            this.lblTotalPolizaCargos.Top = 7.450581E-09F;
            this.lblTotalPolizaCargos.Width = 0.5930004F;
            // 
            // lblTotalPolizaAbonos
            // 
            this.lblTotalPolizaAbonos.Height = 0.13F;
            this.lblTotalPolizaAbonos.Left = 6.3F;
            this.lblTotalPolizaAbonos.Name = "lblTotalPolizaAbonos";
            this.lblTotalPolizaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalPolizaAbonos.Text = "Salidas:\r\n";
            this.lblTotalPolizaAbonos.Top = 0.11F;
            this.lblTotalPolizaAbonos.Width = 0.5930004F;
            // 
            // txtTotalPolizaAbonos
            // 
            this.txtTotalPolizaAbonos.DataField = "ImporteAbono";
            this.txtTotalPolizaAbonos.Height = 0.13F;
            this.txtTotalPolizaAbonos.Left = 9.426001F;
            this.txtTotalPolizaAbonos.Name = "txtTotalPolizaAbonos";
            this.txtTotalPolizaAbonos.OutputFormat = resources.GetString("txtTotalPolizaAbonos.OutputFormat");
            this.txtTotalPolizaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaAbonos.SummaryGroup = "groupHeaderPoliza";
            this.txtTotalPolizaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalPolizaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalPolizaAbonos.Text = null;
            this.txtTotalPolizaAbonos.Top = 0.11F;
            this.txtTotalPolizaAbonos.Width = 0.9679995F;
            // 
            // txtTotalPolizaCargos
            // 
            this.txtTotalPolizaCargos.DataField = "ImporteCargo";
            this.txtTotalPolizaCargos.Height = 0.13F;
            this.txtTotalPolizaCargos.Left = 9.426001F;
            this.txtTotalPolizaCargos.Name = "txtTotalPolizaCargos";
            this.txtTotalPolizaCargos.OutputFormat = resources.GetString("txtTotalPolizaCargos.OutputFormat");
            this.txtTotalPolizaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaCargos.SummaryGroup = "groupHeaderPoliza";
            this.txtTotalPolizaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalPolizaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalPolizaCargos.Text = null;
            this.txtTotalPolizaCargos.Top = 2.235174E-08F;
            this.txtTotalPolizaCargos.Width = 0.9679995F;
            // 
            // txtTotalPolizaNumAbonos
            // 
            this.txtTotalPolizaNumAbonos.Height = 0.13F;
            this.txtTotalPolizaNumAbonos.Left = 7.03F;
            this.txtTotalPolizaNumAbonos.Name = "txtTotalPolizaNumAbonos";
            this.txtTotalPolizaNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaNumAbonos.Text = null;
            this.txtTotalPolizaNumAbonos.Top = 0.11F;
            this.txtTotalPolizaNumAbonos.Width = 0.5080003F;
            // 
            // txtTotalPolizaNumCargos
            // 
            this.txtTotalPolizaNumCargos.Height = 0.13F;
            this.txtTotalPolizaNumCargos.Left = 7.03F;
            this.txtTotalPolizaNumCargos.Name = "txtTotalPolizaNumCargos";
            this.txtTotalPolizaNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaNumCargos.Text = null;
            this.txtTotalPolizaNumCargos.Top = 2.235174E-08F;
            this.txtTotalPolizaNumCargos.Width = 0.5080003F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = ".";
            this.textBox8.Height = 0.13F;
            this.textBox8.Left = 10.687F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox8.Text = "\r\n.";
            this.textBox8.Top = 7.450581E-09F;
            this.textBox8.Width = 0.09499979F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = ".";
            this.textBox9.Height = 0.13F;
            this.textBox9.Left = 10.687F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox9.Text = "\r\n.";
            this.textBox9.Top = 0.11F;
            this.textBox9.Width = 0.09499979F;
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.DataField = "Observaciones";
            this.txtObservaciones.Height = 0.213F;
            this.txtObservaciones.Left = 0F;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtObservaciones.Text = null;
            this.txtObservaciones.Top = 0.34F;
            this.txtObservaciones.Width = 10.26F;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.Height = 0.13F;
            this.lblObservaciones.HyperLink = null;
            this.lblObservaciones.Left = 0F;
            this.lblObservaciones.MultiLine = false;
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblObservaciones.Text = "Observaciones: ";
            this.lblObservaciones.Top = 0.21F;
            this.lblObservaciones.Width = 2.304F;
            // 
            // label3
            // 
            this.label3.Height = 0.155F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.032F;
            this.label3.MultiLine = false;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.label3.Text = "Capturó";
            this.label3.Top = 0.6160001F;
            this.label3.Width = 2.45F;
            // 
            // label4
            // 
            this.label4.Height = 0.155F;
            this.label4.HyperLink = null;
            this.label4.Left = 5.206F;
            this.label4.MultiLine = false;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.label4.Text = "Entrega";
            this.label4.Top = 0.6160001F;
            this.label4.Width = 2.45F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.206F;
            this.line3.LineWeight = 2F;
            this.line3.Name = "line3";
            this.line3.Top = 1.059F;
            this.line3.Width = 2.450002F;
            this.line3.X1 = 5.206F;
            this.line3.X2 = 7.656002F;
            this.line3.Y1 = 1.059F;
            this.line3.Y2 = 1.059F;
            // 
            // label5
            //                      
            this.label5.Height = 0.155F;
            this.label5.HyperLink = null;
            this.label5.Left = 7.885F;
            this.label5.MultiLine = false;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.label5.Text = "Recibe";
            this.label5.Top = 0.6160001F;
            this.label5.Width = 2.45F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 7.861001F;
            this.line4.LineWeight = 2F;
            this.line4.Name = "line4";
            this.line4.Top = 1.059F;
            this.line4.Width = 2.449989F;
            this.line4.X1 = 7.861001F;
            this.line4.X2 = 10.31099F;
            this.line4.Y1 = 1.059F;
            this.line4.Y2 = 1.059F;
            // 
            // txtTotalPolizaCantidadEntradas
            // 
            this.txtTotalPolizaCantidadEntradas.CanGrow = false;
            this.txtTotalPolizaCantidadEntradas.Height = 0.13F;
            this.txtTotalPolizaCantidadEntradas.Left = 7.980999F;
            this.txtTotalPolizaCantidadEntradas.Name = "txtTotalPolizaCantidadEntradas";
            this.txtTotalPolizaCantidadEntradas.OutputFormat = resources.GetString("txtTotalPolizaCantidadEntradas.OutputFormat");
            this.txtTotalPolizaCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaCantidadEntradas.SummaryGroup = "groupHeaderPoliza";
            this.txtTotalPolizaCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalPolizaCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalPolizaCantidadEntradas.Text = "\r\n";
            this.txtTotalPolizaCantidadEntradas.Top = 2.664535E-15F;
            this.txtTotalPolizaCantidadEntradas.Width = 0.57F;
            // 
            // label7
            // 
            this.label7.Height = 0.155F;
            this.label7.HyperLink = null;
            this.label7.Left = 2.632F;
            this.label7.MultiLine = false;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.label7.Text = "Autoriza";
            this.label7.Top = 0.6160001F;
            this.label7.Width = 2.45F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 2.632F;
            this.line5.LineWeight = 2F;
            this.line5.Name = "line5";
            this.line5.Top = 1.059F;
            this.line5.Width = 2.45F;
            this.line5.X1 = 2.632F;
            this.line5.X2 = 5.082F;
            this.line5.Y1 = 1.059F;
            this.line5.Y2 = 1.059F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = "UsuarioCapturo";
            this.textBox49.Height = 0.23F;
            this.textBox49.Left = 0F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 7.8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 0";
            this.textBox49.Text = null;
            this.textBox49.Top = 0.8290001F;
            this.textBox49.Width = 2.482F;
            // 
            // txtTotalPolizaCantidadSalidas
            // 
            this.txtTotalPolizaCantidadSalidas.CanGrow = false;
            this.txtTotalPolizaCantidadSalidas.Height = 0.13F;
            this.txtTotalPolizaCantidadSalidas.Left = 7.980999F;
            this.txtTotalPolizaCantidadSalidas.Name = "txtTotalPolizaCantidadSalidas";
            this.txtTotalPolizaCantidadSalidas.OutputFormat = resources.GetString("txtTotalPolizaCantidadSalidas.OutputFormat");
            this.txtTotalPolizaCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalPolizaCantidadSalidas.SummaryGroup = "groupHeaderPoliza";
            this.txtTotalPolizaCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalPolizaCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalPolizaCantidadSalidas.Text = "\r\n";
            this.txtTotalPolizaCantidadSalidas.Top = 0.106F;
            this.txtTotalPolizaCantidadSalidas.Width = 0.57F;
            // 
            // groupHeaderConcepto
            // 
            this.groupHeaderConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderConceptoNombre,
            this.txtHeaderConceptoClave,
            this.lblHeaderConcepto,
            this.textBox34});
            this.groupHeaderConcepto.Height = 0.17F;
            this.groupHeaderConcepto.Name = "groupHeaderConcepto";
            this.groupHeaderConcepto.Visible = false;
            // 
            // txtHeaderConceptoNombre
            // 
            this.txtHeaderConceptoNombre.DataField = "ConcNombre";
            this.txtHeaderConceptoNombre.Height = 0.13F;
            this.txtHeaderConceptoNombre.Left = 1.115F;
            this.txtHeaderConceptoNombre.Name = "txtHeaderConceptoNombre";
            this.txtHeaderConceptoNombre.OutputFormat = resources.GetString("txtHeaderConceptoNombre.OutputFormat");
            this.txtHeaderConceptoNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.txtHeaderConceptoNombre.Text = "\r\n";
            this.txtHeaderConceptoNombre.Top = 0.03F;
            this.txtHeaderConceptoNombre.Width = 6.318F;
            // 
            // txtHeaderConceptoClave
            // 
            this.txtHeaderConceptoClave.DataField = "ConcClave";
            this.txtHeaderConceptoClave.Height = 0.13F;
            this.txtHeaderConceptoClave.Left = 0.86F;
            this.txtHeaderConceptoClave.Name = "txtHeaderConceptoClave";
            this.txtHeaderConceptoClave.OutputFormat = resources.GetString("txtHeaderConceptoClave.OutputFormat");
            this.txtHeaderConceptoClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: inherit; ddo-char-set: 1";
            this.txtHeaderConceptoClave.Text = "\r\n";
            this.txtHeaderConceptoClave.Top = 0.03F;
            this.txtHeaderConceptoClave.Width = 0.2410001F;
            // 
            // lblHeaderConcepto
            // 
            this.lblHeaderConcepto.Height = 0.13F;
            this.lblHeaderConcepto.Left = 0F;
            this.lblHeaderConcepto.Name = "lblHeaderConcepto";
            this.lblHeaderConcepto.OutputFormat = resources.GetString("lblHeaderConcepto.OutputFormat");
            this.lblHeaderConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.lblHeaderConcepto.Text = "Concepto:";
            this.lblHeaderConcepto.Top = 0.03F;
            this.lblHeaderConcepto.Width = 0.71F;
            // 
            // textBox34
            // 
            this.textBox34.CanGrow = false;
            this.textBox34.DataField = ".";
            this.textBox34.Height = 0.13F;
            this.textBox34.Left = 7.517999F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox34.Text = "\r\n.";
            this.textBox34.Top = 0.03F;
            this.textBox34.Width = 0.09499992F;
            // 
            // groupFooterConcepto
            // 
            this.groupFooterConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalConcepto,
            this.lblTotalConceptoCargos,
            this.lblTotalConceptoAbonos,
            this.txtTotalConceptoAbonos,
            this.txtTotalConceptoCargos,
            this.txtTotalConceptoNumAbonos,
            this.txtTotalConceptoNumCargos,
            this.textBox10,
            this.textBox11,
            this.txtTotalConceptoCantidadEntradas,
            this.txtTotalConceptoCantidadSalidas});
            this.groupFooterConcepto.Height = 0.24F;
            this.groupFooterConcepto.Name = "groupFooterConcepto";
            this.groupFooterConcepto.Visible = false;
            this.groupFooterConcepto.Format += new System.EventHandler(this.groupFooterConcepto_Format);
            // 
            // lblTotalConcepto
            // 
            this.lblTotalConcepto.Height = 0.13F;
            this.lblTotalConcepto.HyperLink = null;
            this.lblTotalConcepto.Left = 0F;
            this.lblTotalConcepto.MultiLine = false;
            this.lblTotalConcepto.Name = "lblTotalConcepto";
            this.lblTotalConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalConcepto.Text = "Total Concepto: ";
            this.lblTotalConcepto.Top = 0F;
            this.lblTotalConcepto.Width = 3.169F;
            // 
            // lblTotalConceptoCargos
            // 
            this.lblTotalConceptoCargos.Height = 0.13F;
            this.lblTotalConceptoCargos.Left = 6.3F;
            this.lblTotalConceptoCargos.Name = "lblTotalConceptoCargos";
            this.lblTotalConceptoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalConceptoCargos.Text = "Entradas:\r\n";
            this.lblTotalConceptoCargos.Top = 7.450581E-09F;
            this.lblTotalConceptoCargos.Width = 0.5930004F;
            // 
            // lblTotalConceptoAbonos
            // 
            this.lblTotalConceptoAbonos.Height = 0.13F;
            this.lblTotalConceptoAbonos.Left = 6.3F;
            this.lblTotalConceptoAbonos.Name = "lblTotalConceptoAbonos";
            this.lblTotalConceptoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalConceptoAbonos.Text = "Salidas:\r\n";
            this.lblTotalConceptoAbonos.Top = 0.11F;
            this.lblTotalConceptoAbonos.Width = 0.5930004F;
            // 
            // txtTotalConceptoAbonos
            // 
            this.txtTotalConceptoAbonos.DataField = "ImporteAbono";
            this.txtTotalConceptoAbonos.Height = 0.13F;
            this.txtTotalConceptoAbonos.Left = 9.426001F;
            this.txtTotalConceptoAbonos.Name = "txtTotalConceptoAbonos";
            this.txtTotalConceptoAbonos.OutputFormat = resources.GetString("txtTotalConceptoAbonos.OutputFormat");
            this.txtTotalConceptoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoAbonos.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalConceptoAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalConceptoAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalConceptoAbonos.Text = null;
            this.txtTotalConceptoAbonos.Top = 0.11F;
            this.txtTotalConceptoAbonos.Width = 0.9679995F;
            // 
            // txtTotalConceptoCargos
            // 
            this.txtTotalConceptoCargos.DataField = "ImporteCargo";
            this.txtTotalConceptoCargos.Height = 0.13F;
            this.txtTotalConceptoCargos.Left = 9.426001F;
            this.txtTotalConceptoCargos.Name = "txtTotalConceptoCargos";
            this.txtTotalConceptoCargos.OutputFormat = resources.GetString("txtTotalConceptoCargos.OutputFormat");
            this.txtTotalConceptoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoCargos.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalConceptoCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalConceptoCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalConceptoCargos.Text = null;
            this.txtTotalConceptoCargos.Top = 2.235174E-08F;
            this.txtTotalConceptoCargos.Width = 0.9679995F;
            // 
            // txtTotalConceptoNumAbonos
            // 
            this.txtTotalConceptoNumAbonos.Height = 0.13F;
            this.txtTotalConceptoNumAbonos.Left = 7.03F;
            this.txtTotalConceptoNumAbonos.Name = "txtTotalConceptoNumAbonos";
            this.txtTotalConceptoNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoNumAbonos.Text = null;
            this.txtTotalConceptoNumAbonos.Top = 0.11F;
            this.txtTotalConceptoNumAbonos.Width = 0.5080003F;
            // 
            // txtTotalConceptoNumCargos
            // 
            this.txtTotalConceptoNumCargos.Height = 0.13F;
            this.txtTotalConceptoNumCargos.Left = 7.03F;
            this.txtTotalConceptoNumCargos.Name = "txtTotalConceptoNumCargos";
            this.txtTotalConceptoNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoNumCargos.Text = null;
            this.txtTotalConceptoNumCargos.Top = 2.235174E-08F;
            this.txtTotalConceptoNumCargos.Width = 0.5080003F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.DataField = ".";
            this.textBox10.Height = 0.13F;
            this.textBox10.Left = 10.667F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox10.Text = "\r\n.";
            this.textBox10.Top = 7.450581E-09F;
            this.textBox10.Width = 0.09499992F;
            // 
            // textBox11
            // 
            this.textBox11.CanGrow = false;
            this.textBox11.DataField = ".";
            this.textBox11.Height = 0.13F;
            this.textBox11.Left = 10.667F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox11.Text = "\r\n.";
            this.textBox11.Top = 0.11F;
            this.textBox11.Width = 0.09499979F;
            // 
            // txtTotalConceptoCantidadEntradas
            // 
            this.txtTotalConceptoCantidadEntradas.CanGrow = false;
            this.txtTotalConceptoCantidadEntradas.Height = 0.13F;
            this.txtTotalConceptoCantidadEntradas.Left = 7.980999F;
            this.txtTotalConceptoCantidadEntradas.Name = "txtTotalConceptoCantidadEntradas";
            this.txtTotalConceptoCantidadEntradas.OutputFormat = resources.GetString("txtTotalConceptoCantidadEntradas.OutputFormat");
            this.txtTotalConceptoCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoCantidadEntradas.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalConceptoCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalConceptoCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalConceptoCantidadEntradas.Text = "\r\n";
            this.txtTotalConceptoCantidadEntradas.Top = 1.490116E-08F;
            this.txtTotalConceptoCantidadEntradas.Width = 0.57F;
            // 
            // txtTotalConceptoCantidadSalidas
            // 
            this.txtTotalConceptoCantidadSalidas.CanGrow = false;
            this.txtTotalConceptoCantidadSalidas.Height = 0.13F;
            this.txtTotalConceptoCantidadSalidas.Left = 7.980999F;
            this.txtTotalConceptoCantidadSalidas.Name = "txtTotalConceptoCantidadSalidas";
            this.txtTotalConceptoCantidadSalidas.OutputFormat = resources.GetString("txtTotalConceptoCantidadSalidas.OutputFormat");
            this.txtTotalConceptoCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalConceptoCantidadSalidas.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalConceptoCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalConceptoCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalConceptoCantidadSalidas.Text = "\r\n";
            this.txtTotalConceptoCantidadSalidas.Top = 0.11F;
            this.txtTotalConceptoCantidadSalidas.Width = 0.57F;
            // 
            // groupHeaderDocumento
            // 
            this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderDocumento,
            this.lblHeaderDocumento,
            this.textBox35});
            this.groupHeaderDocumento.Height = 0.17F;
            this.groupHeaderDocumento.Name = "groupHeaderDocumento";
            this.groupHeaderDocumento.Visible = false;
            // 
            // txtHeaderDocumento
            // 
            this.txtHeaderDocumento.DataField = "DocuNumero";
            this.txtHeaderDocumento.Height = 0.13F;
            this.txtHeaderDocumento.Left = 1.115F;
            this.txtHeaderDocumento.Name = "txtHeaderDocumento";
            this.txtHeaderDocumento.OutputFormat = resources.GetString("txtHeaderDocumento.OutputFormat");
            this.txtHeaderDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.txtHeaderDocumento.Text = "\r\n";
            this.txtHeaderDocumento.Top = 0.03F;
            this.txtHeaderDocumento.Width = 1.081F;
            // 
            // lblHeaderDocumento
            // 
            this.lblHeaderDocumento.Height = 0.13F;
            this.lblHeaderDocumento.Left = 1.192093E-07F;
            this.lblHeaderDocumento.Name = "lblHeaderDocumento";
            this.lblHeaderDocumento.OutputFormat = resources.GetString("lblHeaderDocumento.OutputFormat");
            this.lblHeaderDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.lblHeaderDocumento.Text = "Documento:";
            this.lblHeaderDocumento.Top = 0.03F;
            this.lblHeaderDocumento.Width = 1.101F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.DataField = ".";
            this.textBox35.Height = 0.13F;
            this.textBox35.Left = 7.518001F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox35.Text = "\r\n.";
            this.textBox35.Top = 0.04F;
            this.textBox35.Width = 0.09499992F;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.lblTotalDocumentoCargos,
            this.lblTotalDocumentoAbonos,
            this.txtTotalDocumentoAbonos,
            this.txtTotalDocumentoCargos,
            this.txtTotalDocumentoNumAbonos,
            this.txtTotalDocumentoNumCargos,
            this.textBox12,
            this.textBox13,
            this.txtTotalDocumentoCantidadEntradas,
            this.txtTotalDocumentoCantidadSalidas});
            this.groupFooterDocumento.Height = 0.248F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // lblTotalDocumento
            // 
            this.lblTotalDocumento.Height = 0.13F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 0F;
            this.lblTotalDocumento.MultiLine = false;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalDocumento.Text = "Total Documento: ";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 3.169F;
            // 
            // lblTotalDocumentoCargos
            // 
            this.lblTotalDocumentoCargos.Height = 0.13F;
            this.lblTotalDocumentoCargos.Left = 6.3F;
            this.lblTotalDocumentoCargos.Name = "lblTotalDocumentoCargos";
            this.lblTotalDocumentoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalDocumentoCargos.Text = "Entradas:\r\n";
            this.lblTotalDocumentoCargos.Top = 7.450581E-09F;
            this.lblTotalDocumentoCargos.Width = 0.5930004F;
            // 
            // lblTotalDocumentoAbonos
            // 
            this.lblTotalDocumentoAbonos.Height = 0.13F;
            this.lblTotalDocumentoAbonos.Left = 6.3F;
            this.lblTotalDocumentoAbonos.Name = "lblTotalDocumentoAbonos";
            this.lblTotalDocumentoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalDocumentoAbonos.Text = "Salidas:\r\n";
            this.lblTotalDocumentoAbonos.Top = 0.118F;
            this.lblTotalDocumentoAbonos.Width = 0.5930004F;
            // 
            // txtTotalDocumentoAbonos
            // 
            this.txtTotalDocumentoAbonos.DataField = "ImporteAbono";
            this.txtTotalDocumentoAbonos.Height = 0.13F;
            this.txtTotalDocumentoAbonos.Left = 9.426001F;
            this.txtTotalDocumentoAbonos.Name = "txtTotalDocumentoAbonos";
            this.txtTotalDocumentoAbonos.OutputFormat = resources.GetString("txtTotalDocumentoAbonos.OutputFormat");
            this.txtTotalDocumentoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoAbonos.SummaryGroup = "groupHeaderDocumento";
            this.txtTotalDocumentoAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentoAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentoAbonos.Text = null;
            this.txtTotalDocumentoAbonos.Top = 0.11F;
            this.txtTotalDocumentoAbonos.Width = 0.9679995F;
            // 
            // txtTotalDocumentoCargos
            // 
            this.txtTotalDocumentoCargos.DataField = "ImporteCargo";
            this.txtTotalDocumentoCargos.Height = 0.13F;
            this.txtTotalDocumentoCargos.Left = 9.426001F;
            this.txtTotalDocumentoCargos.Name = "txtTotalDocumentoCargos";
            this.txtTotalDocumentoCargos.OutputFormat = resources.GetString("txtTotalDocumentoCargos.OutputFormat");
            this.txtTotalDocumentoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoCargos.SummaryGroup = "groupHeaderDocumento";
            this.txtTotalDocumentoCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentoCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentoCargos.Text = null;
            this.txtTotalDocumentoCargos.Top = 2.235174E-08F;
            this.txtTotalDocumentoCargos.Width = 0.9679995F;
            // 
            // txtTotalDocumentoNumAbonos
            // 
            this.txtTotalDocumentoNumAbonos.Height = 0.13F;
            this.txtTotalDocumentoNumAbonos.Left = 7.03F;
            this.txtTotalDocumentoNumAbonos.Name = "txtTotalDocumentoNumAbonos";
            this.txtTotalDocumentoNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoNumAbonos.Text = null;
            this.txtTotalDocumentoNumAbonos.Top = 0.118F;
            this.txtTotalDocumentoNumAbonos.Width = 0.5080003F;
            // 
            // txtTotalDocumentoNumCargos
            // 
            this.txtTotalDocumentoNumCargos.Height = 0.13F;
            this.txtTotalDocumentoNumCargos.Left = 7.03F;
            this.txtTotalDocumentoNumCargos.Name = "txtTotalDocumentoNumCargos";
            this.txtTotalDocumentoNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoNumCargos.Text = null;
            this.txtTotalDocumentoNumCargos.Top = 2.235174E-08F;
            this.txtTotalDocumentoNumCargos.Width = 0.5080003F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.13F;
            this.textBox12.Left = 10.687F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox12.Text = "\r\n.";
            this.textBox12.Top = 7.450581E-09F;
            this.textBox12.Width = 0.09499992F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.13F;
            this.textBox13.Left = 10.687F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox13.Text = "\r\n.";
            this.textBox13.Top = 0.11F;
            this.textBox13.Width = 0.09499992F;
            // 
            // txtTotalDocumentoCantidadEntradas
            // 
            this.txtTotalDocumentoCantidadEntradas.CanGrow = false;
            this.txtTotalDocumentoCantidadEntradas.Height = 0.13F;
            this.txtTotalDocumentoCantidadEntradas.Left = 7.951001F;
            this.txtTotalDocumentoCantidadEntradas.Name = "txtTotalDocumentoCantidadEntradas";
            this.txtTotalDocumentoCantidadEntradas.OutputFormat = resources.GetString("txtTotalDocumentoCantidadEntradas.OutputFormat");
            this.txtTotalDocumentoCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoCantidadEntradas.SummaryGroup = "groupHeaderDocumento";
            this.txtTotalDocumentoCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentoCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentoCantidadEntradas.Text = "\r\n";
            this.txtTotalDocumentoCantidadEntradas.Top = 7.450581E-09F;
            this.txtTotalDocumentoCantidadEntradas.Width = 0.57F;
            // 
            // txtTotalDocumentoCantidadSalidas
            // 
            this.txtTotalDocumentoCantidadSalidas.CanGrow = false;
            this.txtTotalDocumentoCantidadSalidas.Height = 0.13F;
            this.txtTotalDocumentoCantidadSalidas.Left = 7.950999F;
            this.txtTotalDocumentoCantidadSalidas.Name = "txtTotalDocumentoCantidadSalidas";
            this.txtTotalDocumentoCantidadSalidas.OutputFormat = resources.GetString("txtTotalDocumentoCantidadSalidas.OutputFormat");
            this.txtTotalDocumentoCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalDocumentoCantidadSalidas.SummaryGroup = "groupHeaderDocumento";
            this.txtTotalDocumentoCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentoCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentoCantidadSalidas.Text = "\r\n";
            this.txtTotalDocumentoCantidadSalidas.Top = 0.11F;
            this.txtTotalDocumentoCantidadSalidas.Width = 0.57F;
            // 
            // groupHeaderLineas
            // 
            this.groupHeaderLineas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox40,
            this.txtHeaderLineaNombre,
            this.txtHeaderLinea,
            this.lblHeaderLinea});
            this.groupHeaderLineas.Height = 0.13F;
            this.groupHeaderLineas.Name = "groupHeaderLineas";
            this.groupHeaderLineas.Visible = false;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = ".";
            this.textBox40.Height = 0.13F;
            this.textBox40.Left = 7.538F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox40.Text = "\r\n.";
            this.textBox40.Top = 7.450581E-09F;
            this.textBox40.Width = 0.09499992F;
            // 
            // txtHeaderLineaNombre
            // 
            this.txtHeaderLineaNombre.DataField = "LineaNombre";
            this.txtHeaderLineaNombre.Height = 0.13F;
            this.txtHeaderLineaNombre.Left = 1.969F;
            this.txtHeaderLineaNombre.Name = "txtHeaderLineaNombre";
            this.txtHeaderLineaNombre.OutputFormat = resources.GetString("txtHeaderLineaNombre.OutputFormat");
            this.txtHeaderLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.txtHeaderLineaNombre.Text = "\r\n";
            this.txtHeaderLineaNombre.Top = 0F;
            this.txtHeaderLineaNombre.Width = 5.464001F;
            // 
            // txtHeaderLinea
            // 
            this.txtHeaderLinea.DataField = "LineaImpresion";
            this.txtHeaderLinea.Height = 0.13F;
            this.txtHeaderLinea.Left = 1.115F;
            this.txtHeaderLinea.Name = "txtHeaderLinea";
            this.txtHeaderLinea.OutputFormat = resources.GetString("txtHeaderLinea.OutputFormat");
            this.txtHeaderLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.txtHeaderLinea.Text = "\r\n";
            this.txtHeaderLinea.Top = 0F;
            this.txtHeaderLinea.Width = 0.854F;
            // 
            // lblHeaderLinea
            // 
            this.lblHeaderLinea.Height = 0.13F;
            this.lblHeaderLinea.Left = 0F;
            this.lblHeaderLinea.Name = "lblHeaderLinea";
            this.lblHeaderLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.lblHeaderLinea.Text = "Linea/SubLinea:";
            this.lblHeaderLinea.Top = 0F;
            this.lblHeaderLinea.Width = 1.101F;
            // 
            // groupFooterLineas
            // 
            this.groupFooterLineas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalLineasSubLineas,
            this.txtTotalLineasSubLineasAbonos,
            this.textBox41,
            this.txtTotalLineasSubLineasCantidadEntradas,
            this.txtTotalLineasSubLineasNumeroAbonos,
            this.txtTotalLineasSubLineasCargos,
            this.lblTotalLineasSubLineasAbonos,
            this.textBox46,
            this.txtTotalLineasSubLineasCantidadSalidas,
            this.txtTotalLineasSubLineasNumeroCargos,
            this.lblTotalLineasSubLineasCargos});
            this.groupFooterLineas.Height = 0.25F;
            this.groupFooterLineas.Name = "groupFooterLineas";
            this.groupFooterLineas.Visible = false;
            this.groupFooterLineas.Format += new System.EventHandler(this.groupFooterLineas_Format);
            // 
            // lblTotalLineasSubLineas
            // 
            this.lblTotalLineasSubLineas.Height = 0.13F;
            this.lblTotalLineasSubLineas.HyperLink = null;
            this.lblTotalLineasSubLineas.Left = 0F;
            this.lblTotalLineasSubLineas.MultiLine = false;
            this.lblTotalLineasSubLineas.Name = "lblTotalLineasSubLineas";
            this.lblTotalLineasSubLineas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalLineasSubLineas.Text = "Total Linea/SubLinea: ";
            this.lblTotalLineasSubLineas.Top = 0F;
            this.lblTotalLineasSubLineas.Width = 3.169F;
            // 
            // txtTotalLineasSubLineasAbonos
            // 
            this.txtTotalLineasSubLineasAbonos.DataField = "ImporteAbono";
            this.txtTotalLineasSubLineasAbonos.Height = 0.13F;
            this.txtTotalLineasSubLineasAbonos.Left = 9.426001F;
            this.txtTotalLineasSubLineasAbonos.Name = "txtTotalLineasSubLineasAbonos";
            this.txtTotalLineasSubLineasAbonos.OutputFormat = resources.GetString("txtTotalLineasSubLineasAbonos.OutputFormat");
            this.txtTotalLineasSubLineasAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasAbonos.SummaryGroup = "groupHeaderLineas";
            this.txtTotalLineasSubLineasAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalLineasSubLineasAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalLineasSubLineasAbonos.Text = null;
            this.txtTotalLineasSubLineasAbonos.Top = 0.11F;
            this.txtTotalLineasSubLineasAbonos.Width = 0.9679995F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.DataField = ".";
            this.textBox41.Height = 0.13F;
            this.textBox41.Left = 10.687F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox41.Text = "\r\n.";
            this.textBox41.Top = 7.450583E-09F;
            this.textBox41.Width = 0.09499992F;
            // 
            // txtTotalLineasSubLineasCantidadEntradas
            // 
            this.txtTotalLineasSubLineasCantidadEntradas.CanGrow = false;
            this.txtTotalLineasSubLineasCantidadEntradas.Height = 0.13F;
            this.txtTotalLineasSubLineasCantidadEntradas.Left = 7.951F;
            this.txtTotalLineasSubLineasCantidadEntradas.Name = "txtTotalLineasSubLineasCantidadEntradas";
            this.txtTotalLineasSubLineasCantidadEntradas.OutputFormat = resources.GetString("txtTotalLineasSubLineasCantidadEntradas.OutputFormat");
            this.txtTotalLineasSubLineasCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasCantidadEntradas.SummaryGroup = "groupHeaderLineas";
            this.txtTotalLineasSubLineasCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalLineasSubLineasCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalLineasSubLineasCantidadEntradas.Text = "\r\n";
            this.txtTotalLineasSubLineasCantidadEntradas.Top = 7.450583E-09F;
            this.txtTotalLineasSubLineasCantidadEntradas.Width = 0.57F;
            // 
            // txtTotalLineasSubLineasNumeroAbonos
            // 
            this.txtTotalLineasSubLineasNumeroAbonos.Height = 0.13F;
            this.txtTotalLineasSubLineasNumeroAbonos.Left = 7.03F;
            this.txtTotalLineasSubLineasNumeroAbonos.Name = "txtTotalLineasSubLineasNumeroAbonos";
            this.txtTotalLineasSubLineasNumeroAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasNumeroAbonos.Text = null;
            this.txtTotalLineasSubLineasNumeroAbonos.Top = 0.118F;
            this.txtTotalLineasSubLineasNumeroAbonos.Width = 0.5080003F;
            // 
            // txtTotalLineasSubLineasCargos
            // 
            this.txtTotalLineasSubLineasCargos.DataField = "ImporteCargo";
            this.txtTotalLineasSubLineasCargos.Height = 0.13F;
            this.txtTotalLineasSubLineasCargos.Left = 9.426001F;
            this.txtTotalLineasSubLineasCargos.Name = "txtTotalLineasSubLineasCargos";
            this.txtTotalLineasSubLineasCargos.OutputFormat = resources.GetString("txtTotalLineasSubLineasCargos.OutputFormat");
            this.txtTotalLineasSubLineasCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasCargos.SummaryGroup = "groupHeaderLineas";
            this.txtTotalLineasSubLineasCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalLineasSubLineasCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalLineasSubLineasCargos.Text = null;
            this.txtTotalLineasSubLineasCargos.Top = 3.72529E-08F;
            this.txtTotalLineasSubLineasCargos.Width = 0.9679995F;
            // 
            // lblTotalLineasSubLineasAbonos
            // 
            this.lblTotalLineasSubLineasAbonos.Height = 0.13F;
            this.lblTotalLineasSubLineasAbonos.Left = 6.3F;
            this.lblTotalLineasSubLineasAbonos.Name = "lblTotalLineasSubLineasAbonos";
            this.lblTotalLineasSubLineasAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.lblTotalLineasSubLineasAbonos.Text = "Salidas:\r\n";
            this.lblTotalLineasSubLineasAbonos.Top = 0.118F;
            this.lblTotalLineasSubLineasAbonos.Width = 0.5930004F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.DataField = ".";
            this.textBox46.Height = 0.13F;
            this.textBox46.Left = 10.687F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox46.Text = "\r\n.";
            this.textBox46.Top = 0.11F;
            this.textBox46.Width = 0.09499992F;
            // 
            // txtTotalLineasSubLineasCantidadSalidas
            // 
            this.txtTotalLineasSubLineasCantidadSalidas.CanGrow = false;
            this.txtTotalLineasSubLineasCantidadSalidas.Height = 0.13F;
            this.txtTotalLineasSubLineasCantidadSalidas.Left = 7.951F;
            this.txtTotalLineasSubLineasCantidadSalidas.Name = "txtTotalLineasSubLineasCantidadSalidas";
            this.txtTotalLineasSubLineasCantidadSalidas.OutputFormat = resources.GetString("txtTotalLineasSubLineasCantidadSalidas.OutputFormat");
            this.txtTotalLineasSubLineasCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasCantidadSalidas.SummaryGroup = "groupHeaderLineas";
            this.txtTotalLineasSubLineasCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalLineasSubLineasCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalLineasSubLineasCantidadSalidas.Text = "\r\n";
            this.txtTotalLineasSubLineasCantidadSalidas.Top = 0.11F;
            this.txtTotalLineasSubLineasCantidadSalidas.Width = 0.57F;
            // 
            // txtTotalLineasSubLineasNumeroCargos
            // 
            this.txtTotalLineasSubLineasNumeroCargos.Height = 0.13F;
            this.txtTotalLineasSubLineasNumeroCargos.Left = 7.03F;
            this.txtTotalLineasSubLineasNumeroCargos.Name = "txtTotalLineasSubLineasNumeroCargos";
            this.txtTotalLineasSubLineasNumeroCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTotalLineasSubLineasNumeroCargos.Text = null;
            this.txtTotalLineasSubLineasNumeroCargos.Top = 2.235174E-08F;
            this.txtTotalLineasSubLineasNumeroCargos.Width = 0.5080003F;
            // 
            // lblTotalLineasSubLineasCargos
            // 
            this.lblTotalLineasSubLineasCargos.Height = 0.13F;
        }
    }
}
