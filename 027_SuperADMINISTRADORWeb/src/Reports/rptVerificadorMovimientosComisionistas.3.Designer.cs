#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public partial class rptVerificadorMovimientosComisionistas : DataDynamics.ActiveReports.ActiveReport {
		private void InitializeComponentPart4()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (rptVerificadorMovimientosComisionistas));
			// 
			// textBox102
			// 
			this.textBox102.Left = 0F;
			this.textBox102.Name = "textBox102";
			this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			this.textBox102.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox102.Text = null;
			this.textBox102.Top = 0.098F;
			this.textBox102.Width = 7.994F;
			// 
			// txtTotalPoliza
			// 
			this.txtTotalPoliza.CanGrow = false;
			this.txtTotalPoliza.CanShrink = true;
			this.txtTotalPoliza.Height = 0.098F;
			this.txtTotalPoliza.Left = 1.096F;
			this.txtTotalPoliza.Name = "txtTotalPoliza";
			this.txtTotalPoliza.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtTotalPoliza.Text = "Total {Poliza}";
			this.txtTotalPoliza.Top = 0F;
			this.txtTotalPoliza.Width = 2.104F;
			// 
			// txtTotalPolizaR
			// 
			this.txtTotalPolizaR.DataField = "ComisionistaClave";
			this.txtTotalPolizaR.Height = 0.098F;
			this.txtTotalPolizaR.Left = 3.9F;
			this.txtTotalPolizaR.Name = "txtTotalPolizaR";
			this.txtTotalPolizaR.OutputFormat = resources.GetString("txtTotalPolizaR.OutputFormat");
			this.txtTotalPolizaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtTotalPolizaR.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalPolizaR.SummaryGroup = "groupPoliza";
			this.txtTotalPolizaR.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalPolizaR.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalPolizaR.Text = null;
			this.txtTotalPolizaR.Top = 0F;
			this.txtTotalPolizaR.Width = 0.5999999F;
			// 
			// textBox105
			// 
			this.textBox105.Height = 0.098F;
			this.textBox105.Left = 3.2F;
			this.textBox105.MultiLine = false;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox105.Text = "Registros:";
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.7F;
			// 
			// txtTotalPolizaST
			// 
			this.txtTotalPolizaST.DataField = "ImporteVenta";
			this.txtTotalPolizaST.Height = 0.098F;
			this.txtTotalPolizaST.Left = 5.2F;
			this.txtTotalPolizaST.MultiLine = false;
			this.txtTotalPolizaST.Name = "txtTotalPolizaST";
			this.txtTotalPolizaST.OutputFormat = resources.GetString("txtTotalPolizaST.OutputFormat");
			this.txtTotalPolizaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtTotalPolizaST.SummaryGroup = "groupPoliza";
			this.txtTotalPolizaST.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalPolizaST.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalPolizaST.Text = null;
			this.txtTotalPolizaST.Top = 0F;
			this.txtTotalPolizaST.Width = 1.1F;
			// 
			// txtTotalPolizaC
			// 
			this.txtTotalPolizaC.DataField = "ImporteComision";
			this.txtTotalPolizaC.Height = 0.098F;
			this.txtTotalPolizaC.Left = 6.3F;
			this.txtTotalPolizaC.MultiLine = false;
			this.txtTotalPolizaC.Name = "txtTotalPolizaC";
			this.txtTotalPolizaC.OutputFormat = resources.GetString("txtTotalPolizaC.OutputFormat");
			this.txtTotalPolizaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtTotalPolizaC.SummaryGroup = "groupPoliza";
			this.txtTotalPolizaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalPolizaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalPolizaC.Text = null;
			this.txtTotalPolizaC.Top = 0F;
			this.txtTotalPolizaC.Width = 1.1F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "ImporteCargo";
			this.textBox2.Height = 0.098F;
			this.textBox2.Left = 6.3F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox2.SummaryGroup = "groupPoliza";
			this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox2.Text = "0";
			this.textBox2.Top = 0.196F;
			this.textBox2.Width = 1.1F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "ImporteAbono";
			this.textBox3.Height = 0.098F;
			this.textBox3.Left = 6.3F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox3.SummaryGroup = "groupPoliza";
			this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox3.Text = "0";
			this.textBox3.Top = 0.294F;
			this.textBox3.Width = 1.1F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.098F;
			this.textBox5.Left = 3.9F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox5.Text = "Cargos:";
			this.textBox5.Top = 0.196F;
			this.textBox5.Width = 1.3F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.098F;
			this.textBox6.Left = 3.9F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox6.Text = "Abonos:";
			this.textBox6.Top = 0.296F;
			this.textBox6.Width = 1.3F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "SubTotalCargo";
			this.textBox8.Height = 0.098F;
			this.textBox8.Left = 5.2F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox8.SummaryGroup = "groupPoliza";
			this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox8.Text = "0";
			this.textBox8.Top = 0.198F;
			this.textBox8.Width = 1.1F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "SubTotalAbono";
			this.textBox11.Height = 0.098F;
			this.textBox11.Left = 5.2F;
			this.textBox11.MultiLine = false;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox11.SummaryGroup = "groupPoliza";
			this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox11.Text = "0";
			this.textBox11.Top = 0.294F;
			this.textBox11.Width = 1.1F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "EmpresaClave";
			this.textBox12.Height = 0.098F;
			this.textBox12.Left = 0F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.198F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "SucursalClave";
			this.textBox14.Height = 0.098F;
			this.textBox14.Left = 0.198F;
			this.textBox14.MultiLine = false;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.2F;
			// 
			// textBox113
			// 
			this.textBox113.CanShrink = true;
			this.textBox113.Height = 0.098F;
			this.textBox113.Left = 4.5F;
			this.textBox113.Name = "textBox113";
			this.textBox113.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox113.Text = "          ";
			this.textBox113.Top = 0F;
			this.textBox113.Width = 0.7000007F;
			// 
			// textBox114
			// 
			this.textBox114.CanShrink = true;
			this.textBox114.Height = 0.098F;
			this.textBox114.Left = 7.41F;
			this.textBox114.Name = "textBox114";
			this.textBox114.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox114.Text = "          ";
			this.textBox114.Top = 0F;
			this.textBox114.Width = 0.5840005F;
			// 
			// textBox123
			// 
			this.textBox123.Height = 0.098F;
			this.textBox123.Left = 0.218F;
			this.textBox123.MultiLine = false;
			this.textBox123.Name = "textBox123";
			this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
			this.textBox123.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox123.Text = null;
			this.textBox123.Top = 0.098F;
			this.textBox123.Width = 0.198F;
			// 
			// textBox125
			// 
			this.textBox125.Height = 0.098F;
			this.textBox125.Left = 0.44F;
			this.textBox125.MultiLine = false;
			this.textBox125.Name = "textBox125";
			this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
			this.textBox125.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox125.Text = null;
			this.textBox125.Top = 0.098F;
			this.textBox125.Width = 0.3F;
			// 
			// textBox126
			// 
			this.textBox126.Height = 0.098F;
			this.textBox126.Left = 1.19F;
			this.textBox126.MultiLine = false;
			this.textBox126.Name = "textBox126";
			this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
			this.textBox126.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox126.Text = null;
			this.textBox126.Top = 0.098F;
			this.textBox126.Width = 1F;
			// 
			// textBox127
			// 
			this.textBox127.Height = 0.098F;
			this.textBox127.Left = 0.77F;
			this.textBox127.MultiLine = false;
			this.textBox127.Name = "textBox127";
			this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
			this.textBox127.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox127.Text = null;
			this.textBox127.Top = 0.098F;
			this.textBox127.Width = 0.39F;
			// 
			// textBox128
			// 
			this.textBox128.Height = 0.098F;
			this.textBox128.Left = 2.21F;
			this.textBox128.MultiLine = false;
			this.textBox128.Name = "textBox128";
			this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
			this.textBox128.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox128.Text = null;
			this.textBox128.Top = 0.098F;
			this.textBox128.Width = 0.4F;
			// 
			// textBox129
			// 
			this.textBox129.CanShrink = true;
			this.textBox129.Height = 0.098F;
			this.textBox129.Left = 3.36F;
			this.textBox129.Name = "textBox129";
			this.textBox129.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.textBox129.Text = "          ";
			this.textBox129.Top = 0.1F;
			this.textBox129.Width = 0.6F;
			// 
			// rptVerificadorMovimientosComisionistas
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.06F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupCuenta);
			this.Sections.Add(this.groupComisionista);
			this.Sections.Add(this.groupCliente);
			this.Sections.Add(this.groupDocumentoAfecta);
			this.Sections.Add(this.groupConcepto);
			this.Sections.Add(this.groupDocumento);
			this.Sections.Add(this.groupFecha);
			this.Sections.Add(this.groupPoliza);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterPoliza);
			this.Sections.Add(this.groupFooterFecha);
			this.Sections.Add(this.groupFooterDocumento);
			this.Sections.Add(this.groupFooterConcepto);
			this.Sections.Add(this.groupFooterDocumentoAfecta);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterComisionista);
			this.Sections.Add(this.groupFooterCuenta);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaNumero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuAfectaDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaClaveNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSerieDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoNumeroDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuSerieDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocuAfectaNumeroDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderComisionista)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComisionista)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionista)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComisionistaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderDocumentoAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAfectaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaClaveNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaNumero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPoliza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
