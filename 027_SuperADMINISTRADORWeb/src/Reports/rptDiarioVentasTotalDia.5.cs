/*
 * Sets the position, style, data binding and per-group summary settings of report controls, with
 * several sections and rows starting hidden.
 */
using System;
using System.Resources;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Output formats are read from this report type's resources, keyed by control name.
		/// </summary>
		private void InitializeComponentPart7()
		{
			ResourceManager resources = new ResourceManager(typeof(rptDiarioVentasTotalDia));
			// 
			// textBox24
			// 
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 0.58F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox24.Text = "12";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.239F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.DataField = "SucursalClave";
			this.textBox25.Height = 0.15F;
			this.textBox25.Left = 0.31F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox25.Text = "123";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.22F;
			// 
			// label28
			// 
			this.label28.Height = 0.1F;
			this.label28.HyperLink = null;
			this.label28.Left = 0F;
			this.label28.Name = "label28";
			this.label28.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label28.Text = "";
			this.label28.Top = 0.464F;
			this.label28.Width = 8.167001F;
			// 
			// txtPorDiaSubTotalAnticipo
			// 
			this.txtPorDiaSubTotalAnticipo.CanShrink = true;
			this.txtPorDiaSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtPorDiaSubTotalAnticipo.Height = 0.15F;
			this.txtPorDiaSubTotalAnticipo.Left = 4.777F;
			this.txtPorDiaSubTotalAnticipo.Name = "txtPorDiaSubTotalAnticipo";
			this.txtPorDiaSubTotalAnticipo.OutputFormat = resources.GetString("txtPorDiaSubTotalAnticipo.OutputFormat");
			this.txtPorDiaSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtPorDiaSubTotalAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaSubTotalAnticipo.Text = null;
			this.txtPorDiaSubTotalAnticipo.Top = 0.15F;
			this.txtPorDiaSubTotalAnticipo.Visible = false;
			this.txtPorDiaSubTotalAnticipo.Width = 1.017F;
			// 
			// txtPorDiaIvaAnticipo
			// 
			this.txtPorDiaIvaAnticipo.DataField = "IvaAnticipo";
			this.txtPorDiaIvaAnticipo.Height = 0.15F;
			this.txtPorDiaIvaAnticipo.Left = 5.817999F;
			this.txtPorDiaIvaAnticipo.Name = "txtPorDiaIvaAnticipo";
			this.txtPorDiaIvaAnticipo.OutputFormat = resources.GetString("txtPorDiaIvaAnticipo.OutputFormat");
			this.txtPorDiaIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaIvaAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaIvaAnticipo.Text = null;
			this.txtPorDiaIvaAnticipo.Top = 0.1600001F;
			this.txtPorDiaIvaAnticipo.Visible = false;
			this.txtPorDiaIvaAnticipo.Width = 0.8660001F;
			// 
			// txtPorDiaTotalAnticipo
			// 
			this.txtPorDiaTotalAnticipo.CanShrink = true;
			this.txtPorDiaTotalAnticipo.DataField = "TotalAnticipo";
			this.txtPorDiaTotalAnticipo.Height = 0.15F;
			this.txtPorDiaTotalAnticipo.Left = 6.697001F;
			this.txtPorDiaTotalAnticipo.Name = "txtPorDiaTotalAnticipo";
			this.txtPorDiaTotalAnticipo.OutputFormat = resources.GetString("txtPorDiaTotalAnticipo.OutputFormat");
			this.txtPorDiaTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaTotalAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaTotalAnticipo.Text = null;
			this.txtPorDiaTotalAnticipo.Top = 0.1600001F;
			this.txtPorDiaTotalAnticipo.Visible = false;
			this.txtPorDiaTotalAnticipo.Width = 1.032F;
			// 
			// txtPorDiaVentasNetasSubtotal
			// 
			this.txtPorDiaVentasNetasSubtotal.CanShrink = true;
			this.txtPorDiaVentasNetasSubtotal.Height = 0.15F;
			this.txtPorDiaVentasNetasSubtotal.Left = 4.777F;
			this.txtPorDiaVentasNetasSubtotal.Name = "txtPorDiaVentasNetasSubtotal";
			this.txtPorDiaVentasNetasSubtotal.OutputFormat = resources.GetString("txtPorDiaVentasNetasSubtotal.OutputFormat");
			this.txtPorDiaVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaVentasNetasSubtotal.Text = null;
			this.txtPorDiaVentasNetasSubtotal.Top = 0.3000003F;
			this.txtPorDiaVentasNetasSubtotal.Visible = false;
			this.txtPorDiaVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtPorDiaVentasNetasIVA
			// 
			this.txtPorDiaVentasNetasIVA.CanShrink = true;
			this.txtPorDiaVentasNetasIVA.Height = 0.15F;
			this.txtPorDiaVentasNetasIVA.Left = 5.817999F;
			this.txtPorDiaVentasNetasIVA.Name = "txtPorDiaVentasNetasIVA";
			this.txtPorDiaVentasNetasIVA.OutputFormat = resources.GetString("txtPorDiaVentasNetasIVA.OutputFormat");
			this.txtPorDiaVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaVentasNetasIVA.Text = null;
			this.txtPorDiaVentasNetasIVA.Top = 0.3000003F;
			this.txtPorDiaVentasNetasIVA.Visible = false;
			this.txtPorDiaVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtPorDiaVentasNetasTotal
			// 
			this.txtPorDiaVentasNetasTotal.CanShrink = true;
			this.txtPorDiaVentasNetasTotal.Height = 0.15F;
			this.txtPorDiaVentasNetasTotal.Left = 6.697F;
			this.txtPorDiaVentasNetasTotal.Name = "txtPorDiaVentasNetasTotal";
			this.txtPorDiaVentasNetasTotal.OutputFormat = resources.GetString("txtPorDiaVentasNetasTotal.OutputFormat");
			this.txtPorDiaVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaVentasNetasTotal.Text = null;
			this.txtPorDiaVentasNetasTotal.Top = 0.3000002F;
			this.txtPorDiaVentasNetasTotal.Visible = false;
			this.txtPorDiaVentasNetasTotal.Width = 1.032F;
			// 
			// lblPorDiaVentasNetas
			// 
			this.lblPorDiaVentasNetas.Height = 0.15F;
			this.lblPorDiaVentasNetas.HyperLink = null;
			this.lblPorDiaVentasNetas.Left = 3.020001F;
			this.lblPorDiaVentasNetas.Name = "lblPorDiaVentasNetas";
			this.lblPorDiaVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblPorDiaVentasNetas.Text = "Ventas Netas";
			this.lblPorDiaVentasNetas.Top = 0.3120004F;
			this.lblPorDiaVentasNetas.Visible = false;
			this.lblPorDiaVentasNetas.Width = 1.103F;
			// 
			// lblPorDiaAnticipoAplicado
			// 
			this.lblPorDiaAnticipoAplicado.Height = 0.15F;
			this.lblPorDiaAnticipoAplicado.HyperLink = null;
			this.lblPorDiaAnticipoAplicado.Left = 3.020001F;
			this.lblPorDiaAnticipoAplicado.Name = "lblPorDiaAnticipoAplicado";
			this.lblPorDiaAnticipoAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblPorDiaAnticipoAplicado.Text = "- Anticipos Aplicado";
			this.lblPorDiaAnticipoAplicado.Top = 0.1599999F;
			this.lblPorDiaAnticipoAplicado.Visible = false;
			this.lblPorDiaAnticipoAplicado.Width = 1.103F;
			// 
			// txtPorDiaSubTotalAnticipoFacturado
			// 
			this.txtPorDiaSubTotalAnticipoFacturado.CanShrink = true;
			this.txtPorDiaSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtPorDiaSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaSubTotalAnticipoFacturado.Left = 4.777F;
			this.txtPorDiaSubTotalAnticipoFacturado.Name = "txtPorDiaSubTotalAnticipoFacturado";
			this.txtPorDiaSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaSubTotalAnticipoFacturado.OutputFormat");
			this.txtPorDiaSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaSubTotalAnticipoFacturado.Text = null;
			this.txtPorDiaSubTotalAnticipoFacturado.Top = 0F;
			this.txtPorDiaSubTotalAnticipoFacturado.Visible = false;
			this.txtPorDiaSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtPorDiaIvaAnticipoFacturado
			// 
			this.txtPorDiaIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtPorDiaIvaAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaIvaAnticipoFacturado.Left = 5.817999F;
			this.txtPorDiaIvaAnticipoFacturado.Name = "txtPorDiaIvaAnticipoFacturado";
			this.txtPorDiaIvaAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaIvaAnticipoFacturado.OutputFormat");
			this.txtPorDiaIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaIvaAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaIvaAnticipoFacturado.Text = null;
			this.txtPorDiaIvaAnticipoFacturado.Top = 0F;
			this.txtPorDiaIvaAnticipoFacturado.Visible = false;
			this.txtPorDiaIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtPorDiaTotalAnticipoFacturado
			// 
			this.txtPorDiaTotalAnticipoFacturado.CanShrink = true;
			this.txtPorDiaTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtPorDiaTotalAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaTotalAnticipoFacturado.Left = 6.697001F;
			this.txtPorDiaTotalAnticipoFacturado.Name = "txtPorDiaTotalAnticipoFacturado";
			this.txtPorDiaTotalAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaTotalAnticipoFacturado.OutputFormat");
			this.txtPorDiaTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtPorDiaTotalAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaTotalAnticipoFacturado.Text = null;
			this.txtPorDiaTotalAnticipoFacturado.Top = 0F;
			this.txtPorDiaTotalAnticipoFacturado.Visible = false;
			this.txtPorDiaTotalAnticipoFacturado.Width = 1.035F;
			// 
			// lblPorDiaAnticipoFacturado
			// 
			this.lblPorDiaAnticipoFacturado.Height = 0.15F;
			this.lblPorDiaAnticipoFacturado.HyperLink = null;
			this.lblPorDiaAnticipoFacturado.Left = 3.02F;
			this.lblPorDiaAnticipoFacturado.Name = "lblPorDiaAnticipoFacturado";
			this.lblPorDiaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblPorDiaAnticipoFacturado.Text = " Anticipos Facturado";
			this.lblPorDiaAnticipoFacturado.Top = 0F;
			this.lblPorDiaAnticipoFacturado.Visible = false;
			this.lblPorDiaAnticipoFacturado.Width = 1.103F;
			// 
			// groupGrupo
			// 
			this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox69});
			this.groupGrupo.Height = 0.14F;
			this.groupGrupo.Name = "groupGrupo";
			this.groupGrupo.Visible = false;
			// 
			// textBox66
			// 
			this.textBox66.DataField = "GrupoClave";
			this.textBox66.Height = 0.14F;
			this.textBox66.Left = 0.854F;
			this.textBox66.Name = "textBox66";
			this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
			this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox66.Text = null;
			this.textBox66.Top = 0F;
			this.textBox66.Width = 0.443F;
			// 
			// textBox67
			// 
			this.textBox67.DataField = "GrupoNombre";
			this.textBox67.Height = 0.14F;
			this.textBox67.Left = 1.362F;
			this.textBox67.Name = "textBox67";
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox67.Text = null;
			this.textBox67.Top = 0F;
			this.textBox67.Width = 6.805001F;
			// 
			// textBox68
			// 
			this.textBox68.DataField = "SucursalClave";
			this.textBox68.Height = 0.14F;
			this.textBox68.Left = 0.31F;
			this.textBox68.Name = "textBox68";
			this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
			this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox68.Text = null;
			this.textBox68.Top = 0F;
			this.textBox68.Width = 0.22F;
			// 
			// textBox69
			// 
			this.textBox69.DataField = "EmpresaClave";
			this.textBox69.Height = 0.14F;
			this.textBox69.Left = 0F;
			this.textBox69.MultiLine = false;
			this.textBox69.Name = "textBox69";
			this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox69.Text = null;
			this.textBox69.Top = 0F;
			this.textBox69.Width = 0.26F;
			// 
			// groupFooterGrupo
			// 
			this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label29,
            this.textBox76,
            this.textBox87,
            this.textBox88,
            this.textBox89,
            this.textBox90,
            this.textBox93,
            this.label30,
            this.textBox95,
            this.label31,
            this.textBox96,
            this.textBox97,
            this.textBox99,
            this.textBox101,
            this.textBox102,
            this.textBox108,
            this.textBox109,
            this.textBox110,
            this.textBox111,
            this.label32,
            this.label33,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.label34,
            this.textBox136});
			this.groupFooterGrupo.Height = 0.8740001F;
			this.groupFooterGrupo.Name = "groupFooterGrupo";
			this.groupFooterGrupo.Visible = false;
			this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
			this.groupFooterGrupo.BeforePrint += new System.EventHandler(this.groupFooterGrupo_BeforePrint);
			// 
			// label29
			// 
			this.label29.Height = 0.15F;
			this.label29.HyperLink = null;
			this.label29.Left = 1.182F;
			this.label29.Name = "label29";
			this.label29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label29.Text = "Total Grupo, Fam. Cliente.";
			this.label29.Top = 0F;
			this.label29.Width = 1.68F;
			// 
			// textBox76
			// 
			this.textBox76.CanShrink = true;
			this.textBox76.DataField = "EmpresaClave";
			this.textBox76.Height = 0.15F;
			this.textBox76.Left = 0F;
			this.textBox76.Name = "textBox76";
			this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
			this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox76.Text = "123";
			this.textBox76.Top = 0F;
			this.textBox76.Width = 0.26F;
			// 
			// textBox87
			// 
			this.textBox87.CanShrink = true;
			this.textBox87.DataField = "DocumentoClave";
			this.textBox87.Height = 0.15F;
			this.textBox87.Left = 0.58F;
			this.textBox87.Name = "textBox87";
			this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox87.Text = "12";
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.239F;
			// 
			// textBox88
			// 
			this.textBox88.CanShrink = true;
			this.textBox88.DataField = "SucursalClave";
			this.textBox88.Height = 0.15F;
			this.textBox88.Left = 0.31F;
			this.textBox88.Name = "textBox88";
			this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
			this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox88.Text = "123";
			this.textBox88.Top = 0F;
			this.textBox88.Width = 0.22F;
			// 
			// textBox89
			// 
			this.textBox89.CanShrink = true;
			this.textBox89.DataField = "SubTotal";
			this.textBox89.Height = 0.15F;
			this.textBox89.Left = 4.774F;
			this.textBox89.Name = "textBox89";
			this.textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");
			this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox89.SummaryGroup = "groupGrupo";
			this.textBox89.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox89.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox89.Text = null;
			this.textBox89.Top = 0F;
			this.textBox89.Width = 1.02F;
			// 
			// textBox90
			// 
			this.textBox90.DataField = "IVA";
			this.textBox90.Height = 0.15F;
			this.textBox90.Left = 5.814F;
			this.textBox90.Name = "textBox90";
			this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
			this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox90.SummaryGroup = "groupGrupo";
			this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox90.Text = null;
			this.textBox90.Top = 0F;
			this.textBox90.Width = 0.88F;
			// 
			// textBox93
			// 
			this.textBox93.CanShrink = true;
			this.textBox93.DataField = "Total";
			this.textBox93.Height = 0.15F;
			this.textBox93.Left = 6.708001F;
			this.textBox93.Name = "textBox93";
			this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox93.SummaryGroup = "groupGrupo";
			this.textBox93.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox93.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox93.Text = null;
			this.textBox93.Top = 0.002F;
			this.textBox93.Width = 1.02F;
			// 
			// label30
			// 
			this.label30.Height = 0.1F;
			this.label30.HyperLink = null;
			this.label30.Left = 0F;
			this.label30.Name = "label30";
			this.label30.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label30.Text = "";
			this.label30.Top = 0.774F;
			this.label30.Width = 8.167001F;
			// 
			// textBox95
			// 
			this.textBox95.CanShrink = true;
			this.textBox95.DataField = "Id";
			this.textBox95.DistinctField = "Id";
			this.textBox95.Height = 0.15F;
			this.textBox95.Left = 3.737F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox95.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox95.SummaryGroup = "groupGrupo";
			this.textBox95.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox95.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox95.Text = null;
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.366F;
			// 
			// label31
			// 
			this.label31.Height = 0.15F;
			this.label31.HyperLink = null;
			this.label31.Left = 2.999998F;
			this.label31.Name = "label31";
			this.label31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label31.Text = "Registros: ";
			this.label31.Top = 0F;
			this.label31.Width = 0.7200021F;
			// 
			// textBox96
			// 
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 5.814001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox96.Text = "123.55%";
			this.textBox96.Top = 0.152F;
			this.textBox96.Width = 0.88F;
			// 
			// textBox97
			// 
			this.textBox97.DataField = ".";
			this.textBox97.Height = 0.15F;
			this.textBox97.Left = 7.785F;
			this.textBox97.Name = "textBox97";
			this.textBox97.OutputFormat = resources.GetString("textBox97.OutputFormat");
			this.textBox97.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox97.Text = null;
			this.textBox97.Top = 0F;
			this.textBox97.Width = 0.083F;
			// 
			// textBox99
			// 
			this.textBox99.DataField = ".";
			this.textBox99.Height = 0.14F;
			this.textBox99.Left = 7.785F;
			this.textBox99.Name = "textBox99";
			this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
			this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox99.Text = null;
			this.textBox99.Top = 0.152F;
			this.textBox99.Width = 0.083F;
			// 
			// textBox101
			// 
			this.textBox101.CanShrink = true;
			this.textBox101.DataField = "SubTotalAnticipo";
			this.textBox101.Height = 0.15F;
			this.textBox101.Left = 4.797F;
			this.textBox101.Name = "textBox101";
			this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			this.textBox101.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox101.SummaryGroup = "groupGrupo";
			this.textBox101.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox101.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox101.Text = null;
			this.textBox101.Top = 0.462F;
			this.textBox101.Visible = false;
			this.textBox101.Width = 1.017F;
			// 
			// textBox102
			// 
			this.textBox102.DataField = "IvaAnticipo";
			this.textBox102.Height = 0.15F;
			this.textBox102.Left = 5.838F;
			this.textBox102.Name = "textBox102";
			this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			this.textBox102.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox102.SummaryGroup = "groupGrupo";
			this.textBox102.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox102.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox102.Text = null;
			this.textBox102.Top = 0.472F;
			this.textBox102.Visible = false;
			this.textBox102.Width = 0.8660001F;
			// 
			// textBox108
			// 
			this.textBox108.CanShrink = true;
			this.textBox108.DataField = "TotalAnticipo";
			this.textBox108.Height = 0.15F;
			this.textBox108.Left = 6.717001F;
			this.textBox108.Name = "textBox108";
			this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
			this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox108.SummaryGroup = "groupGrupo";
			this.textBox108.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox108.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox108.Text = null;
			this.textBox108.Top = 0.472F;
			this.textBox108.Visible = false;
			this.textBox108.Width = 1.032F;
			// 
			// textBox109
			// 
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.15F;
			this.textBox109.Left = 4.797F;
			this.textBox109.Name = "textBox109";
			this.textBox109.OutputFormat = resources.GetString("textBox109.OutputFormat");
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox109.Text = null;
			this.textBox109.Top = 0.612F;
			this.textBox109.Visible = false;
			this.textBox109.Width = 1.017F;
			// 
			// textBox110
			// 
			this.textBox110.CanShrink = true;
			this.textBox110.Height = 0.15F;
			this.textBox110.Left = 5.838F;
			this.textBox110.Name = "textBox110";
			this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
			this.textBox110.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0.612F;
			this.textBox110.Visible = false;
			this.textBox110.Width = 0.8660001F;
			// 
			// textBox111
			// 
			this.textBox111.CanShrink = true;
			this.textBox111.Height = 0.15F;
			this.textBox111.Left = 6.717F;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = 0.612F;
			this.textBox111.Visible = false;
			this.textBox111.Width = 1.035001F;
			// 
			// label32
			// 
			this.label32.Height = 0.15F;
			this.label32.HyperLink = null;
			this.label32.Left = 3.040002F;
			this.label32.Name = "label32";
			this.label32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label32.Text = "Ventas Netas";
			this.label32.Top = 0.6240001F;
			this.label32.Visible = false;
			this.label32.Width = 1.103F;
			// 
			// label33
			// 
			this.label33.Height = 0.15F;
			this.label33.HyperLink = null;
			this.label33.Left = 3.040002F;
			this.label33.Name = "label33";
			this.label33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label33.Text = "- Anticipos Aplicado";
			this.label33.Top = 0.4719999F;
			this.label33.Visible = false;
			this.label33.Width = 1.103F;
			// 
			// textBox112
			// 
			this.textBox112.CanShrink = true;
			this.textBox112.DataField = "SubTotalAnticipoFacturado";
			this.textBox112.Height = 0.15F;
			this.textBox112.Left = 4.797F;
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox112.SummaryGroup = "groupGrupo";
			this.textBox112.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox112.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox112.Text = null;
			this.textBox112.Top = 0.312F;
			this.textBox112.Visible = false;
			this.textBox112.Width = 1.017F;
			// 
			// textBox113
			// 
			this.textBox113.DataField = "IvaAnticipoFacturado";
			this.textBox113.Height = 0.15F;
			this.textBox113.Left = 5.838F;
			this.textBox113.Name = "textBox113";
			this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
			this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox113.SummaryGroup = "groupGrupo";
			this.textBox113.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox113.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox113.Text = null;
			this.textBox113.Top = 0.312F;
			this.textBox113.Visible = false;
			this.textBox113.Width = 0.8660001F;
			// 
			// textBox114
			// 
			this.textBox114.CanShrink = true;
			this.textBox114.DataField = "TotalAnticipoFacturado";
			this.textBox114.Height = 0.15F;
			this.textBox114.Left = 6.717001F;
			this.textBox114.Name = "textBox114";
			this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
			this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox114.SummaryGroup = "groupGrupo";
			this.textBox114.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox114.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox114.Text = null;
			this.textBox114.Top = 0.312F;
			this.textBox114.Visible = false;
			this.textBox114.Width = 1.035F;
			// 
			// label34
			// 
			this.label34.Height = 0.15F;
			this.label34.HyperLink = null;
			this.label34.Left = 3.04F;
			this.label34.Name = "label34";
			this.label34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label34.Text = " Anticipos Facturado";
			this.label34.Top = 0.312F;
			this.label34.Visible = false;
			this.label34.Width = 1.103F;
			// 
			// textBox136
			// 
			this.textBox136.CanShrink = true;
			this.textBox136.DataField = "Descuento";
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 4.372F;
			this.textBox136.MultiLine = false;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: inherit; ddo-char-set: 1";
			this.textBox136.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox136.SummaryGroup = "groupGrupo";
			this.textBox136.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox136.Text = "0.00";
			this.textBox136.Top = 0F;
			this.textBox136.Width = 0.3800001F;
			// 
			// groupGrupoTipo
			// 
			this.groupGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.textBox74});
			this.groupGrupoTipo.Height = 0.14F;
			this.groupGrupoTipo.Name = "groupGrupoTipo";
			this.groupGrupoTipo.Visible = false;
			// 
			// textBox71
			// 
			this.textBox71.DataField = "GrupoTipoClave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0.854F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox71.Text = null;
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.443F;
			// 
			// textBox72
			// 
			this.textBox72.DataField = "GrupoTipoNombre";
			this.textBox72.Height = 0.14F;
			this.textBox72.Left = 1.362F;
			this.textBox72.Name = "textBox72";
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox72.Text = null;
			this.textBox72.Top = 0F;
			this.textBox72.Width = 6.805001F;
			// 
			// textBox73
			// 
			this.textBox73.DataField = "SucursalClave";
			this.textBox73.Height = 0.14F;
			this.textBox73.Left = 0.31F;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox73.Text = null;
			this.textBox73.Top = 0F;
			this.textBox73.Width = 0.22F;
			// 
			// textBox74
			// 
			this.textBox74.DataField = "EmpresaClave";
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 0F;
			this.textBox74.MultiLine = false;
			this.textBox74.Name = "textBox74";
			this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox74.Text = null;
			this.textBox74.Top = 0F;
			this.textBox74.Width = 0.26F;
			// 
			// groupFooterGrupoTipo
			// 
			this.groupFooterGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label35,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox142,
            this.textBox144,
            this.textBox145,
            this.label36,
            this.textBox146,
            this.label37,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox158,
            this.textBox160,
            this.textBox161,
            this.textBox162,
            this.textBox168,
            this.label38,
            this.label39,
            this.textBox169,
            this.textBox170,
            this.textBox171,
            this.label40,
            this.textBox174});
			this.groupFooterGrupoTipo.Height = 0.8740001F;
			this.groupFooterGrupoTipo.Name = "groupFooterGrupoTipo";
			this.groupFooterGrupoTipo.Visible = false;
			this.groupFooterGrupoTipo.Format += new System.EventHandler(this.groupFooterGrupoTipo_Format);
			// 
			// label35
			// 
			this.label35.Height = 0.15F;
			this.label35.HyperLink = null;
			this.label35.Left = 1.182F;
			this.label35.Name = "label35";
			this.label35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label35.Text = "Total Grupo Tipo, Fam. Cliente.";
			this.label35.Top = 0F;
			this.label35.Width = 1.68F;
			// 
			// textBox137
			// 
			this.textBox137.CanShrink = true;
			this.textBox137.DataField = "EmpresaClave";
			this.textBox137.Height = 0.15F;
			this.textBox137.Left = 0F;
			this.textBox137.Name = "textBox137";
			this.textBox137.OutputFormat = resources.GetString("textBox137.OutputFormat");
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox137.Text = "123";
			this.textBox137.Top = 0F;
			this.textBox137.Width = 0.26F;
			// 
			// textBox138
			// 
			this.textBox138.CanShrink = true;
			this.textBox138.DataField = "DocumentoClave";
			this.textBox138.Height = 0.15F;
			this.textBox138.Left = 0.58F;
			this.textBox138.Name = "textBox138";
			this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
			this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox138.Text = "12";
			this.textBox138.Top = 0F;
			this.textBox138.Width = 0.239F;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.DataField = "SucursalClave";
			this.textBox139.Height = 0.15F;
			this.textBox139.Left = 0.31F;
			this.textBox139.Name = "textBox139";
			this.textBox139.OutputFormat = resources.GetString("textBox139.OutputFormat");
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox139.Text = "123";
			this.textBox139.Top = 0F;
			this.textBox139.Width = 0.22F;
			// 
			// textBox142
			// 
			this.textBox142.CanShrink = true;
			this.textBox142.DataField = "SubTotal";
			this.textBox142.Height = 0.15F;
			this.textBox142.Left = 4.774F;
			this.textBox142.Name = "textBox142";
			this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
			this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox142.SummaryGroup = "groupGrupoTipo";
			this.textBox142.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox142.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox142.Text = null;
			this.textBox142.Top = 0F;
			this.textBox142.Width = 1.02F;
			// 
			// textBox144
			// 
			this.textBox144.DataField = "IVA";
			this.textBox144.Height = 0.15F;
			this.textBox144.Left = 5.814F;
			this.textBox144.Name = "textBox144";
			this.textBox144.OutputFormat = resources.GetString("textBox144.OutputFormat");
			this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox144.SummaryGroup = "groupGrupoTipo";
			this.textBox144.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox144.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox144.Text = null;
			this.textBox144.Top = 0F;
			this.textBox144.Width = 0.88F;
			// 
			// textBox145
			// 
			this.textBox145.CanShrink = true;
			this.textBox145.DataField = "Total";
			this.textBox145.Height = 0.15F;
			this.textBox145.Left = 6.708001F;
			this.textBox145.Name = "textBox145";
			this.textBox145.OutputFormat = resources.GetString("textBox145.OutputFormat");
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox145.SummaryGroup = "groupGrupoTipo";
			this.textBox145.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox145.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox145.Text = null;
			this.textBox145.Top = 0.002F;
			this.textBox145.Width = 1.02F;
			// 
			// label36
			// 
			this.label36.Height = 0.1F;
			this.label36.HyperLink = null;
			this.label36.Left = 0F;
			this.label36.Name = "label36";
			this.label36.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label36.Text = "";
			this.label36.Top = 0.774F;
			this.label36.Width = 8.167001F;
			// 
			// textBox146
			// 
			this.textBox146.CanShrink = true;
			this.textBox146.DataField = "Id";
			this.textBox146.DistinctField = "Id";
			this.textBox146.Height = 0.15F;
			this.textBox146.Left = 3.737F;
			this.textBox146.Name = "textBox146";
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox146.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox146.SummaryGroup = "groupGrupoTipo";
			this.textBox146.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox146.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox146.Text = null;
			this.textBox146.Top = 0F;
			this.textBox146.Width = 0.366F;
			// 
			// label37
			// 
			this.label37.Height = 0.15F;
			this.label37.HyperLink = null;
			this.label37.Left = 2.999998F;
			this.label37.Name = "label37";
			this.label37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label37.Text = "Registros: ";
			this.label37.Top = 0F;
			this.label37.Width = 0.7200021F;
			// 
			// textBox152
			// 
			this.textBox152.Height = 0.14F;
			this.textBox152.Left = 5.814001F;
			this.textBox152.Name = "textBox152";
			this.textBox152.OutputFormat = resources.GetString("textBox152.OutputFormat");
			this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox152.Text = "123.55%";
			this.textBox152.Top = 0.152F;
			this.textBox152.Width = 0.88F;
			// 
			// textBox153
			// 
			this.textBox153.DataField = ".";
			this.textBox153.Height = 0.15F;
			this.textBox153.Left = 7.785F;
			this.textBox153.Name = "textBox153";
			this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
			this.textBox153.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox153.Text = null;
			this.textBox153.Top = 0F;
			this.textBox153.Width = 0.083F;
			// 
			// textBox154
			// 
			this.textBox154.DataField = ".";
			this.textBox154.Height = 0.14F;
			this.textBox154.Left = 7.785F;
			this.textBox154.Name = "textBox154";
			this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
			this.textBox154.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox154.Text = null;
			this.textBox154.Top = 0.152F;
			this.textBox154.Width = 0.083F;
			// 
			// textBox155
			// 
			this.textBox155.CanShrink = true;
			this.textBox155.DataField = "SubTotalAnticipo";
			this.textBox155.Height = 0.15F;
			this.textBox155.Left = 4.797F;
			this.textBox155.Name = "textBox155";
			this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
			this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox155.SummaryGroup = "groupGrupoTipo";
			this.textBox155.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox155.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox155.Text = null;
			this.textBox155.Top = 0.462F;
			this.textBox155.Visible = false;
			this.textBox155.Width = 1.017F;
			// 
			// textBox158
			// 
			this.textBox158.DataField = "IvaAnticipo";
			this.textBox158.Height = 0.15F;
			this.textBox158.Left = 5.838F;
			this.textBox158.Name = "textBox158";
			this.textBox158.OutputFormat = resources.GetString("textBox158.OutputFormat");
			this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox158.SummaryGroup = "groupGrupoTipo";
			this.textBox158.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox158.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox158.Text = null;
			this.textBox158.Top = 0.472F;
			this.textBox158.Visible = false;
			this.textBox158.Width = 0.8660001F;
			// 
			// textBox160
			// 
			this.textBox160.CanShrink = true;
			this.textBox160.DataField = "TotalAnticipo";
			this.textBox160.Height = 0.15F;
			this.textBox160.Left = 6.717001F;
			this.textBox160.Name = "textBox160";
			this.textBox160.OutputFormat = resources.GetString("textBox160.OutputFormat");
			this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox160.SummaryGroup = "groupGrupoTipo";
			this.textBox160.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox160.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox160.Text = null;
			this.textBox160.Top = 0.472F;
			this.textBox160.Visible = false;
			this.textBox160.Width = 1.032F;
			// 
			// textBox161
			// 
			this.textBox161.CanShrink = true;
			this.textBox161.Height = 0.15F;
			this.textBox161.Left = 4.797F;
			this.textBox161.Name = "textBox161";
			this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
			this.textBox161.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox161.Text = null;
			this.textBox161.Top = 0.612F;
			this.textBox161.Visible = false;
			this.textBox161.Width = 1.017F;
			// 
			// textBox162
			// 
			this.textBox162.CanShrink = true;
		}
	}
}
