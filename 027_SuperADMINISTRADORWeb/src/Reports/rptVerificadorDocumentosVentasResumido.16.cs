/*
 * Places and styles the company and date total footers and binds their per-group running
 * subtotals.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Date totals summarize over groupHeaderFecha, and both footers start hidden.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
            this.textBox24.Width = 0.03300017F;
            this.textBox25.DataField = ".";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 8.176001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0.874F;
            this.textBox25.Width = 0.03300017F;
            this.textBox94.DataField = ".";
            this.textBox94.Height = 0.14F;
            this.textBox94.Left = 8.176001F;
            this.textBox94.Name = "textBox94";
            this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
            this.textBox94.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox94.Text = null;
            this.textBox94.Top = 0.143F;
            this.textBox94.Width = 0.03300017F;
            this.textBox96.DataField = ".";
            this.textBox96.Height = 0.14F;
            this.textBox96.Left = 8.176001F;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0.29F;
            this.textBox96.Width = 0.03300017F;
            this.textBox99.DataField = ".";
            this.textBox99.Height = 0.14F;
            this.textBox99.Left = 8.176001F;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox99.Text = null;
            this.textBox99.Top = 0.582F;
            this.textBox99.Width = 0.03300017F;
            this.textBox100.DataField = ".";
            this.textBox100.Height = 0.14F;
            this.textBox100.Left = 8.176001F;
            this.textBox100.Name = "textBox100";
            this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
            this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox100.Text = null;
            this.textBox100.Top = 0.724F;
            this.textBox100.Width = 0.03300017F;
            this.textBox305.CanShrink = true;
            this.textBox305.DataField = "TotalKilosDetalle";
            this.textBox305.Height = 0.14F;
            this.textBox305.Left = 1.415F;
            this.textBox305.Name = "textBox305";
            this.textBox305.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox305.SummaryGroup = "groupSucursal";
            this.textBox305.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox305.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox305.Text = null;
            this.textBox305.Top = 0.202F;
            this.textBox305.Width = 0.813F;
            this.textBox306.CanShrink = true;
            this.textBox306.Height = 0.14F;
            this.textBox306.Left = 0.7440002F;
            this.textBox306.Name = "textBox306";
            this.textBox306.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox306.Text = "Total Kilos:";
            this.textBox306.Top = 0.202F;
            this.textBox306.Width = 0.6479999F;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.263F;
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.019F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.157F;
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.txtEmpIVA,
            this.lblEmpIVA,
            this.txtEmpIEPS,
            this.txtEmpISRRet,
            this.lblEmpIEPS,
            this.lblEmpISRRet,
            this.txtEmpIVARet,
            this.lblEmpIVARet,
            this.textBox455,
            this.lblEmpTotalGlobal,
            this.txtEmpTotalGlobal,
            this.txtRegistrosEmp,
            this.txtSubTotalGlobalEmp,
            this.lblEmpDescGlobal,
            this.txtEmpDescGlobal,
            this.textBox145,
            this.lblEmpExento,
            this.txtEmpExento,
            this.txtEmpTasa0,
            this.txtEmpGravado,
            this.lblEmpIEPSesp,
            this.txtEmpIEPSesp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.lblEmpTasa0,
            this.lblEmpGravadoIVA,
            this.textBox92,
            this.textBox26,
            this.textBox27,
            this.textBox101,
            this.textBox102,
            this.textBox104,
            this.textBox105,
            this.textBox307,
            this.textBox308,
            this.textBox197});
            this.footerEmpresa.Height = 1.164F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14F;
            this.textBox429.Left = 0.8290001F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.087F;
            this.txtEmpIVA.CanShrink = true;
            this.txtEmpIVA.Height = 0.14F;
            this.txtEmpIVA.Left = 6.902F;
            this.txtEmpIVA.Name = "txtEmpIVA";
            this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
            this.txtEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIVA.Text = null;
            this.txtEmpIVA.Top = 0.434F;
            this.txtEmpIVA.Width = 0.851F;
            this.lblEmpIVA.CanShrink = true;
            this.lblEmpIVA.Height = 0.14F;
            this.lblEmpIVA.Left = 5.623F;
            this.lblEmpIVA.Name = "lblEmpIVA";
            this.lblEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIVA.Text = "I.V.A.:";
            this.lblEmpIVA.Top = 0.434F;
            this.lblEmpIVA.Width = 0.9810004F;
            this.txtEmpIEPS.CanShrink = true;
            this.txtEmpIEPS.Height = 0.14F;
            this.txtEmpIEPS.Left = 6.902F;
            this.txtEmpIEPS.Name = "txtEmpIEPS";
            this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
            this.txtEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIEPS.Text = null;
            this.txtEmpIEPS.Top = 0.29F;
            this.txtEmpIEPS.Width = 0.851F;
            this.txtEmpISRRet.CanShrink = true;
            this.txtEmpISRRet.Height = 0.14F;
            this.txtEmpISRRet.Left = 6.902F;
            this.txtEmpISRRet.Name = "txtEmpISRRet";
            this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
            this.txtEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpISRRet.Text = null;
            this.txtEmpISRRet.Top = 0.582F;
            this.txtEmpISRRet.Width = 0.851F;
            this.lblEmpIEPS.CanShrink = true;
            this.lblEmpIEPS.Height = 0.14F;
            this.lblEmpIEPS.Left = 5.623F;
            this.lblEmpIEPS.Name = "lblEmpIEPS";
            this.lblEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIEPS.Text = "I.E.P.S.:";
            this.lblEmpIEPS.Top = 0.29F;
            this.lblEmpIEPS.Width = 0.9810004F;
            this.lblEmpISRRet.CanShrink = true;
            this.lblEmpISRRet.Height = 0.14F;
            this.lblEmpISRRet.Left = 5.623F;
            this.lblEmpISRRet.Name = "lblEmpISRRet";
            this.lblEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpISRRet.Text = "ISR Retenido:";
            this.lblEmpISRRet.Top = 0.582F;
            this.lblEmpISRRet.Width = 0.9810004F;
            this.txtEmpIVARet.CanShrink = true;
            this.txtEmpIVARet.Height = 0.14F;
            this.txtEmpIVARet.Left = 6.902F;
            this.txtEmpIVARet.Name = "txtEmpIVARet";
            this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
            this.txtEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIVARet.Text = null;
            this.txtEmpIVARet.Top = 0.724F;
            this.txtEmpIVARet.Width = 0.851F;
            this.lblEmpIVARet.CanShrink = true;
            this.lblEmpIVARet.Height = 0.14F;
            this.lblEmpIVARet.Left = 5.623F;
            this.lblEmpIVARet.Name = "lblEmpIVARet";
            this.lblEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIVARet.Text = "IVA Retenido:";
            this.lblEmpIVARet.Top = 0.724F;
            this.lblEmpIVARet.Width = 0.9810004F;
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.14F;
            this.textBox455.Left = 3.163F;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0F;
            this.textBox455.Width = 0.6080002F;
            this.lblEmpTotalGlobal.CanShrink = true;
            this.lblEmpTotalGlobal.Height = 0.14F;
            this.lblEmpTotalGlobal.Left = 5.623F;
            this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
            this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpTotalGlobal.Text = "Total:";
            this.lblEmpTotalGlobal.Top = 0.874F;
            this.lblEmpTotalGlobal.Width = 0.9810004F;
            this.txtEmpTotalGlobal.CanShrink = true;
            this.txtEmpTotalGlobal.DataField = "VentadetalleTotal";
            this.txtEmpTotalGlobal.Height = 0.14F;
            this.txtEmpTotalGlobal.Left = 6.735F;
            this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
            this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
            this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpTotalGlobal.Text = null;
            this.txtEmpTotalGlobal.Top = 0.874F;
            this.txtEmpTotalGlobal.Width = 1.018F;
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.14F;
            this.txtRegistrosEmp.Left = 3.787F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.3860002F;
            this.txtSubTotalGlobalEmp.CanShrink = true;
            this.txtSubTotalGlobalEmp.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalEmp.Height = 0.14F;
            this.txtSubTotalGlobalEmp.Left = 6.735F;
            this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
            this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
            this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
            this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalEmp.Text = null;
            this.txtSubTotalGlobalEmp.Top = 0F;
            this.txtSubTotalGlobalEmp.Width = 1.018F;
            this.lblEmpDescGlobal.CanShrink = true;
            this.lblEmpDescGlobal.Height = 0.14F;
            this.lblEmpDescGlobal.Left = 5.623F;
            this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
            this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpDescGlobal.Text = "Descuento Global:";
            this.lblEmpDescGlobal.Top = 0.143F;
            this.lblEmpDescGlobal.Width = 0.9810004F;
            this.txtEmpDescGlobal.CanShrink = true;
            this.txtEmpDescGlobal.Height = 0.14F;
            this.txtEmpDescGlobal.Left = 6.902F;
            this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
            this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
            this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpDescGlobal.Text = null;
            this.txtEmpDescGlobal.Top = 0.143F;
            this.txtEmpDescGlobal.Width = 0.851F;
            this.textBox145.CanShrink = true;
            this.textBox145.Height = 0.14F;
            this.textBox145.Left = 6.056025F;
            this.textBox145.Name = "textBox145";
            this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox145.Text = "Subtotal:";
            this.textBox145.Top = 0F;
            this.textBox145.Width = 0.553F;
            this.lblEmpExento.CanShrink = true;
            this.lblEmpExento.Height = 0.14F;
            this.lblEmpExento.Left = 0F;
            this.lblEmpExento.Name = "lblEmpExento";
            this.lblEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpExento.Text = "Subtotal Exento IVA:";
            this.lblEmpExento.Top = 1.024F;
            this.lblEmpExento.Visible = false;
            this.lblEmpExento.Width = 1.198F;
            this.txtEmpExento.CanShrink = true;
            this.txtEmpExento.Height = 0.14F;
            this.txtEmpExento.Left = 1.206F;
            this.txtEmpExento.Name = "txtEmpExento";
            this.txtEmpExento.OutputFormat = resources.GetString("txtEmpExento.OutputFormat");
            this.txtEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpExento.Text = null;
            this.txtEmpExento.Top = 1.024F;
            this.txtEmpExento.Width = 1.02F;
            this.txtEmpTasa0.CanShrink = true;
            this.txtEmpTasa0.Height = 0.14F;
            this.txtEmpTasa0.Left = 3.443F;
            this.txtEmpTasa0.Name = "txtEmpTasa0";
            this.txtEmpTasa0.OutputFormat = resources.GetString("txtEmpTasa0.OutputFormat");
            this.txtEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpTasa0.Text = null;
            this.txtEmpTasa0.Top = 1.024F;
            this.txtEmpTasa0.Width = 1.02F;
            this.txtEmpGravado.CanShrink = true;
            this.txtEmpGravado.Height = 0.14F;
            this.txtEmpGravado.Left = 5.781F;
            this.txtEmpGravado.Name = "txtEmpGravado";
            this.txtEmpGravado.OutputFormat = resources.GetString("txtEmpGravado.OutputFormat");
            this.txtEmpGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpGravado.Text = null;
            this.txtEmpGravado.Top = 1.024F;
            this.txtEmpGravado.Width = 1.02F;
            this.lblEmpIEPSesp.CanShrink = true;
            this.lblEmpIEPSesp.Height = 0.14F;
            this.lblEmpIEPSesp.Left = 6.834F;
            this.lblEmpIEPSesp.Name = "lblEmpIEPSesp";
            this.lblEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpIEPSesp.Text = "IEPS:";
            this.lblEmpIEPSesp.Top = 1.024F;
            this.lblEmpIEPSesp.Visible = false;
            this.lblEmpIEPSesp.Width = 0.32F;
            this.txtEmpIEPSesp.CanShrink = true;
            this.txtEmpIEPSesp.Height = 0.14F;
            this.txtEmpIEPSesp.Left = 7.169F;
            this.txtEmpIEPSesp.Name = "txtEmpIEPSesp";
            this.txtEmpIEPSesp.OutputFormat = resources.GetString("txtEmpIEPSesp.OutputFormat");
            this.txtEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtEmpIEPSesp.Text = null;
            this.txtEmpIEPSesp.Top = 1.024F;
            this.txtEmpIEPSesp.Visible = false;
            this.txtEmpIEPSesp.Width = 1.02F;
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.263F;
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 1.951F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.797F;
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdVenta";
            this.txtComprobantesEmp.DistinctField = "IdVenta";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 2.774F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.373F;
            this.txtCantidadEmp.CanShrink = true;
            this.txtCantidadEmp.DataField = "VentaDetalleCantidad1";
            this.txtCantidadEmp.Height = 0.14F;
            this.txtCantidadEmp.Left = 4.985003F;
            this.txtCantidadEmp.MultiLine = false;
            this.txtCantidadEmp.Name = "txtCantidadEmp";
            this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
            this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEmp.Text = "123456789012";
            this.txtCantidadEmp.Top = 0F;
            this.txtCantidadEmp.Width = 0.728F;
            this.lblEmpTasa0.CanShrink = true;
            this.lblEmpTasa0.Height = 0.14F;
            this.lblEmpTasa0.Left = 2.258F;
            this.lblEmpTasa0.Name = "lblEmpTasa0";
            this.lblEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblEmpTasa0.Top = 1.024F;
            this.lblEmpTasa0.Visible = false;
            this.lblEmpTasa0.Width = 1.17F;
            this.lblEmpGravadoIVA.CanShrink = true;
            this.lblEmpGravadoIVA.Height = 0.14F;
            this.lblEmpGravadoIVA.Left = 4.525F;
            this.lblEmpGravadoIVA.Name = "lblEmpGravadoIVA";
            this.lblEmpGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblEmpGravadoIVA.Top = 1.024F;
            this.lblEmpGravadoIVA.Visible = false;
            this.lblEmpGravadoIVA.Width = 1.253F;
            this.textBox92.DataField = ".";
            this.textBox92.Height = 0.14F;
            this.textBox92.Left = 8.176001F;
            this.textBox92.Name = "textBox92";
            this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
            this.textBox92.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox92.Text = null;
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.03300017F;
            this.textBox26.DataField = ".";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 8.176001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.434F;
            this.textBox26.Width = 0.03300017F;
            this.textBox27.DataField = ".";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 8.176001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0.874F;
            this.textBox27.Width = 0.03300017F;
            this.textBox101.DataField = ".";
            this.textBox101.Height = 0.14F;
            this.textBox101.Left = 8.176001F;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0.143F;
            this.textBox101.Width = 0.03300017F;
            this.textBox102.DataField = ".";
            this.textBox102.Height = 0.14F;
            this.textBox102.Left = 8.176001F;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0.29F;
            this.textBox102.Width = 0.03300017F;
            this.textBox104.DataField = ".";
            this.textBox104.Height = 0.14F;
            this.textBox104.Left = 8.176001F;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0.582F;
            this.textBox104.Width = 0.03300017F;
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.14F;
            this.textBox105.Left = 8.176001F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0.724F;
            this.textBox105.Width = 0.03300017F;
            this.textBox307.CanShrink = true;
            this.textBox307.DataField = "TotalKilosDetalle";
            this.textBox307.Height = 0.14F;
            this.textBox307.Left = 1.415F;
            this.textBox307.Name = "textBox307";
            this.textBox307.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox307.SummaryGroup = "groupEmpresa";
            this.textBox307.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox307.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox307.Text = null;
            this.textBox307.Top = 0.202F;
            this.textBox307.Width = 0.813F;
            this.textBox308.CanShrink = true;
            this.textBox308.Height = 0.14F;
            this.textBox308.Left = 0.7440002F;
            this.textBox308.Name = "textBox308";
            this.textBox308.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox308.Text = "Total Kilos:";
            this.textBox308.Top = 0.202F;
            this.textBox308.Width = 0.6479999F;
            this.groupHeaderFecha.Height = 0F;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            this.groupHeaderFecha.Visible = false;
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox74,
            this.txtFecIVA,
            this.lblFecIVA,
            this.txtFecIEPS,
            this.txtFecISRRet,
            this.lblFecIEPS,
            this.lblFecISRRet,
            this.txtFecIVARet,
            this.lblFecIVARet,
            this.textBox108,
            this.lblFecTotalGlobal,
            this.txtRegistrosFec,
            this.txtFecTotalGlobal,
            this.txtSubTotalGlobalFec,
            this.lblFecDescGlobal,
            this.txtFecDescGlobal,
            this.textBox107,
            this.lblFecExento,
            this.txtFecExento,
            this.txtFecTasa0,
            this.txtFecGravado,
            this.lblFecIEPSesp,
            this.txtFecIEPSesp,
            this.textBox65,
            this.txtComprobantesFec,
            this.txtCantidadFec,
            this.lblFecTasa0,
            this.lblFecGravadoIVA,
            this.textBox69,
            this.textBox21,
            this.textBox23,
            this.textBox86,
            this.textBox88,
            this.textBox90,
            this.textBox91,
            this.textBox303,
            this.textBox304,
            this.textBox46});
            this.groupFooterFecha.Height = 1.164F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 0.8290001F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox74.Text = "Total Fecha.";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 1.087F;
            this.txtFecIVA.CanShrink = true;
            this.txtFecIVA.Height = 0.14F;
            this.txtFecIVA.Left = 6.902F;
            this.txtFecIVA.Name = "txtFecIVA";
            this.txtFecIVA.OutputFormat = resources.GetString("txtFecIVA.OutputFormat");
            this.txtFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIVA.Text = null;
            this.txtFecIVA.Top = 0.434F;
            this.txtFecIVA.Width = 0.851F;
            this.lblFecIVA.CanShrink = true;
            this.lblFecIVA.Height = 0.14F;
            this.lblFecIVA.Left = 5.623F;
            this.lblFecIVA.Name = "lblFecIVA";
            this.lblFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIVA.Text = "I.V.A.:";
            this.lblFecIVA.Top = 0.434F;
            this.lblFecIVA.Width = 0.9810004F;
            this.txtFecIEPS.CanShrink = true;
            this.txtFecIEPS.Height = 0.14F;
            this.txtFecIEPS.Left = 6.902F;
            this.txtFecIEPS.Name = "txtFecIEPS";
            this.txtFecIEPS.OutputFormat = resources.GetString("txtFecIEPS.OutputFormat");
            this.txtFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIEPS.Text = null;
            this.txtFecIEPS.Top = 0.29F;
            this.txtFecIEPS.Width = 0.851F;
            this.txtFecISRRet.CanShrink = true;
            this.txtFecISRRet.Height = 0.14F;
            this.txtFecISRRet.Left = 6.902F;
            this.txtFecISRRet.Name = "txtFecISRRet";
            this.txtFecISRRet.OutputFormat = resources.GetString("txtFecISRRet.OutputFormat");
            this.txtFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecISRRet.Text = null;
            this.txtFecISRRet.Top = 0.582F;
            this.txtFecISRRet.Width = 0.851F;
            this.lblFecIEPS.CanShrink = true;
            this.lblFecIEPS.Height = 0.14F;
            this.lblFecIEPS.Left = 5.623F;
            this.lblFecIEPS.Name = "lblFecIEPS";
            this.lblFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIEPS.Text = "I.E.P.S.:";
            this.lblFecIEPS.Top = 0.29F;
            this.lblFecIEPS.Width = 0.9810004F;
            this.lblFecISRRet.CanShrink = true;
            this.lblFecISRRet.Height = 0.14F;
            this.lblFecISRRet.Left = 5.623F;
            this.lblFecISRRet.Name = "lblFecISRRet";
            this.lblFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecISRRet.Text = "ISR Retenido:";
            this.lblFecISRRet.Top = 0.582F;
            this.lblFecISRRet.Width = 0.9810004F;
            this.txtFecIVARet.CanShrink = true;
            this.txtFecIVARet.Height = 0.14F;
            this.txtFecIVARet.Left = 6.902F;
            this.txtFecIVARet.Name = "txtFecIVARet";
            this.txtFecIVARet.OutputFormat = resources.GetString("txtFecIVARet.OutputFormat");
            this.txtFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIVARet.Text = null;
            this.txtFecIVARet.Top = 0.724F;
            this.txtFecIVARet.Width = 0.851F;
            this.lblFecIVARet.CanShrink = true;
            this.lblFecIVARet.Height = 0.14F;
            this.lblFecIVARet.Left = 5.623F;
            this.lblFecIVARet.Name = "lblFecIVARet";
            this.lblFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIVARet.Text = "IVA Retenido:";
            this.lblFecIVARet.Top = 0.724F;
            this.lblFecIVARet.Width = 0.9810004F;
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.14F;
            this.textBox108.Left = 3.163F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox108.Text = "Renglones:";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 0.6080002F;
            this.lblFecTotalGlobal.CanShrink = true;
            this.lblFecTotalGlobal.Height = 0.14F;
            this.lblFecTotalGlobal.Left = 5.623F;
            this.lblFecTotalGlobal.Name = "lblFecTotalGlobal";
            this.lblFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecTotalGlobal.Text = "Total:";
            this.lblFecTotalGlobal.Top = 0.874F;
            this.lblFecTotalGlobal.Width = 0.9810004F;
            this.txtRegistrosFec.CanShrink = true;
            this.txtRegistrosFec.DataField = "IdDetalle";
            this.txtRegistrosFec.DistinctField = "IdDetalle";
            this.txtRegistrosFec.Height = 0.14F;
            this.txtRegistrosFec.Left = 3.787F;
            this.txtRegistrosFec.Name = "txtRegistrosFec";
            this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
            this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFec.Text = null;
            this.txtRegistrosFec.Top = 0F;
            this.txtRegistrosFec.Width = 0.3860002F;
            this.txtFecTotalGlobal.CanShrink = true;
            this.txtFecTotalGlobal.DataField = "VentadetalleTotal";
            this.txtFecTotalGlobal.Height = 0.14F;
            this.txtFecTotalGlobal.Left = 6.735F;
            this.txtFecTotalGlobal.Name = "txtFecTotalGlobal";
            this.txtFecTotalGlobal.OutputFormat = resources.GetString("txtFecTotalGlobal.OutputFormat");
            this.txtFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecTotalGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecTotalGlobal.Text = null;
            this.txtFecTotalGlobal.Top = 0.874F;
            this.txtFecTotalGlobal.Width = 1.018F;
            this.txtSubTotalGlobalFec.CanShrink = true;
            this.txtSubTotalGlobalFec.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalFec.Height = 0.14F;
            this.txtSubTotalGlobalFec.Left = 6.735F;
            this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
            this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
            this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
            this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFec.Text = null;
            this.txtSubTotalGlobalFec.Top = 0F;
            this.txtSubTotalGlobalFec.Width = 1.018F;
            this.lblFecDescGlobal.CanShrink = true;
            this.lblFecDescGlobal.Height = 0.14F;
            this.lblFecDescGlobal.Left = 5.623F;
            this.lblFecDescGlobal.Name = "lblFecDescGlobal";
            this.lblFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecDescGlobal.Text = "Descuento Global:";
            this.lblFecDescGlobal.Top = 0.143F;
            this.lblFecDescGlobal.Width = 0.9810004F;
            this.txtFecDescGlobal.CanShrink = true;
            this.txtFecDescGlobal.Height = 0.14F;
            this.txtFecDescGlobal.Left = 6.902F;
            this.txtFecDescGlobal.Name = "txtFecDescGlobal";
            this.txtFecDescGlobal.OutputFormat = resources.GetString("txtFecDescGlobal.OutputFormat");
            this.txtFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecDescGlobal.Text = null;
            this.txtFecDescGlobal.Top = 0.143F;
            this.txtFecDescGlobal.Width = 0.851F;
            this.textBox107.CanShrink = true;
            this.textBox107.Height = 0.14F;
            this.textBox107.Left = 6.056025F;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox107.Text = "Subtotal:";
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.553F;
            this.lblFecExento.CanShrink = true;
            this.lblFecExento.Height = 0.14F;
            this.lblFecExento.Left = 0F;
            this.lblFecExento.Name = "lblFecExento";
            this.lblFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecExento.Text = "Subtotal Exento IVA:";
            this.lblFecExento.Top = 1.024F;
            this.lblFecExento.Visible = false;
            this.lblFecExento.Width = 1.198F;
            this.txtFecExento.CanShrink = true;
            this.txtFecExento.Height = 0.14F;
            this.txtFecExento.Left = 1.206F;
            this.txtFecExento.Name = "txtFecExento";
            this.txtFecExento.OutputFormat = resources.GetString("txtFecExento.OutputFormat");
            this.txtFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecExento.Text = null;
            this.txtFecExento.Top = 1.024F;
            this.txtFecExento.Width = 1.02F;
            this.txtFecTasa0.CanShrink = true;
            this.txtFecTasa0.Height = 0.14F;
            this.txtFecTasa0.Left = 3.443F;
            this.txtFecTasa0.Name = "txtFecTasa0";
            this.txtFecTasa0.OutputFormat = resources.GetString("txtFecTasa0.OutputFormat");
            this.txtFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecTasa0.Text = null;
            this.txtFecTasa0.Top = 1.024F;
            this.txtFecTasa0.Width = 1.02F;
            this.txtFecGravado.CanShrink = true;
            this.txtFecGravado.Height = 0.14F;
            this.txtFecGravado.Left = 5.781F;
            this.txtFecGravado.Name = "txtFecGravado";
            this.txtFecGravado.OutputFormat = resources.GetString("txtFecGravado.OutputFormat");
            this.txtFecGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecGravado.Text = null;
            this.txtFecGravado.Top = 1.024F;
            this.txtFecGravado.Width = 1.02F;
            this.lblFecIEPSesp.CanShrink = true;
            this.lblFecIEPSesp.Height = 0.14F;
            this.lblFecIEPSesp.Left = 6.834F;
            this.lblFecIEPSesp.Name = "lblFecIEPSesp";
            this.lblFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecIEPSesp.Text = "IEPS:";
            this.lblFecIEPSesp.Top = 1.024F;
            this.lblFecIEPSesp.Visible = false;
            this.lblFecIEPSesp.Width = 0.32F;
            this.txtFecIEPSesp.CanShrink = true;
            this.txtFecIEPSesp.Height = 0.14F;
            this.txtFecIEPSesp.Left = 7.169F;
            this.txtFecIEPSesp.Name = "txtFecIEPSesp";
            this.txtFecIEPSesp.OutputFormat = resources.GetString("txtFecIEPSesp.OutputFormat");
            this.txtFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtFecIEPSesp.Text = null;
            this.txtFecIEPSesp.Top = 1.024F;
            this.txtFecIEPSesp.Visible = false;
            this.txtFecIEPSesp.Width = 1.02F;
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 1.951F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox65.Text = "Comprobantes:";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.797F;
            this.txtComprobantesFec.CanShrink = true;
            this.txtComprobantesFec.DataField = "IdVenta";
            this.txtComprobantesFec.DistinctField = "IdVenta";
            this.txtComprobantesFec.Height = 0.14F;
            this.txtComprobantesFec.Left = 2.774F;
            this.txtComprobantesFec.Name = "txtComprobantesFec";
            this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
            this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesFec.Text = null;
            this.txtComprobantesFec.Top = 0F;
            this.txtComprobantesFec.Width = 0.373F;
            this.txtCantidadFec.CanShrink = true;
            this.txtCantidadFec.DataField = "VentaDetalleCantidad1";
            this.txtCantidadFec.Height = 0.14F;
            this.txtCantidadFec.Left = 4.985003F;
            this.txtCantidadFec.MultiLine = false;
            this.txtCantidadFec.Name = "txtCantidadFec";
            this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
            this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadFec.Text = "123456789012";
            this.txtCantidadFec.Top = 0F;
            this.txtCantidadFec.Width = 0.728F;
            this.lblFecTasa0.CanShrink = true;
            this.lblFecTasa0.Height = 0.14F;
            this.lblFecTasa0.Left = 2.258F;
            this.lblFecTasa0.Name = "lblFecTasa0";
            this.lblFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblFecTasa0.Top = 1.024F;
            this.lblFecTasa0.Visible = false;
            this.lblFecTasa0.Width = 1.17F;
            this.lblFecGravadoIVA.CanShrink = true;
            this.lblFecGravadoIVA.Height = 0.14F;
            this.lblFecGravadoIVA.Left = 4.525F;
            this.lblFecGravadoIVA.Name = "lblFecGravadoIVA";
            this.lblFecGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblFecGravadoIVA.Top = 1.024F;
            this.lblFecGravadoIVA.Visible = false;
        }
	}
}
