/*
 * Lays out the hidden UsuarioElabora and Proveedor group bands, with ActiveReports subtotal and
 * distinct-count fields.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptVerificadorDocumentosVentas {



        /// <summary>
        /// The controls must already be instantiated, or these assignments throw
        /// NullReferenceException.
        /// </summary>
        private void InitializeComponentPart9() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
			this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
			this.textBox162.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox162.Text = null;
			this.textBox162.Top = 0.434F;
			this.textBox162.Width = 0.03300017F;
			this.textBox163.DataField = ".";
			this.textBox163.Height = 0.14F;
			this.textBox163.Left = 7.525F;
			this.textBox163.Name = "textBox163";
			this.textBox163.OutputFormat = resources.GetString("textBox163.OutputFormat");
			this.textBox163.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox163.Text = null;
			this.textBox163.Top = 0.874F;
			this.textBox163.Width = 0.03300017F;
			this.textBox164.DataField = ".";
			this.textBox164.Height = 0.14F;
			this.textBox164.Left = 7.525F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox164.Text = null;
			this.textBox164.Top = 0.143F;
			this.textBox164.Width = 0.03300017F;
			this.textBox165.DataField = ".";
			this.textBox165.Height = 0.14F;
			this.textBox165.Left = 7.525F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox165.Text = null;
			this.textBox165.Top = 0.29F;
			this.textBox165.Width = 0.03300017F;
			this.textBox166.DataField = ".";
			this.textBox166.Height = 0.14F;
			this.textBox166.Left = 7.525F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox166.Text = null;
			this.textBox166.Top = 0.582F;
			this.textBox166.Width = 0.03300017F;
			this.textBox167.DataField = ".";
			this.textBox167.Height = 0.14F;
			this.textBox167.Left = 7.525F;
			this.textBox167.Name = "textBox167";
			this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
			this.textBox167.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox167.Text = null;
			this.textBox167.Top = 0.724F;
			this.textBox167.Width = 0.03300017F;
			this.textBox287.CanShrink = true;
			this.textBox287.DataField = "TotalKilosDetalle";
			this.textBox287.Height = 0.14F;
			this.textBox287.Left = 1.415F;
			this.textBox287.Name = "textBox287";
			this.textBox287.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox287.SummaryGroup = "groupCrediContado";
			this.textBox287.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox287.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox287.Text = null;
			this.textBox287.Top = 0.202F;
			this.textBox287.Width = 0.813F;
			this.textBox288.CanShrink = true;
			this.textBox288.Height = 0.14F;
			this.textBox288.Left = 0.7440001F;
			this.textBox288.Name = "textBox288";
			this.textBox288.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 0";
			this.textBox288.Text = "Total Kilos:";
			this.textBox288.Top = 0.202F;
			this.textBox288.Width = 0.6479999F;
			// 
			// groupHeaderUsuarioElabora
			// 
			this.groupHeaderUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox118});
			this.groupHeaderUsuarioElabora.Height = 0.14F;
			this.groupHeaderUsuarioElabora.Name = "groupHeaderUsuarioElabora";
			this.groupHeaderUsuarioElabora.Visible = false;
			// 
			// textBox115
			// 
			this.textBox115.DataField = "EmpresaClave";
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 0F;
			this.textBox115.MultiLine = false;
			this.textBox115.Name = "textBox115";
			this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
			this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox115.Text = null;
			this.textBox115.Top = 0F;
			this.textBox115.Width = 0.28F;
			// 
			// textBox116
			// 
			this.textBox116.DataField = "SucursalClave";
			this.textBox116.Height = 0.14F;
			this.textBox116.Left = 0.29F;
			this.textBox116.Name = "textBox116";
			this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
			this.textBox116.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox116.Text = null;
			this.textBox116.Top = 0F;
			this.textBox116.Width = 0.24F;
			// 
			// textBox117
			// 
			this.textBox117.DataField = "UsuarioElaboraClave";
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 0.854F;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0F;
			this.textBox117.Width = 0.443F;
			// 
			// textBox118
			// 
			this.textBox118.DataField = "UsuarioElaboraNombre";
			this.textBox118.Height = 0.14F;
			this.textBox118.Left = 1.362F;
			this.textBox118.Name = "textBox118";
			this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox118.Text = null;
			this.textBox118.Top = 0F;
			this.textBox118.Width = 6.98F;
			// 
			// groupFooterUsuarioElabora
			// 
			this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox124,
            this.txtUsuIVA,
            this.lblUsuExento,
            this.lblUsuIVA,
            this.txtUsuIEPS,
            this.txtUsuISRRet,
            this.lblUsuIEPS,
            this.lblUsuISRRet,
            this.txtUsuIVARet,
            this.lblUsuIVARet,
            this.textBox141,
            this.txtUsuExento,
            this.txtUsuTasa0,
            this.textBox144,
            this.txtUsuTotalGlobal,
            this.txtRegistrosUsu,
            this.txtSubTotalGlobalUsu,
            this.lblUsuTotalGlobal,
            this.lblUsuDescGlobal,
            this.txtUsuDescGlobal,
            this.txtUsuGravado,
            this.lblUsuIEPSesp,
            this.txtUsuIEPSesp,
            this.txtCantidadUsu,
            this.textBox160,
            this.txtComprobantesUsu,
            this.lblUsuTasa0,
            this.lblUsuGravadoIVA,
            this.textBox171,
            this.textBox172,
            this.textBox173,
            this.textBox174,
            this.textBox175,
            this.textBox176,
            this.textBox177,
            this.textBox295,
            this.textBox296});
			this.groupFooterUsuarioElabora.Height = 1.164F;
			this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
			this.groupFooterUsuarioElabora.Visible = false;
			this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
			// 
			// textBox124
			// 
			this.textBox124.CanShrink = true;
			this.textBox124.Height = 0.14F;
			this.textBox124.Left = 0.829F;
			this.textBox124.Name = "textBox124";
			this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox124.Text = "Total Usuario Elab.";
			this.textBox124.Top = 0F;
			this.textBox124.Width = 1.087F;
			// 
			// txtUsuIVA
			// 
			this.txtUsuIVA.CanShrink = true;
			this.txtUsuIVA.Height = 0.14F;
			this.txtUsuIVA.Left = 6.659999F;
			this.txtUsuIVA.Name = "txtUsuIVA";
			this.txtUsuIVA.OutputFormat = resources.GetString("txtUsuIVA.OutputFormat");
			this.txtUsuIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuIVA.Text = null;
			this.txtUsuIVA.Top = 0.434F;
			this.txtUsuIVA.Width = 0.851F;
			// 
			// lblUsuExento
			// 
			this.lblUsuExento.CanShrink = true;
			this.lblUsuExento.Height = 0.14F;
			this.lblUsuExento.Left = 0F;
			this.lblUsuExento.Name = "lblUsuExento";
			this.lblUsuExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.lblUsuExento.Text = "Subtotal Exento IVA:";
			this.lblUsuExento.Top = 1.024F;
			this.lblUsuExento.Visible = false;
			this.lblUsuExento.Width = 1.198F;
			// 
			// lblUsuIVA
			// 
			this.lblUsuIVA.CanShrink = true;
			this.lblUsuIVA.Height = 0.14F;
			this.lblUsuIVA.Left = 2.258F;
			this.lblUsuIVA.Name = "lblUsuIVA";
			this.lblUsuIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblUsuIVA.Text = "I.V.A.:";
			this.lblUsuIVA.Top = 0.434F;
			this.lblUsuIVA.Width = 2.516F;
			// 
			// txtUsuIEPS
			// 
			this.txtUsuIEPS.CanShrink = true;
			this.txtUsuIEPS.Height = 0.14F;
			this.txtUsuIEPS.Left = 6.659999F;
			this.txtUsuIEPS.Name = "txtUsuIEPS";
			this.txtUsuIEPS.OutputFormat = resources.GetString("txtUsuIEPS.OutputFormat");
			this.txtUsuIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuIEPS.Text = null;
			this.txtUsuIEPS.Top = 0.29F;
			this.txtUsuIEPS.Width = 0.851F;
			// 
			// txtUsuISRRet
			// 
			this.txtUsuISRRet.CanShrink = true;
			this.txtUsuISRRet.Height = 0.14F;
			this.txtUsuISRRet.Left = 6.659999F;
			this.txtUsuISRRet.Name = "txtUsuISRRet";
			this.txtUsuISRRet.OutputFormat = resources.GetString("txtUsuISRRet.OutputFormat");
			this.txtUsuISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuISRRet.Text = null;
			this.txtUsuISRRet.Top = 0.582F;
			this.txtUsuISRRet.Width = 0.851F;
			// 
			// lblUsuIEPS
			// 
			this.lblUsuIEPS.CanShrink = true;
			this.lblUsuIEPS.Height = 0.14F;
			this.lblUsuIEPS.Left = 2.258F;
			this.lblUsuIEPS.Name = "lblUsuIEPS";
			this.lblUsuIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblUsuIEPS.Text = "I.E.P.S.:";
			this.lblUsuIEPS.Top = 0.29F;
			this.lblUsuIEPS.Width = 2.516F;
			// 
			// lblUsuISRRet
			// 
			this.lblUsuISRRet.CanShrink = true;
			this.lblUsuISRRet.Height = 0.14F;
			this.lblUsuISRRet.Left = 2.258F;
			this.lblUsuISRRet.Name = "lblUsuISRRet";
			this.lblUsuISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblUsuISRRet.Text = "ISR Retenido:";
			this.lblUsuISRRet.Top = 0.582F;
			this.lblUsuISRRet.Width = 2.516F;
			// 
			// txtUsuIVARet
			// 
			this.txtUsuIVARet.CanShrink = true;
			this.txtUsuIVARet.Height = 0.14F;
			this.txtUsuIVARet.Left = 6.659999F;
			this.txtUsuIVARet.Name = "txtUsuIVARet";
			this.txtUsuIVARet.OutputFormat = resources.GetString("txtUsuIVARet.OutputFormat");
			this.txtUsuIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuIVARet.Text = null;
			this.txtUsuIVARet.Top = 0.724F;
			this.txtUsuIVARet.Width = 0.851F;
			// 
			// lblUsuIVARet
			// 
			this.lblUsuIVARet.CanShrink = true;
			this.lblUsuIVARet.Height = 0.14F;
			this.lblUsuIVARet.Left = 2.258F;
			this.lblUsuIVARet.Name = "lblUsuIVARet";
			this.lblUsuIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblUsuIVARet.Text = "IVA Retenido:";
			this.lblUsuIVARet.Top = 0.724F;
			this.lblUsuIVARet.Width = 2.516F;
			// 
			// textBox141
			// 
			this.textBox141.CanShrink = true;
			this.textBox141.Height = 0.14F;
			this.textBox141.Left = 3.163F;
			this.textBox141.Name = "textBox141";
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox141.Text = "Renglones:";
			this.textBox141.Top = 0F;
			this.textBox141.Width = 0.6080002F;
			// 
			// txtUsuExento
			// 
			this.txtUsuExento.CanShrink = true;
			this.txtUsuExento.Height = 0.14F;
			this.txtUsuExento.Left = 1.206F;
			this.txtUsuExento.Name = "txtUsuExento";
			this.txtUsuExento.OutputFormat = resources.GetString("txtUsuExento.OutputFormat");
			this.txtUsuExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtUsuExento.Text = null;
			this.txtUsuExento.Top = 1.024F;
			this.txtUsuExento.Width = 1.02F;
			// 
			// txtUsuTasa0
			// 
			this.txtUsuTasa0.CanShrink = true;
			this.txtUsuTasa0.Height = 0.14F;
			this.txtUsuTasa0.Left = 3.443F;
			this.txtUsuTasa0.Name = "txtUsuTasa0";
			this.txtUsuTasa0.OutputFormat = resources.GetString("txtUsuTasa0.OutputFormat");
			this.txtUsuTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuTasa0.Text = null;
			this.txtUsuTasa0.Top = 1.024F;
			this.txtUsuTasa0.Width = 1.02F;
			// 
			// textBox144
			// 
			this.textBox144.CanShrink = true;
			this.textBox144.Height = 0.14F;
			this.textBox144.Left = 4.215988F;
			this.textBox144.Name = "textBox144";
			this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox144.Text = "SubTotal:";
			this.textBox144.Top = 0F;
			this.textBox144.Width = 0.5529999F;
			// 
			// txtUsuTotalGlobal
			// 
			this.txtUsuTotalGlobal.CanShrink = true;
			this.txtUsuTotalGlobal.DataField = "VentadetalleTotal";
			this.txtUsuTotalGlobal.Height = 0.14F;
			this.txtUsuTotalGlobal.Left = 6.49F;
			this.txtUsuTotalGlobal.Name = "txtUsuTotalGlobal";
			this.txtUsuTotalGlobal.OutputFormat = resources.GetString("txtUsuTotalGlobal.OutputFormat");
			this.txtUsuTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtUsuTotalGlobal.SummaryGroup = "groupHeaderUsuarioElabora";
			this.txtUsuTotalGlobal.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtUsuTotalGlobal.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtUsuTotalGlobal.Text = null;
			this.txtUsuTotalGlobal.Top = 0.874F;
			this.txtUsuTotalGlobal.Width = 1.018F;
			// 
			// txtRegistrosUsu
			// 
			this.txtRegistrosUsu.CanShrink = true;
			this.txtRegistrosUsu.DataField = "IdDetalle";
			this.txtRegistrosUsu.DistinctField = "IdDetalle";
			this.txtRegistrosUsu.Height = 0.14F;
			this.txtRegistrosUsu.Left = 3.787F;
			this.txtRegistrosUsu.Name = "txtRegistrosUsu";
			this.txtRegistrosUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosUsu.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.txtRegistrosUsu.SummaryGroup = "groupHeaderArticulo";
			this.txtRegistrosUsu.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtRegistrosUsu.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtRegistrosUsu.Text = null;
			this.txtRegistrosUsu.Top = 0F;
			this.txtRegistrosUsu.Width = 0.3860002F;
			// 
			// txtSubTotalGlobalUsu
			// 
			this.txtSubTotalGlobalUsu.CanShrink = true;
			this.txtSubTotalGlobalUsu.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalUsu.Height = 0.14F;
			this.txtSubTotalGlobalUsu.Left = 6.49F;
			this.txtSubTotalGlobalUsu.Name = "txtSubTotalGlobalUsu";
			this.txtSubTotalGlobalUsu.OutputFormat = resources.GetString("txtSubTotalGlobalUsu.OutputFormat");
			this.txtSubTotalGlobalUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalUsu.SummaryGroup = "groupHeaderUsuarioElabora";
			this.txtSubTotalGlobalUsu.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtSubTotalGlobalUsu.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtSubTotalGlobalUsu.Text = null;
			this.txtSubTotalGlobalUsu.Top = 0.003F;
			this.txtSubTotalGlobalUsu.Width = 1.018F;
			// 
			// lblUsuTotalGlobal
			// 
			this.lblUsuTotalGlobal.CanShrink = true;
			this.lblUsuTotalGlobal.Height = 0.14F;
			this.lblUsuTotalGlobal.Left = 2.258F;
			this.lblUsuTotalGlobal.Name = "lblUsuTotalGlobal";
			this.lblUsuTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblUsuTotalGlobal.Text = "Total:";
			this.lblUsuTotalGlobal.Top = 0.874F;
			this.lblUsuTotalGlobal.Width = 2.516F;
			// 
			// lblUsuDescGlobal
			// 
			this.lblUsuDescGlobal.CanShrink = true;
			this.lblUsuDescGlobal.Height = 0.14F;
			this.lblUsuDescGlobal.Left = 2.258F;
			this.lblUsuDescGlobal.Name = "lblUsuDescGlobal";
			this.lblUsuDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblUsuDescGlobal.Text = "Descuento Global:";
			this.lblUsuDescGlobal.Top = 0.143F;
			this.lblUsuDescGlobal.Width = 2.516F;
			// 
			// txtUsuDescGlobal
			// 
			this.txtUsuDescGlobal.CanShrink = true;
			this.txtUsuDescGlobal.Height = 0.14F;
			this.txtUsuDescGlobal.Left = 6.659999F;
			this.txtUsuDescGlobal.Name = "txtUsuDescGlobal";
			this.txtUsuDescGlobal.OutputFormat = resources.GetString("txtUsuDescGlobal.OutputFormat");
			this.txtUsuDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtUsuDescGlobal.Text = null;
			this.txtUsuDescGlobal.Top = 0.143F;
			this.txtUsuDescGlobal.Width = 0.851F;
			// 
			// txtUsuGravado
			// 
			this.txtUsuGravado.CanShrink = true;
			this.txtUsuGravado.Height = 0.14F;
			this.txtUsuGravado.Left = 5.781001F;
			this.txtUsuGravado.Name = "txtUsuGravado";
			this.txtUsuGravado.OutputFormat = resources.GetString("txtUsuGravado.OutputFormat");
			this.txtUsuGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtUsuGravado.Text = null;
			this.txtUsuGravado.Top = 1.024F;
			this.txtUsuGravado.Width = 1.02F;
			// 
			// lblUsuIEPSesp
			// 
			this.lblUsuIEPSesp.CanShrink = true;
			this.lblUsuIEPSesp.Height = 0.14F;
			this.lblUsuIEPSesp.Left = 6.834F;
			this.lblUsuIEPSesp.Name = "lblUsuIEPSesp";
			this.lblUsuIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.lblUsuIEPSesp.Text = "IEPS:";
			this.lblUsuIEPSesp.Top = 1.024F;
			this.lblUsuIEPSesp.Visible = false;
			this.lblUsuIEPSesp.Width = 0.32F;
			// 
			// txtUsuIEPSesp
			// 
			this.txtUsuIEPSesp.CanShrink = true;
			this.txtUsuIEPSesp.Height = 0.14F;
			this.txtUsuIEPSesp.Left = 7.169F;
			this.txtUsuIEPSesp.Name = "txtUsuIEPSesp";
			this.txtUsuIEPSesp.OutputFormat = resources.GetString("txtUsuIEPSesp.OutputFormat");
			this.txtUsuIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtUsuIEPSesp.Text = null;
			this.txtUsuIEPSesp.Top = 1.024F;
			this.txtUsuIEPSesp.Visible = false;
			this.txtUsuIEPSesp.Width = 1.02F;
			// 
			// txtCantidadUsu
			// 
			this.txtCantidadUsu.CanShrink = true;
			this.txtCantidadUsu.DataField = "VentaDetalleCantidad1";
			this.txtCantidadUsu.Height = 0.14F;
			this.txtCantidadUsu.Left = 4.875F;
			this.txtCantidadUsu.MultiLine = false;
			this.txtCantidadUsu.Name = "txtCantidadUsu";
			this.txtCantidadUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtCantidadUsu.SummaryGroup = "groupHeaderUsuarioElabora";
			this.txtCantidadUsu.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtCantidadUsu.Text = "123456789012";
			this.txtCantidadUsu.Top = 0F;
			this.txtCantidadUsu.Width = 0.728F;
			// 
			// textBox160
			// 
			this.textBox160.CanShrink = true;
			this.textBox160.Height = 0.14F;
			this.textBox160.Left = 1.951F;
			this.textBox160.Name = "textBox160";
			this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox160.Text = "Comprobantes:";
			this.textBox160.Top = 0F;
			this.textBox160.Width = 0.7970001F;
			// 
			// txtComprobantesUsu
			// 
			this.txtComprobantesUsu.CanShrink = true;
			this.txtComprobantesUsu.DataField = "IdVenta";
			this.txtComprobantesUsu.DistinctField = "IdVenta";
			this.txtComprobantesUsu.Height = 0.14F;
			this.txtComprobantesUsu.Left = 2.774F;
			this.txtComprobantesUsu.Name = "txtComprobantesUsu";
			this.txtComprobantesUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesUsu.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.txtComprobantesUsu.SummaryGroup = "groupHeaderUsuarioElabora";
			this.txtComprobantesUsu.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtComprobantesUsu.Text = null;
			this.txtComprobantesUsu.Top = 0F;
			this.txtComprobantesUsu.Width = 0.373F;
			// 
			// lblUsuTasa0
			// 
			this.lblUsuTasa0.CanShrink = true;
			this.lblUsuTasa0.Height = 0.14F;
			this.lblUsuTasa0.Left = 2.258F;
			this.lblUsuTasa0.Name = "lblUsuTasa0";
			this.lblUsuTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.lblUsuTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblUsuTasa0.Top = 1.024F;
			this.lblUsuTasa0.Visible = false;
			this.lblUsuTasa0.Width = 1.17F;
			// 
			// lblUsuGravadoIVA
			// 
			this.lblUsuGravadoIVA.CanShrink = true;
			this.lblUsuGravadoIVA.Height = 0.14F;
			this.lblUsuGravadoIVA.Left = 4.525F;
			this.lblUsuGravadoIVA.Name = "lblUsuGravadoIVA";
			this.lblUsuGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblUsuGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblUsuGravadoIVA.Top = 1.024F;
			this.lblUsuGravadoIVA.Visible = false;
			this.lblUsuGravadoIVA.Width = 1.253F;
			// 
			// textBox171
			// 
			this.textBox171.DataField = ".";
			this.textBox171.Height = 0.14F;
			this.textBox171.Left = 7.525F;
			this.textBox171.Name = "textBox171";
			this.textBox171.OutputFormat = resources.GetString("textBox171.OutputFormat");
			this.textBox171.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox171.Text = null;
			this.textBox171.Top = 0F;
			this.textBox171.Width = 0.03300017F;
			// 
			// textBox172
			// 
			this.textBox172.DataField = ".";
			this.textBox172.Height = 0.14F;
			this.textBox172.Left = 7.525F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
			this.textBox172.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox172.Text = null;
			this.textBox172.Top = 0.434F;
			this.textBox172.Width = 0.03300017F;
			// 
			// textBox173
			// 
			this.textBox173.DataField = ".";
			this.textBox173.Height = 0.14F;
			this.textBox173.Left = 7.525F;
			this.textBox173.Name = "textBox173";
			this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
			this.textBox173.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox173.Text = null;
			this.textBox173.Top = 0.874F;
			this.textBox173.Width = 0.03300017F;
			// 
			// textBox174
			// 
			this.textBox174.DataField = ".";
			this.textBox174.Height = 0.14F;
			this.textBox174.Left = 7.525F;
			this.textBox174.Name = "textBox174";
			this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
			this.textBox174.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox174.Text = null;
			this.textBox174.Top = 0.143F;
			this.textBox174.Width = 0.03300017F;
			// 
			// textBox175
			// 
			this.textBox175.DataField = ".";
			this.textBox175.Height = 0.14F;
			this.textBox175.Left = 7.525F;
			this.textBox175.Name = "textBox175";
			this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
			this.textBox175.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox175.Text = null;
			this.textBox175.Top = 0.29F;
			this.textBox175.Width = 0.03300017F;
			// 
			// textBox176
			// 
			this.textBox176.DataField = ".";
			this.textBox176.Height = 0.14F;
			this.textBox176.Left = 7.525F;
			this.textBox176.Name = "textBox176";
			this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
			this.textBox176.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox176.Text = null;
			this.textBox176.Top = 0.582F;
			this.textBox176.Width = 0.03300017F;
			// 
			// textBox177
			// 
			this.textBox177.DataField = ".";
			this.textBox177.Height = 0.14F;
			this.textBox177.Left = 7.525F;
			this.textBox177.Name = "textBox177";
			this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
			this.textBox177.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox177.Text = null;
			this.textBox177.Top = 0.724F;
			this.textBox177.Width = 0.03300017F;
			// 
			// textBox295
			// 
			this.textBox295.CanShrink = true;
			this.textBox295.DataField = "TotalKilosDetalle";
			this.textBox295.Height = 0.14F;
			this.textBox295.Left = 1.415F;
			this.textBox295.Name = "textBox295";
			this.textBox295.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox295.SummaryGroup = "groupHeaderUsuarioElabora";
			this.textBox295.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox295.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox295.Text = null;
			this.textBox295.Top = 0.202F;
			this.textBox295.Width = 0.813F;
			// 
			// textBox296
			// 
			this.textBox296.CanShrink = true;
			this.textBox296.Height = 0.14F;
			this.textBox296.Left = 0.7440001F;
			this.textBox296.Name = "textBox296";
			this.textBox296.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox296.Text = "Total Kilos:";
			this.textBox296.Top = 0.202F;
			this.textBox296.Width = 0.6479999F;
			// 
			// groupHeaderProveedor
			// 
			this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox126,
            this.textBox131,
            this.textBox132,
            this.textBox134});
			this.groupHeaderProveedor.Height = 0.1458333F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			this.groupHeaderProveedor.Visible = false;
			// 
			// textBox126
			// 
			this.textBox126.DataField = "VentaProveedorNombre";
			this.textBox126.Height = 0.14F;
			this.textBox126.Left = 1.362F;
			this.textBox126.Name = "textBox126";
			this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox126.Text = null;
			this.textBox126.Top = 0F;
			this.textBox126.Width = 6.814001F;
			// 
			// textBox131
			// 
			this.textBox131.DataField = "VentaProveedorClave";
			this.textBox131.Height = 0.14F;
			this.textBox131.Left = 0.854F;
			this.textBox131.Name = "textBox131";
			this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
			this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox131.Text = null;
			this.textBox131.Top = 0F;
			this.textBox131.Width = 0.443F;
			// 
			// textBox132
			// 
			this.textBox132.DataField = "SucursalClave";
			this.textBox132.Height = 0.14F;
			this.textBox132.Left = 0.29F;
			this.textBox132.Name = "textBox132";
			this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox132.Text = null;
			this.textBox132.Top = 0F;
			this.textBox132.Width = 0.24F;
			// 
			// textBox134
			// 
			this.textBox134.DataField = "EmpresaClave";
			this.textBox134.Height = 0.14F;
			this.textBox134.Left = 0F;
			this.textBox134.MultiLine = false;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.28F;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox135,
            this.textBox136,
            this.textBox137,
            this.textBox140,
            this.textBox142,
            this.textBox143,
            this.textBox147,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox157,
            this.textBox159,
            this.textBox168,
            this.textBox169,
            this.textBox170,
            this.textBox178,
            this.textBox179,
            this.textBox180,
            this.textBox181,
            this.textBox182,
            this.textBox183,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox190,
            this.textBox191,
            this.textBox192,
            this.textBox193,
            this.textBox194,
            this.textBox301,
            this.textBox302});
			this.groupFooterProveedor.Height = 1.164F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Visible = false;
			this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterProveedor_Format);
			// 
			// textBox135
			// 
			this.textBox135.CanShrink = true;
			this.textBox135.Height = 0.14F;
			this.textBox135.Left = 0.829F;
			this.textBox135.Name = "textBox135";
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox135.Text = "Total Fecha.";
			this.textBox135.Top = 0F;
			this.textBox135.Width = 1.087F;
			// 
			// textBox136
			// 
			this.textBox136.CanShrink = true;
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 6.659999F;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox136.Text = null;
			this.textBox136.Top = 0.434F;
			this.textBox136.Width = 0.851F;
			// 
			// textBox137
			// 
			this.textBox137.CanShrink = true;
			this.textBox137.Height = 0.14F;
			this.textBox137.Left = 2.258F;
			this.textBox137.Name = "textBox137";
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox137.Text = "I.V.A.:";
			this.textBox137.Top = 0.434F;
			this.textBox137.Width = 2.516F;
			// 
			// textBox140
			// 
			this.textBox140.CanShrink = true;
			this.textBox140.Height = 0.14F;
			this.textBox140.Left = 6.659999F;
			this.textBox140.Name = "textBox140";
			this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox140.Text = null;
			this.textBox140.Top = 0.29F;
			this.textBox140.Width = 0.851F;
			// 
			// textBox142
			// 
			this.textBox142.CanShrink = true;
			this.textBox142.Height = 0.14F;
			this.textBox142.Left = 6.659999F;
			this.textBox142.Name = "textBox142";
			this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
			this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox142.Text = null;
			this.textBox142.Top = 0.582F;
			this.textBox142.Width = 0.851F;
			// 
			// textBox143
			// 
			this.textBox143.CanShrink = true;
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 2.258F;
			this.textBox143.Name = "textBox143";
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox143.Text = "I.E.P.S.:";
			this.textBox143.Top = 0.29F;
			this.textBox143.Width = 2.516F;
			// 
			// textBox147
			// 
			this.textBox147.CanShrink = true;
			this.textBox147.Height = 0.14F;
			this.textBox147.Left = 2.258F;
			this.textBox147.Name = "textBox147";
			this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox147.Text = "ISR Retenido:";
			this.textBox147.Top = 0.582F;
			this.textBox147.Width = 2.516F;
			// 
			// textBox149
			// 
			this.textBox149.CanShrink = true;
			this.textBox149.Height = 0.14F;
			this.textBox149.Left = 6.659999F;
			this.textBox149.Name = "textBox149";
			this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
			this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox149.Text = null;
			this.textBox149.Top = 0.724F;
			this.textBox149.Width = 0.851F;
			// 
			// textBox150
			// 
			this.textBox150.CanShrink = true;
			this.textBox150.Height = 0.14F;
			this.textBox150.Left = 2.258F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox150.Text = "IVA Retenido:";
			this.textBox150.Top = 0.724F;
			this.textBox150.Width = 2.516F;
			// 
			// textBox151
			// 
			this.textBox151.CanShrink = true;
			this.textBox151.Height = 0.14F;
			this.textBox151.Left = 3.163F;
			this.textBox151.Name = "textBox151";
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox151.Text = "Renglones:";
			this.textBox151.Top = 0F;
			this.textBox151.Width = 0.6080002F;
			// 
			// textBox152
			// 
			this.textBox152.CanShrink = true;
			this.textBox152.Height = 0.14F;
			this.textBox152.Left = 2.258F;
			this.textBox152.Name = "textBox152";
			this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox152.Text = "Total:";
			this.textBox152.Top = 0.874F;
			this.textBox152.Width = 2.516F;
			// 
			// textBox153
			// 
			this.textBox153.CanShrink = true;
			this.textBox153.DataField = "IdDetalle";
			this.textBox153.DistinctField = "IdDetalle";
			this.textBox153.Height = 0.14F;
			this.textBox153.Left = 3.787F;
			this.textBox153.Name = "textBox153";
			this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox153.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.textBox153.SummaryGroup = "groupHeaderFecha";
			this.textBox153.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox153.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox153.Text = null;
			this.textBox153.Top = 0F;
			this.textBox153.Width = 0.3860002F;
			// 
			// textBox154
			// 
			this.textBox154.CanShrink = true;
			this.textBox154.DataField = "VentadetalleTotal";
			this.textBox154.Height = 0.14F;
			this.textBox154.Left = 6.49F;
			this.textBox154.Name = "textBox154";
			this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
			this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox154.SummaryGroup = "groupHeaderProveedor";
			this.textBox154.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox154.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox154.Text = null;
			this.textBox154.Top = 0.874F;
			this.textBox154.Width = 1.018F;
			// 
			// textBox155
			// 
			this.textBox155.CanShrink = true;
			this.textBox155.DataField = "VentadetalleSubtotal";
			this.textBox155.Height = 0.14F;
			this.textBox155.Left = 6.49F;
			this.textBox155.Name = "textBox155";
			this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
			this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox155.SummaryGroup = "groupHeaderProveedor";
			this.textBox155.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox155.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox155.Text = null;
			this.textBox155.Top = 0F;
			this.textBox155.Width = 1.018F;
			// 
			// textBox157
			// 
			this.textBox157.CanShrink = true;
			this.textBox157.Height = 0.14F;
			this.textBox157.Left = 2.258F;
			this.textBox157.Name = "textBox157";
			this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox157.Text = "Descuento Global:";
			this.textBox157.Top = 0.143F;
			this.textBox157.Width = 2.516F;
			// 
			// textBox159
			// 
			this.textBox159.CanShrink = true;
			this.textBox159.Height = 0.14F;
			this.textBox159.Left = 6.659999F;
			this.textBox159.Name = "textBox159";
			this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
			this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox159.Text = null;
			this.textBox159.Top = 0.143F;
			this.textBox159.Width = 0.851F;
			// 
			// textBox168
			// 
			this.textBox168.CanShrink = true;
			this.textBox168.Height = 0.14F;
			this.textBox168.Left = 4.215988F;
			this.textBox168.Name = "textBox168";
			this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox168.Text = "Subtotal:";
			this.textBox168.Top = 0F;
			this.textBox168.Width = 0.5529999F;
			// 
			// textBox169
			// 
			this.textBox169.CanShrink = true;
			this.textBox169.Height = 0.14F;
			this.textBox169.Left = 0F;
			this.textBox169.Name = "textBox169";
			this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox169.Text = "Subtotal Exento IVA:";
			this.textBox169.Top = 1.024F;
			this.textBox169.Visible = false;
			this.textBox169.Width = 1.198F;
			// 
			// textBox170
			// 
			this.textBox170.CanShrink = true;
			this.textBox170.Height = 0.14F;
			this.textBox170.Left = 1.206F;
			this.textBox170.Name = "textBox170";
			this.textBox170.OutputFormat = resources.GetString("textBox170.OutputFormat");
			this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox170.Text = null;
			this.textBox170.Top = 1.024F;
			this.textBox170.Width = 1.02F;
			// 
			// textBox178
			// 
			this.textBox178.CanShrink = true;
			this.textBox178.Height = 0.14F;
			this.textBox178.Left = 3.443F;
			this.textBox178.Name = "textBox178";
			this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
			this.textBox178.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox178.Text = null;
			this.textBox178.Top = 1.024F;
			this.textBox178.Width = 1.02F;
			// 
			// textBox179
			// 
			this.textBox179.CanShrink = true;
			this.textBox179.Height = 0.14F;
			this.textBox179.Left = 5.781001F;
			this.textBox179.Name = "textBox179";
			this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
			this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox179.Text = null;
			this.textBox179.Top = 1.024F;
			this.textBox179.Width = 1.02F;
			// 
			// textBox180
			// 
			this.textBox180.CanShrink = true;
			this.textBox180.Height = 0.14F;
			this.textBox180.Left = 6.834F;
			this.textBox180.Name = "textBox180";
			this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox180.Text = "IEPS:";
			this.textBox180.Top = 1.024F;
			this.textBox180.Visible = false;
			this.textBox180.Width = 0.32F;
			// 
			// textBox181
			// 
			this.textBox181.CanShrink = true;
			this.textBox181.Height = 0.14F;
			this.textBox181.Left = 7.169F;
			this.textBox181.Name = "textBox181";
			this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
			this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox181.Text = null;
			this.textBox181.Top = 1.024F;
			this.textBox181.Visible = false;
			this.textBox181.Width = 1.02F;
			// 
			// textBox182
			// 
			this.textBox182.CanShrink = true;
			this.textBox182.Height = 0.14F;
			this.textBox182.Left = 1.951F;
			this.textBox182.Name = "textBox182";
			this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox182.Text = "Comprobantes:";
			this.textBox182.Top = 0F;
			this.textBox182.Width = 0.7970001F;
        }
    }
}
