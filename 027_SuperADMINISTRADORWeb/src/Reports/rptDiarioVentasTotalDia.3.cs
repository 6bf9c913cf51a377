/*
 * Sets positions, styles, data fields and per-group subtotals for the general, client and
 * payment-type sections.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Output formats are read from resources keyed by control name.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalDia));
			this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label12.Text = "Registros: ";
			this.label12.Top = 0F;
			this.label12.Width = 0.7200021F;
			// 
			// textBox70
			// 
			this.textBox70.DataField = "IVAPorc";
			this.textBox70.Height = 0.14F;
			this.textBox70.Left = 5.814001F;
			this.textBox70.Name = "textBox70";
			this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
			this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox70.Text = "123.55%";
			this.textBox70.Top = 0.16F;
			this.textBox70.Width = 0.88F;
			// 
			// textBox78
			// 
			this.textBox78.CanShrink = true;
			this.textBox78.Height = 0.15F;
			this.textBox78.Left = 0F;
			this.textBox78.Name = "textBox78";
			this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox78.Text = null;
			this.textBox78.Top = 0F;
			this.textBox78.Width = 0.26F;
			// 
			// textBox79
			// 
			this.textBox79.CanShrink = true;
			this.textBox79.Height = 0.15F;
			this.textBox79.Left = 0.31F;
			this.textBox79.Name = "textBox79";
			this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox79.Text = null;
			this.textBox79.Top = 0F;
			this.textBox79.Width = 0.22F;
			// 
			// textBox105
			// 
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.15F;
			this.textBox105.Left = 7.785F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
				"xt-align: left; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.083F;
			// 
			// textBox118
			// 
			this.textBox118.DataField = ".";
			this.textBox118.Height = 0.14F;
			this.textBox118.Left = 7.785F;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
				"xt-align: left; ddo-char-set: 1";
			this.textBox118.Text = null;
			this.textBox118.Top = 0.16F;
			this.textBox118.Width = 0.083F;
			// 
			// txtGeneralSubTotalAnticipo
			// 
			this.txtGeneralSubTotalAnticipo.CanShrink = true;
			this.txtGeneralSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtGeneralSubTotalAnticipo.Height = 0.15F;
			this.txtGeneralSubTotalAnticipo.Left = 4.776999F;
			this.txtGeneralSubTotalAnticipo.Name = "txtGeneralSubTotalAnticipo";
			this.txtGeneralSubTotalAnticipo.OutputFormat = resources.GetString("txtGeneralSubTotalAnticipo.OutputFormat");
			this.txtGeneralSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtGeneralSubTotalAnticipo.SummaryGroup = "groupGeneral";
			this.txtGeneralSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralSubTotalAnticipo.Text = null;
			this.txtGeneralSubTotalAnticipo.Top = 0.4499997F;
			this.txtGeneralSubTotalAnticipo.Visible = false;
			this.txtGeneralSubTotalAnticipo.Width = 1.017F;
			// 
			// txtGeneralIvaAnticipo
			// 
			this.txtGeneralIvaAnticipo.DataField = "IvaAnticipo";
			this.txtGeneralIvaAnticipo.Height = 0.15F;
			this.txtGeneralIvaAnticipo.Left = 5.817998F;
			this.txtGeneralIvaAnticipo.Name = "txtGeneralIvaAnticipo";
			this.txtGeneralIvaAnticipo.OutputFormat = resources.GetString("txtGeneralIvaAnticipo.OutputFormat");
			this.txtGeneralIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtGeneralIvaAnticipo.SummaryGroup = "groupGeneral";
			this.txtGeneralIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralIvaAnticipo.Text = null;
			this.txtGeneralIvaAnticipo.Top = 0.4599998F;
			this.txtGeneralIvaAnticipo.Visible = false;
			this.txtGeneralIvaAnticipo.Width = 0.8660001F;
			// 
			// txtGeneralTotalAnticipo
			// 
			this.txtGeneralTotalAnticipo.CanShrink = true;
			this.txtGeneralTotalAnticipo.DataField = "TotalAnticipo";
			this.txtGeneralTotalAnticipo.Height = 0.15F;
			this.txtGeneralTotalAnticipo.Left = 6.697F;
			this.txtGeneralTotalAnticipo.Name = "txtGeneralTotalAnticipo";
			this.txtGeneralTotalAnticipo.OutputFormat = resources.GetString("txtGeneralTotalAnticipo.OutputFormat");
			this.txtGeneralTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtGeneralTotalAnticipo.SummaryGroup = "groupGeneral";
			this.txtGeneralTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralTotalAnticipo.Text = null;
			this.txtGeneralTotalAnticipo.Top = 0.4599998F;
			this.txtGeneralTotalAnticipo.Visible = false;
			this.txtGeneralTotalAnticipo.Width = 1.032F;
			// 
			// txtGeneralVentasNetasSubtotal
			// 
			this.txtGeneralVentasNetasSubtotal.CanShrink = true;
			this.txtGeneralVentasNetasSubtotal.Height = 0.15F;
			this.txtGeneralVentasNetasSubtotal.Left = 4.776999F;
			this.txtGeneralVentasNetasSubtotal.Name = "txtGeneralVentasNetasSubtotal";
			this.txtGeneralVentasNetasSubtotal.OutputFormat = resources.GetString("txtGeneralVentasNetasSubtotal.OutputFormat");
			this.txtGeneralVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtGeneralVentasNetasSubtotal.Text = null;
			this.txtGeneralVentasNetasSubtotal.Top = 0.5999998F;
			this.txtGeneralVentasNetasSubtotal.Visible = false;
			this.txtGeneralVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtGeneralVentasNetasIVA
			// 
			this.txtGeneralVentasNetasIVA.CanShrink = true;
			this.txtGeneralVentasNetasIVA.Height = 0.15F;
			this.txtGeneralVentasNetasIVA.Left = 5.817998F;
			this.txtGeneralVentasNetasIVA.Name = "txtGeneralVentasNetasIVA";
			this.txtGeneralVentasNetasIVA.OutputFormat = resources.GetString("txtGeneralVentasNetasIVA.OutputFormat");
			this.txtGeneralVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtGeneralVentasNetasIVA.Text = null;
			this.txtGeneralVentasNetasIVA.Top = 0.5999998F;
			this.txtGeneralVentasNetasIVA.Visible = false;
			this.txtGeneralVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtGeneralVentasNetasTotal
			// 
			this.txtGeneralVentasNetasTotal.CanShrink = true;
			this.txtGeneralVentasNetasTotal.Height = 0.15F;
			this.txtGeneralVentasNetasTotal.Left = 6.696998F;
			this.txtGeneralVentasNetasTotal.Name = "txtGeneralVentasNetasTotal";
			this.txtGeneralVentasNetasTotal.OutputFormat = resources.GetString("txtGeneralVentasNetasTotal.OutputFormat");
			this.txtGeneralVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtGeneralVentasNetasTotal.Text = null;
			this.txtGeneralVentasNetasTotal.Top = 0.5999997F;
			this.txtGeneralVentasNetasTotal.Visible = false;
			this.txtGeneralVentasNetasTotal.Width = 1.032F;
			// 
			// lblGeneralVentasNetas
			// 
			this.lblGeneralVentasNetas.Height = 0.15F;
			this.lblGeneralVentasNetas.HyperLink = null;
			this.lblGeneralVentasNetas.Left = 3.02F;
			this.lblGeneralVentasNetas.Name = "lblGeneralVentasNetas";
			this.lblGeneralVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblGeneralVentasNetas.Text = "Ventas Netas";
			this.lblGeneralVentasNetas.Top = 0.612F;
			this.lblGeneralVentasNetas.Visible = false;
			this.lblGeneralVentasNetas.Width = 1.103F;
			// 
			// lblGeneralAnticiposAplicado
			// 
			this.lblGeneralAnticiposAplicado.Height = 0.15F;
			this.lblGeneralAnticiposAplicado.HyperLink = null;
			this.lblGeneralAnticiposAplicado.Left = 3.02F;
			this.lblGeneralAnticiposAplicado.Name = "lblGeneralAnticiposAplicado";
			this.lblGeneralAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblGeneralAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblGeneralAnticiposAplicado.Top = 0.4599996F;
			this.lblGeneralAnticiposAplicado.Visible = false;
			this.lblGeneralAnticiposAplicado.Width = 1.103F;
			// 
			// txtGeneralSubTotalAnticipoFacturado
			// 
			this.txtGeneralSubTotalAnticipoFacturado.CanShrink = true;
			this.txtGeneralSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtGeneralSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtGeneralSubTotalAnticipoFacturado.Left = 4.776999F;
			this.txtGeneralSubTotalAnticipoFacturado.Name = "txtGeneralSubTotalAnticipoFacturado";
			this.txtGeneralSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtGeneralSubTotalAnticipoFacturado.OutputFormat");
			this.txtGeneralSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtGeneralSubTotalAnticipoFacturado.SummaryGroup = "groupGeneral";
			this.txtGeneralSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralSubTotalAnticipoFacturado.Text = null;
			this.txtGeneralSubTotalAnticipoFacturado.Top = 0.2999997F;
			this.txtGeneralSubTotalAnticipoFacturado.Visible = false;
			this.txtGeneralSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtGeneralIvaAnticipoFacturado
			// 
			this.txtGeneralIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtGeneralIvaAnticipoFacturado.Height = 0.15F;
			this.txtGeneralIvaAnticipoFacturado.Left = 5.817998F;
			this.txtGeneralIvaAnticipoFacturado.Name = "txtGeneralIvaAnticipoFacturado";
			this.txtGeneralIvaAnticipoFacturado.OutputFormat = resources.GetString("txtGeneralIvaAnticipoFacturado.OutputFormat");
			this.txtGeneralIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtGeneralIvaAnticipoFacturado.SummaryGroup = "groupGeneral";
			this.txtGeneralIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralIvaAnticipoFacturado.Text = null;
			this.txtGeneralIvaAnticipoFacturado.Top = 0.2999997F;
			this.txtGeneralIvaAnticipoFacturado.Visible = false;
			this.txtGeneralIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtGeneralTotalAnticipoFacturado
			// 
			this.txtGeneralTotalAnticipoFacturado.CanShrink = true;
			this.txtGeneralTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtGeneralTotalAnticipoFacturado.Height = 0.15F;
			this.txtGeneralTotalAnticipoFacturado.Left = 6.697F;
			this.txtGeneralTotalAnticipoFacturado.Name = "txtGeneralTotalAnticipoFacturado";
			this.txtGeneralTotalAnticipoFacturado.OutputFormat = resources.GetString("txtGeneralTotalAnticipoFacturado.OutputFormat");
			this.txtGeneralTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtGeneralTotalAnticipoFacturado.SummaryGroup = "groupGeneral";
			this.txtGeneralTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtGeneralTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGeneralTotalAnticipoFacturado.Text = null;
			this.txtGeneralTotalAnticipoFacturado.Top = 0.2999997F;
			this.txtGeneralTotalAnticipoFacturado.Visible = false;
			this.txtGeneralTotalAnticipoFacturado.Width = 1.035F;
			// 
			// lblGeneralAnticiposFacturado
			// 
			this.lblGeneralAnticiposFacturado.Height = 0.15F;
			this.lblGeneralAnticiposFacturado.HyperLink = null;
			this.lblGeneralAnticiposFacturado.Left = 3.019997F;
			this.lblGeneralAnticiposFacturado.Name = "lblGeneralAnticiposFacturado";
			this.lblGeneralAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblGeneralAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblGeneralAnticiposFacturado.Top = 0.2999997F;
			this.lblGeneralAnticiposFacturado.Visible = false;
			this.lblGeneralAnticiposFacturado.Width = 1.103F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.DataField = "Descuento";
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 4.37F;
			this.textBox35.MultiLine = false;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				"-space: inherit; ddo-char-set: 1";
			this.textBox35.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox35.SummaryGroup = "groupGeneral";
			this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox35.Text = "0.00";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.3800001F;
			// 
			// groupGeneral
			// 
			this.groupGeneral.Height = 0F;
			this.groupGeneral.Name = "groupGeneral";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.subRptPeriodo});
			this.groupFooter1.Height = 0.23F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// subRptPeriodo
			// 
			this.subRptPeriodo.CloseBorder = false;
			this.subRptPeriodo.Height = 0.23F;
			this.subRptPeriodo.Left = 0F;
			this.subRptPeriodo.Name = "subRptPeriodo";
			this.subRptPeriodo.Report = null;
			this.subRptPeriodo.ReportName = "Reporte Totales Periodo";
			this.subRptPeriodo.Top = 0F;
			this.subRptPeriodo.Width = 11.75F;
			// 
			// groupCliente
			// 
			this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox46,
						this.textBox53,
						this.textBox80,
						this.textBox81});
			this.groupCliente.Height = 0.14F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Visible = false;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "ClienteNombre";
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 1.362F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 6.805001F;
			// 
			// textBox53
			// 
			this.textBox53.DataField = "ClienteClave";
			this.textBox53.Height = 0.14F;
			this.textBox53.Left = 0.854F;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.443F;
			// 
			// textBox80
			// 
			this.textBox80.DataField = "SucursalClave";
			this.textBox80.Height = 0.14F;
			this.textBox80.Left = 0.31F;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox80.Text = null;
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.22F;
			// 
			// textBox81
			// 
			this.textBox81.DataField = "EmpresaClave";
			this.textBox81.Height = 0.14F;
			this.textBox81.Left = 0F;
			this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
			this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox81.Text = null;
			this.textBox81.Top = 0F;
			this.textBox81.Width = 0.26F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.label16,
						this.textBox82,
						this.textBox83,
						this.textBox84,
						this.textBox85,
						this.textBox86,
						this.textBox91,
						this.label17,
						this.textBox92,
						this.label18,
						this.textBox94,
						this.linSubCli,
						this.linIvaCli,
						this.linTotCli,
						this.textBox100,
						this.textBox115,
						this.txtClienteSubTotalAnticipo,
						this.txtClienteIvaAnticipo,
						this.txtClienteTotalAnticipo,
						this.txtClienteVentasNetasSubtotal,
						this.txtClienteVentasNetasIVA,
						this.txtClienteVentasNetasTotal,
						this.lblClienteVentasNetas,
						this.lblClienteAnticiposAplicado,
						this.txtClienteSubTotalAnticipoFacturado,
						this.txtClienteIvaAnticipoFacturado,
						this.txtClienteTotalAnticipoFacturado,
						this.lblClienteAnticiposFacurado,
						this.textBox63});
			this.groupFooterCliente.Height = 0.874F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Visible = false;
			this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			this.groupFooterCliente.BeforePrint += new System.EventHandler(this.groupFooterCliente_BeforePrint);
			// 
			// label16
			// 
			this.label16.Height = 0.15F;
			this.label16.HyperLink = null;
			this.label16.Left = 1.182F;
			this.label16.Name = "label16";
			this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label16.Text = "Total Cliente.";
			this.label16.Top = 0F;
			this.label16.Width = 1.68F;
			// 
			// textBox82
			// 
			this.textBox82.CanShrink = true;
			this.textBox82.DataField = "EmpresaClave";
			this.textBox82.Height = 0.15F;
			this.textBox82.Left = 0F;
			this.textBox82.Name = "textBox82";
			this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
			this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox82.Text = "123";
			this.textBox82.Top = 0F;
			this.textBox82.Width = 0.26F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.DataField = "DocumentoClave";
			this.textBox83.Height = 0.15F;
			this.textBox83.Left = 0.58F;
			this.textBox83.Name = "textBox83";
			this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox83.Text = "12";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.239F;
			// 
			// textBox84
			// 
			this.textBox84.CanShrink = true;
			this.textBox84.DataField = "SucursalClave";
			this.textBox84.Height = 0.15F;
			this.textBox84.Left = 0.31F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox84.Text = "123";
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.22F;
			// 
			// textBox85
			// 
			this.textBox85.CanShrink = true;
			this.textBox85.DataField = "SubTotal";
			this.textBox85.Height = 0.15F;
			this.textBox85.Left = 4.774F;
			this.textBox85.Name = "textBox85";
			this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
			this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox85.SummaryGroup = "groupCliente";
			this.textBox85.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox85.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox85.Text = null;
			this.textBox85.Top = 0F;
			this.textBox85.Width = 1.02F;
			// 
			// textBox86
			// 
			this.textBox86.DataField = "IVA";
			this.textBox86.Height = 0.15F;
			this.textBox86.Left = 5.814F;
			this.textBox86.Name = "textBox86";
			this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox86.SummaryGroup = "groupCliente";
			this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox86.Text = null;
			this.textBox86.Top = 0F;
			this.textBox86.Width = 0.88F;
			// 
			// textBox91
			// 
			this.textBox91.CanShrink = true;
			this.textBox91.DataField = "Total";
			this.textBox91.Height = 0.15F;
			this.textBox91.Left = 6.708F;
			this.textBox91.Name = "textBox91";
			this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox91.SummaryGroup = "groupCliente";
			this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox91.Text = null;
			this.textBox91.Top = 0.002F;
			this.textBox91.Width = 1.02F;
			// 
			// label17
			// 
			this.label17.Height = 0.1F;
			this.label17.HyperLink = null;
			this.label17.Left = 0F;
			this.label17.Name = "label17";
			this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: lef" +
				"t; ddo-char-set: 1";
			this.label17.Text = "";
			this.label17.Top = 0.774F;
			this.label17.Width = 8.167001F;
			// 
			// textBox92
			// 
			this.textBox92.CanShrink = true;
			this.textBox92.DataField = "Id";
			this.textBox92.DistinctField = "Id";
			this.textBox92.Height = 0.15F;
			this.textBox92.Left = 3.737F;
			this.textBox92.Name = "textBox92";
			this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox92.SummaryGroup = "groupCliente";
			this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox92.Text = null;
			this.textBox92.Top = 0F;
			this.textBox92.Width = 0.366F;
			// 
			// label18
			// 
			this.label18.Height = 0.15F;
			this.label18.HyperLink = null;
			this.label18.Left = 2.999998F;
			this.label18.Name = "label18";
			this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label18.Text = "Registros: ";
			this.label18.Top = 0F;
			this.label18.Width = 0.7200021F;
			// 
			// textBox94
			// 
			this.textBox94.Height = 0.14F;
			this.textBox94.Left = 5.814001F;
			this.textBox94.Name = "textBox94";
			this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox94.Text = "123.55%";
			this.textBox94.Top = 0.152F;
			this.textBox94.Width = 0.88F;
			// 
			// linSubCli
			// 
			this.linSubCli.Height = 0F;
			this.linSubCli.Left = 4.784F;
			this.linSubCli.LineWeight = 1F;
			this.linSubCli.Name = "linSubCli";
			this.linSubCli.Top = 0F;
			this.linSubCli.Width = 1.019F;
			this.linSubCli.X1 = 4.784F;
			this.linSubCli.X2 = 5.803F;
			this.linSubCli.Y1 = 0F;
			this.linSubCli.Y2 = 0F;
			// 
			// linIvaCli
			// 
			this.linIvaCli.Height = 0F;
			this.linIvaCli.Left = 5.837F;
			this.linIvaCli.LineWeight = 1F;
			this.linIvaCli.Name = "linIvaCli";
			this.linIvaCli.Top = 0F;
			this.linIvaCli.Width = 0.842999F;
			this.linIvaCli.X1 = 5.837F;
			this.linIvaCli.X2 = 6.679999F;
			this.linIvaCli.Y1 = 0F;
			this.linIvaCli.Y2 = 0F;
			// 
			// linTotCli
			// 
			this.linTotCli.Height = 0F;
			this.linTotCli.Left = 6.708F;
			this.linTotCli.LineWeight = 1F;
			this.linTotCli.Name = "linTotCli";
			this.linTotCli.Top = 0.002F;
			this.linTotCli.Width = 1.017F;
			this.linTotCli.X1 = 6.708F;
			this.linTotCli.X2 = 7.725F;
			this.linTotCli.Y1 = 0.002F;
			this.linTotCli.Y2 = 0.002F;
			// 
			// textBox100
			// 
			this.textBox100.DataField = ".";
			this.textBox100.Height = 0.15F;
			this.textBox100.Left = 7.785F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
				"xt-align: left; ddo-char-set: 1";
			this.textBox100.Text = null;
			this.textBox100.Top = 0F;
			this.textBox100.Width = 0.083F;
			// 
			// textBox115
			// 
			this.textBox115.DataField = ".";
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 7.785F;
			this.textBox115.Name = "textBox115";
			this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
			this.textBox115.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
				"xt-align: left; ddo-char-set: 1";
			this.textBox115.Text = null;
			this.textBox115.Top = 0.152F;
			this.textBox115.Width = 0.083F;
			// 
			// txtClienteSubTotalAnticipo
			// 
			this.txtClienteSubTotalAnticipo.CanShrink = true;
			this.txtClienteSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtClienteSubTotalAnticipo.Height = 0.15F;
			this.txtClienteSubTotalAnticipo.Left = 4.797F;
			this.txtClienteSubTotalAnticipo.Name = "txtClienteSubTotalAnticipo";
			this.txtClienteSubTotalAnticipo.OutputFormat = resources.GetString("txtClienteSubTotalAnticipo.OutputFormat");
			this.txtClienteSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtClienteSubTotalAnticipo.SummaryGroup = "groupCliente";
			this.txtClienteSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteSubTotalAnticipo.Text = null;
			this.txtClienteSubTotalAnticipo.Top = 0.462F;
			this.txtClienteSubTotalAnticipo.Visible = false;
			this.txtClienteSubTotalAnticipo.Width = 1.017F;
			// 
			// txtClienteIvaAnticipo
			// 
			this.txtClienteIvaAnticipo.DataField = "IvaAnticipo";
			this.txtClienteIvaAnticipo.Height = 0.15F;
			this.txtClienteIvaAnticipo.Left = 5.838F;
			this.txtClienteIvaAnticipo.Name = "txtClienteIvaAnticipo";
			this.txtClienteIvaAnticipo.OutputFormat = resources.GetString("txtClienteIvaAnticipo.OutputFormat");
			this.txtClienteIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClienteIvaAnticipo.SummaryGroup = "groupCliente";
			this.txtClienteIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteIvaAnticipo.Text = null;
			this.txtClienteIvaAnticipo.Top = 0.472F;
			this.txtClienteIvaAnticipo.Visible = false;
			this.txtClienteIvaAnticipo.Width = 0.8660001F;
			// 
			// txtClienteTotalAnticipo
			// 
			this.txtClienteTotalAnticipo.CanShrink = true;
			this.txtClienteTotalAnticipo.DataField = "TotalAnticipo";
			this.txtClienteTotalAnticipo.Height = 0.15F;
			this.txtClienteTotalAnticipo.Left = 6.717001F;
			this.txtClienteTotalAnticipo.Name = "txtClienteTotalAnticipo";
			this.txtClienteTotalAnticipo.OutputFormat = resources.GetString("txtClienteTotalAnticipo.OutputFormat");
			this.txtClienteTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClienteTotalAnticipo.SummaryGroup = "groupCliente";
			this.txtClienteTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteTotalAnticipo.Text = null;
			this.txtClienteTotalAnticipo.Top = 0.472F;
			this.txtClienteTotalAnticipo.Visible = false;
			this.txtClienteTotalAnticipo.Width = 1.032F;
			// 
			// txtClienteVentasNetasSubtotal
			// 
			this.txtClienteVentasNetasSubtotal.CanShrink = true;
			this.txtClienteVentasNetasSubtotal.Height = 0.15F;
			this.txtClienteVentasNetasSubtotal.Left = 4.797F;
			this.txtClienteVentasNetasSubtotal.Name = "txtClienteVentasNetasSubtotal";
			this.txtClienteVentasNetasSubtotal.OutputFormat = resources.GetString("txtClienteVentasNetasSubtotal.OutputFormat");
			this.txtClienteVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtClienteVentasNetasSubtotal.Text = null;
			this.txtClienteVentasNetasSubtotal.Top = 0.612F;
			this.txtClienteVentasNetasSubtotal.Visible = false;
			this.txtClienteVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtClienteVentasNetasIVA
			// 
			this.txtClienteVentasNetasIVA.CanShrink = true;
			this.txtClienteVentasNetasIVA.Height = 0.15F;
			this.txtClienteVentasNetasIVA.Left = 5.838F;
			this.txtClienteVentasNetasIVA.Name = "txtClienteVentasNetasIVA";
			this.txtClienteVentasNetasIVA.OutputFormat = resources.GetString("txtClienteVentasNetasIVA.OutputFormat");
			this.txtClienteVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClienteVentasNetasIVA.Text = null;
			this.txtClienteVentasNetasIVA.Top = 0.612F;
			this.txtClienteVentasNetasIVA.Visible = false;
			this.txtClienteVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtClienteVentasNetasTotal
			// 
			this.txtClienteVentasNetasTotal.CanShrink = true;
			this.txtClienteVentasNetasTotal.Height = 0.15F;
			this.txtClienteVentasNetasTotal.Left = 6.717F;
			this.txtClienteVentasNetasTotal.Name = "txtClienteVentasNetasTotal";
			this.txtClienteVentasNetasTotal.OutputFormat = resources.GetString("txtClienteVentasNetasTotal.OutputFormat");
			this.txtClienteVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtClienteVentasNetasTotal.Text = null;
			this.txtClienteVentasNetasTotal.Top = 0.612F;
			this.txtClienteVentasNetasTotal.Visible = false;
			this.txtClienteVentasNetasTotal.Width = 1.035001F;
			// 
			// lblClienteVentasNetas
			// 
			this.lblClienteVentasNetas.Height = 0.15F;
			this.lblClienteVentasNetas.HyperLink = null;
			this.lblClienteVentasNetas.Left = 3.040002F;
			this.lblClienteVentasNetas.Name = "lblClienteVentasNetas";
			this.lblClienteVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblClienteVentasNetas.Text = "Ventas Netas";
			this.lblClienteVentasNetas.Top = 0.6240001F;
			this.lblClienteVentasNetas.Visible = false;
			this.lblClienteVentasNetas.Width = 1.103F;
			// 
			// lblClienteAnticiposAplicado
			// 
			this.lblClienteAnticiposAplicado.Height = 0.15F;
			this.lblClienteAnticiposAplicado.HyperLink = null;
			this.lblClienteAnticiposAplicado.Left = 3.040002F;
			this.lblClienteAnticiposAplicado.Name = "lblClienteAnticiposAplicado";
			this.lblClienteAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblClienteAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblClienteAnticiposAplicado.Top = 0.4719999F;
			this.lblClienteAnticiposAplicado.Visible = false;
			this.lblClienteAnticiposAplicado.Width = 1.103F;
			// 
			// txtClienteSubTotalAnticipoFacturado
			// 
			this.txtClienteSubTotalAnticipoFacturado.CanShrink = true;
			this.txtClienteSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtClienteSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtClienteSubTotalAnticipoFacturado.Left = 4.797F;
			this.txtClienteSubTotalAnticipoFacturado.Name = "txtClienteSubTotalAnticipoFacturado";
			this.txtClienteSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtClienteSubTotalAnticipoFacturado.OutputFormat");
			this.txtClienteSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtClienteSubTotalAnticipoFacturado.SummaryGroup = "groupCliente";
			this.txtClienteSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteSubTotalAnticipoFacturado.Text = null;
			this.txtClienteSubTotalAnticipoFacturado.Top = 0.312F;
			this.txtClienteSubTotalAnticipoFacturado.Visible = false;
			this.txtClienteSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtClienteIvaAnticipoFacturado
			// 
			this.txtClienteIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtClienteIvaAnticipoFacturado.Height = 0.15F;
			this.txtClienteIvaAnticipoFacturado.Left = 5.838F;
			this.txtClienteIvaAnticipoFacturado.Name = "txtClienteIvaAnticipoFacturado";
			this.txtClienteIvaAnticipoFacturado.OutputFormat = resources.GetString("txtClienteIvaAnticipoFacturado.OutputFormat");
			this.txtClienteIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClienteIvaAnticipoFacturado.SummaryGroup = "groupCliente";
			this.txtClienteIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteIvaAnticipoFacturado.Text = null;
			this.txtClienteIvaAnticipoFacturado.Top = 0.312F;
			this.txtClienteIvaAnticipoFacturado.Visible = false;
			this.txtClienteIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtClienteTotalAnticipoFacturado
			// 
			this.txtClienteTotalAnticipoFacturado.CanShrink = true;
			this.txtClienteTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtClienteTotalAnticipoFacturado.Height = 0.15F;
			this.txtClienteTotalAnticipoFacturado.Left = 6.717001F;
			this.txtClienteTotalAnticipoFacturado.Name = "txtClienteTotalAnticipoFacturado";
			this.txtClienteTotalAnticipoFacturado.OutputFormat = resources.GetString("txtClienteTotalAnticipoFacturado.OutputFormat");
			this.txtClienteTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.txtClienteTotalAnticipoFacturado.SummaryGroup = "groupCliente";
			this.txtClienteTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtClienteTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtClienteTotalAnticipoFacturado.Text = null;
			this.txtClienteTotalAnticipoFacturado.Top = 0.312F;
			this.txtClienteTotalAnticipoFacturado.Visible = false;
			this.txtClienteTotalAnticipoFacturado.Width = 1.035F;
			// 
			// lblClienteAnticiposFacurado
			// 
			this.lblClienteAnticiposFacurado.Height = 0.15F;
			this.lblClienteAnticiposFacurado.HyperLink = null;
			this.lblClienteAnticiposFacurado.Left = 3.04F;
			this.lblClienteAnticiposFacurado.Name = "lblClienteAnticiposFacurado";
			this.lblClienteAnticiposFacurado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.lblClienteAnticiposFacurado.Text = " Anticipos Facturado";
			this.lblClienteAnticiposFacurado.Top = 0.312F;
			this.lblClienteAnticiposFacurado.Visible = false;
			this.lblClienteAnticiposFacurado.Width = 1.103F;
			// 
			// textBox63
			// 
			this.textBox63.CanShrink = true;
			this.textBox63.DataField = "Descuento";
			this.textBox63.Height = 0.14F;
			this.textBox63.Left = 4.372F;
			this.textBox63.MultiLine = false;
			this.textBox63.Name = "textBox63";
			this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
			this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
				"-space: inherit; ddo-char-set: 1";
			this.textBox63.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox63.SummaryGroup = "groupCliente";
			this.textBox63.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox63.Text = "0.00";
			this.textBox63.Top = 0F;
			this.textBox63.Width = 0.3800001F;
			// 
			// reportHeaderReport
			// 
			this.reportHeaderReport.Height = 0F;
			this.reportHeaderReport.Name = "reportHeaderReport";
			// 
			// reportFooterGeneral
			// 
			this.reportFooterGeneral.Height = 0F;
			this.reportFooterGeneral.Name = "reportFooterGeneral";
			// 
			// groupCrediContado
			// 
			this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtCrediContado});
			this.groupCrediContado.Height = 0.14F;
			this.groupCrediContado.Name = "groupCrediContado";
			this.groupCrediContado.Visible = false;
			// 
			// txtCrediContado
			// 
			this.txtCrediContado.DataField = "RenderPagoA";
			this.txtCrediContado.Height = 0.14F;
			this.txtCrediContado.Left = 0F;
			this.txtCrediContado.Name = "txtCrediContado";
			this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCrediContado.Text = null;
			this.txtCrediContado.Top = 0F;
			this.txtCrediContado.Width = 8.167001F;
			// 
			// groupFooterCrediContado
			// 
			this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.label3,
						this.textBox131,
						this.textBox132,
						this.textBox133,
						this.textBox134,
						this.textBox135,
						this.textBox140,
						this.label4,
						this.textBox141,
						this.label13,
						this.textBox143,
						this.textBox195,
						this.textBox196,
						this.txtCreditoContadoSubTotalAnticipo,
						this.txtCreditoContadoIvaAnticipo,
						this.txtCreditoContadoTotalAnticipo,
						this.txtCreditoContadoSubtotal,
						this.txtCreditoContadoIVA,
						this.txtCreditoContadoTotal,
						this.lblCreditoContadoVentasNetas,
						this.lblCreditoContadoAnticiposAplicado,
						this.txtCreditoContadoSubTotalAnticipoFacturado,
						this.txtCreditoContadoIvaAnticipoFacturado,
						this.txtCreditoContadoTotalAnticipoFacturado,
						this.lblCreditoContadoAnticiposFacturado,
						this.textBox62});
			this.groupFooterCrediContado.Height = 0.874F;
			this.groupFooterCrediContado.Name = "groupFooterCrediContado";
			this.groupFooterCrediContado.Visible = false;
			this.groupFooterCrediContado.Format += new System.EventHandler(this.groupFooterCrediContado_Format);
			this.groupFooterCrediContado.BeforePrint += new System.EventHandler(this.groupFooterCrediContado_BeforePrint);
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 1.182F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label3.Text = "Total Forma de pago.";
			this.label3.Top = 0F;
			this.label3.Width = 1.68F;
			// 
			// textBox131
			// 
			this.textBox131.CanShrink = true;
			this.textBox131.DataField = "EmpresaClave";
			this.textBox131.Height = 0.15F;
			this.textBox131.Left = 0F;
			this.textBox131.Name = "textBox131";
			this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
			this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox131.Text = "123";
			this.textBox131.Top = 0F;
			this.textBox131.Width = 0.26F;
			// 
			// textBox132
			// 
			this.textBox132.CanShrink = true;
			this.textBox132.DataField = "DocumentoClave";
			this.textBox132.Height = 0.15F;
			this.textBox132.Left = 0.58F;
			this.textBox132.Name = "textBox132";
			this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox132.Text = "12";
			this.textBox132.Top = 0F;
			this.textBox132.Width = 0.239F;
			// 
			// textBox133
			// 
			this.textBox133.CanShrink = true;
			this.textBox133.DataField = "SucursalClave";
			this.textBox133.Height = 0.15F;
			this.textBox133.Left = 0.31F;
			this.textBox133.Name = "textBox133";
			this.textBox133.OutputFormat = resources.GetString("textBox133.OutputFormat");
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox133.Text = "123";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.22F;
			// 
			// textBox134
			// 
			this.textBox134.CanShrink = true;
			this.textBox134.DataField = "SubTotal";
			this.textBox134.Height = 0.15F;
			this.textBox134.Left = 4.774F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox134.SummaryGroup = "groupCrediContado";
			this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 1.02F;
			// 
			// textBox135
			// 
			this.textBox135.DataField = "IVA";
			this.textBox135.Height = 0.15F;
			this.textBox135.Left = 5.814F;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox135.SummaryGroup = "groupCrediContado";
			this.textBox135.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox135.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.88F;
			// 
			// textBox140
			// 
			this.textBox140.CanShrink = true;
			this.textBox140.DataField = "Total";
			this.textBox140.Height = 0.15F;
			this.textBox140.Left = 6.708F;
			this.textBox140.Name = "textBox140";
			this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.textBox140.SummaryGroup = "groupCrediContado";
			this.textBox140.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox140.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox140.Text = null;
			this.textBox140.Top = 0F;
			this.textBox140.Width = 1.02F;
			// 
			// label4
			// 
			this.label4.Height = 0.1F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: lef" +
				"t; ddo-char-set: 1";
			this.label4.Text = "";
			this.label4.Top = 0.774F;
			this.label4.Width = 8.167001F;
			// 
			// textBox141
			// 
			this.textBox141.CanShrink = true;
		}
	}
}
