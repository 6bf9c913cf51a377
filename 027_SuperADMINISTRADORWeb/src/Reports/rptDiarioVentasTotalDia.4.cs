/*
 * Sets the position, style, data field and per-group subtotal of report controls for the seller
 * and worker groups and their footers, which start hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Reads each control's OutputFormat from this report type's resources.
		/// </summary>
		private void InitializeComponentPart5() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalDia));
			this.textBox141.DataField = "Id";
			this.textBox141.DistinctField = "Id";
			this.textBox141.Height = 0.15F;
			this.textBox141.Left = 3.737F;
			this.textBox141.Name = "textBox141";
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.textBox141.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox141.SummaryGroup = "groupCrediContado";
			this.textBox141.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox141.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox141.Text = null;
			this.textBox141.Top = 0F;
			this.textBox141.Width = 0.366F;
			this.label13.Height = 0.15F;
			this.label13.HyperLink = null;
			this.label13.Left = 2.999998F;
			this.label13.Name = "label13";
			this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label13.Text = "Registros: ";
			this.label13.Top = 0F;
			this.label13.Width = 0.7200021F;
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 5.814001F;
			this.textBox143.Name = "textBox143";
			this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox143.Text = "123.55%";
			this.textBox143.Top = 0.152F;
			this.textBox143.Width = 0.88F;
			this.textBox195.DataField = ".";
			this.textBox195.Height = 0.15F;
			this.textBox195.Left = 7.785F;
			this.textBox195.Name = "textBox195";
			this.textBox195.OutputFormat = resources.GetString("textBox195.OutputFormat");
			this.textBox195.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
				"t-align: left; ddo-char-set: 1";
			this.textBox195.Text = null;
			this.textBox195.Top = 0F;
			this.textBox195.Width = 0.083F;
			this.textBox196.DataField = ".";
			this.textBox196.Height = 0.14F;
			this.textBox196.Left = 7.785F;
			this.textBox196.Name = "textBox196";
			this.textBox196.OutputFormat = resources.GetString("textBox196.OutputFormat");
			this.textBox196.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
				"t-align: left; ddo-char-set: 1";
			this.textBox196.Text = null;
			this.textBox196.Top = 0.152F;
			this.textBox196.Width = 0.083F;
			this.txtCreditoContadoSubTotalAnticipo.CanShrink = true;
			this.txtCreditoContadoSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtCreditoContadoSubTotalAnticipo.Height = 0.15F;
			this.txtCreditoContadoSubTotalAnticipo.Left = 4.797F;
			this.txtCreditoContadoSubTotalAnticipo.Name = "txtCreditoContadoSubTotalAnticipo";
			this.txtCreditoContadoSubTotalAnticipo.OutputFormat = resources.GetString("txtCreditoContadoSubTotalAnticipo.OutputFormat");
			this.txtCreditoContadoSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtCreditoContadoSubTotalAnticipo.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoSubTotalAnticipo.Text = null;
			this.txtCreditoContadoSubTotalAnticipo.Top = 0.462F;
			this.txtCreditoContadoSubTotalAnticipo.Visible = false;
			this.txtCreditoContadoSubTotalAnticipo.Width = 1.017F;
			this.txtCreditoContadoIvaAnticipo.DataField = "IvaAnticipo";
			this.txtCreditoContadoIvaAnticipo.Height = 0.15F;
			this.txtCreditoContadoIvaAnticipo.Left = 5.838F;
			this.txtCreditoContadoIvaAnticipo.Name = "txtCreditoContadoIvaAnticipo";
			this.txtCreditoContadoIvaAnticipo.OutputFormat = resources.GetString("txtCreditoContadoIvaAnticipo.OutputFormat");
			this.txtCreditoContadoIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoIvaAnticipo.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoIvaAnticipo.Text = null;
			this.txtCreditoContadoIvaAnticipo.Top = 0.472F;
			this.txtCreditoContadoIvaAnticipo.Visible = false;
			this.txtCreditoContadoIvaAnticipo.Width = 0.8660001F;
			this.txtCreditoContadoTotalAnticipo.CanShrink = true;
			this.txtCreditoContadoTotalAnticipo.DataField = "TotalAnticipo";
			this.txtCreditoContadoTotalAnticipo.Height = 0.15F;
			this.txtCreditoContadoTotalAnticipo.Left = 6.717F;
			this.txtCreditoContadoTotalAnticipo.Name = "txtCreditoContadoTotalAnticipo";
			this.txtCreditoContadoTotalAnticipo.OutputFormat = resources.GetString("txtCreditoContadoTotalAnticipo.OutputFormat");
			this.txtCreditoContadoTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoTotalAnticipo.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoTotalAnticipo.Text = null;
			this.txtCreditoContadoTotalAnticipo.Top = 0.472F;
			this.txtCreditoContadoTotalAnticipo.Visible = false;
			this.txtCreditoContadoTotalAnticipo.Width = 1.032F;
			this.txtCreditoContadoSubtotal.CanShrink = true;
			this.txtCreditoContadoSubtotal.Height = 0.15F;
			this.txtCreditoContadoSubtotal.Left = 4.797F;
			this.txtCreditoContadoSubtotal.Name = "txtCreditoContadoSubtotal";
			this.txtCreditoContadoSubtotal.OutputFormat = resources.GetString("txtCreditoContadoSubtotal.OutputFormat");
			this.txtCreditoContadoSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoSubtotal.Text = null;
			this.txtCreditoContadoSubtotal.Top = 0.612F;
			this.txtCreditoContadoSubtotal.Visible = false;
			this.txtCreditoContadoSubtotal.Width = 1.017F;
			this.txtCreditoContadoIVA.CanShrink = true;
			this.txtCreditoContadoIVA.Height = 0.15F;
			this.txtCreditoContadoIVA.Left = 5.838F;
			this.txtCreditoContadoIVA.Name = "txtCreditoContadoIVA";
			this.txtCreditoContadoIVA.OutputFormat = resources.GetString("txtCreditoContadoIVA.OutputFormat");
			this.txtCreditoContadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoIVA.Text = null;
			this.txtCreditoContadoIVA.Top = 0.612F;
			this.txtCreditoContadoIVA.Visible = false;
			this.txtCreditoContadoIVA.Width = 0.8660001F;
			this.txtCreditoContadoTotal.CanShrink = true;
			this.txtCreditoContadoTotal.Height = 0.15F;
			this.txtCreditoContadoTotal.Left = 6.717F;
			this.txtCreditoContadoTotal.Name = "txtCreditoContadoTotal";
			this.txtCreditoContadoTotal.OutputFormat = resources.GetString("txtCreditoContadoTotal.OutputFormat");
			this.txtCreditoContadoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoTotal.Text = null;
			this.txtCreditoContadoTotal.Top = 0.612F;
			this.txtCreditoContadoTotal.Visible = false;
			this.txtCreditoContadoTotal.Width = 1.035F;
			this.lblCreditoContadoVentasNetas.Height = 0.15F;
			this.lblCreditoContadoVentasNetas.HyperLink = null;
			this.lblCreditoContadoVentasNetas.Left = 3.040002F;
			this.lblCreditoContadoVentasNetas.Name = "lblCreditoContadoVentasNetas";
			this.lblCreditoContadoVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.lblCreditoContadoVentasNetas.Text = "Ventas Netas";
			this.lblCreditoContadoVentasNetas.Top = 0.6240001F;
			this.lblCreditoContadoVentasNetas.Visible = false;
			this.lblCreditoContadoVentasNetas.Width = 1.103F;
			this.lblCreditoContadoAnticiposAplicado.Height = 0.15F;
			this.lblCreditoContadoAnticiposAplicado.HyperLink = null;
			this.lblCreditoContadoAnticiposAplicado.Left = 3.040002F;
			this.lblCreditoContadoAnticiposAplicado.Name = "lblCreditoContadoAnticiposAplicado";
			this.lblCreditoContadoAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblCreditoContadoAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblCreditoContadoAnticiposAplicado.Top = 0.4719999F;
			this.lblCreditoContadoAnticiposAplicado.Visible = false;
			this.lblCreditoContadoAnticiposAplicado.Width = 1.103F;
			this.txtCreditoContadoSubTotalAnticipoFacturado.CanShrink = true;
			this.txtCreditoContadoSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtCreditoContadoSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Left = 4.797F;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Name = "txtCreditoContadoSubTotalAnticipoFacturado";
			this.txtCreditoContadoSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtCreditoContadoSubTotalAnticipoFacturado.OutputFormat");
			this.txtCreditoContadoSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtCreditoContadoSubTotalAnticipoFacturado.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Text = null;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Top = 0.312F;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Visible = false;
			this.txtCreditoContadoSubTotalAnticipoFacturado.Width = 1.017F;
			this.txtCreditoContadoIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtCreditoContadoIvaAnticipoFacturado.Height = 0.15F;
			this.txtCreditoContadoIvaAnticipoFacturado.Left = 5.838F;
			this.txtCreditoContadoIvaAnticipoFacturado.Name = "txtCreditoContadoIvaAnticipoFacturado";
			this.txtCreditoContadoIvaAnticipoFacturado.OutputFormat = resources.GetString("txtCreditoContadoIvaAnticipoFacturado.OutputFormat");
			this.txtCreditoContadoIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoIvaAnticipoFacturado.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoIvaAnticipoFacturado.Text = null;
			this.txtCreditoContadoIvaAnticipoFacturado.Top = 0.312F;
			this.txtCreditoContadoIvaAnticipoFacturado.Visible = false;
			this.txtCreditoContadoIvaAnticipoFacturado.Width = 0.8660001F;
			this.txtCreditoContadoTotalAnticipoFacturado.CanShrink = true;
			this.txtCreditoContadoTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtCreditoContadoTotalAnticipoFacturado.Height = 0.15F;
			this.txtCreditoContadoTotalAnticipoFacturado.Left = 6.717F;
			this.txtCreditoContadoTotalAnticipoFacturado.Name = "txtCreditoContadoTotalAnticipoFacturado";
			this.txtCreditoContadoTotalAnticipoFacturado.OutputFormat = resources.GetString("txtCreditoContadoTotalAnticipoFacturado.OutputFormat");
			this.txtCreditoContadoTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtCreditoContadoTotalAnticipoFacturado.SummaryGroup = "groupCrediContado";
			this.txtCreditoContadoTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCreditoContadoTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCreditoContadoTotalAnticipoFacturado.Text = null;
			this.txtCreditoContadoTotalAnticipoFacturado.Top = 0.312F;
			this.txtCreditoContadoTotalAnticipoFacturado.Visible = false;
			this.txtCreditoContadoTotalAnticipoFacturado.Width = 1.035F;
			this.lblCreditoContadoAnticiposFacturado.Height = 0.15F;
			this.lblCreditoContadoAnticiposFacturado.HyperLink = null;
			this.lblCreditoContadoAnticiposFacturado.Left = 3.04F;
			this.lblCreditoContadoAnticiposFacturado.Name = "lblCreditoContadoAnticiposFacturado";
			this.lblCreditoContadoAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblCreditoContadoAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblCreditoContadoAnticiposFacturado.Top = 0.312F;
			this.lblCreditoContadoAnticiposFacturado.Visible = false;
			this.lblCreditoContadoAnticiposFacturado.Width = 1.103F;
			this.textBox62.CanShrink = true;
			this.textBox62.DataField = "Descuento";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 4.37F;
			this.textBox62.MultiLine = false;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
				"space: inherit; ddo-char-set: 1";
			this.textBox62.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox62.SummaryGroup = "groupCrediContado";
			this.textBox62.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox62.Text = "0.00";
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.3800001F;
			this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox119,
            this.textBox120,
            this.textBox129,
            this.textBox130});
			this.groupVendedor.Height = 0.14F;
			this.groupVendedor.Name = "groupVendedor";
			this.groupVendedor.Visible = false;
			this.textBox119.DataField = "ClaveVendedor";
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 0.8540002F;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.443F;
			this.textBox120.DataField = "NombreVendedor";
			this.textBox120.Height = 0.14F;
			this.textBox120.Left = 1.362F;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 6.805001F;
			this.textBox129.DataField = "SucursalClave";
			this.textBox129.Height = 0.14F;
			this.textBox129.Left = 0.31F;
			this.textBox129.Name = "textBox129";
			this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
			this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox129.Text = null;
			this.textBox129.Top = 0F;
			this.textBox129.Width = 0.22F;
			this.textBox130.DataField = "EmpresaClave";
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 0F;
			this.textBox130.MultiLine = false;
			this.textBox130.Name = "textBox130";
			this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox130.Text = null;
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.26F;
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label23,
            this.textBox179,
            this.textBox180,
            this.textBox181,
            this.textBox182,
            this.textBox183,
            this.textBox188,
            this.label24,
            this.textBox189,
            this.label25,
            this.textBox191,
            this.textBox201,
            this.textBox202,
            this.txtVendedorSubTotalAnticipo,
            this.txtVendedorIvaAnticipo,
            this.txtVendedorTotalAnticipo,
            this.txtVendedorVentasNetasSubtotal,
            this.txtVendedorVentasNetasIVA,
            this.txtVendedorVentasNetasTotal,
            this.lblVendedorVentasNetas,
            this.lblVendedorAnticiposAplicado,
            this.txtVendedorSubTotalAnticipoFacturado,
            this.txtVendedorIvaAnticipoFacturado,
            this.txtVendedorTotalAnticipoFacturado,
            this.lblVendedorAnticiposFacturado,
            this.textBox56});
			this.groupFooterVendedor.Height = 0.8375F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Visible = false;
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			this.groupFooterVendedor.BeforePrint += new System.EventHandler(this.groupFooterVendedor_BeforePrint);
			this.label23.Height = 0.15F;
			this.label23.HyperLink = null;
			this.label23.Left = 1.182F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label23.Text = "Total Vendedor.";
			this.label23.Top = 0F;
			this.label23.Width = 1.68F;
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "EmpresaClave";
			this.textBox179.Height = 0.15F;
			this.textBox179.Left = 0F;
			this.textBox179.Name = "textBox179";
			this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
			this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox179.Text = "123";
			this.textBox179.Top = 0F;
			this.textBox179.Width = 0.26F;
			this.textBox180.CanShrink = true;
			this.textBox180.DataField = "DocumentoClave";
			this.textBox180.Height = 0.15F;
			this.textBox180.Left = 0.58F;
			this.textBox180.Name = "textBox180";
			this.textBox180.OutputFormat = resources.GetString("textBox180.OutputFormat");
			this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox180.Text = "12";
			this.textBox180.Top = 0F;
			this.textBox180.Width = 0.239F;
			this.textBox181.CanShrink = true;
			this.textBox181.DataField = "SucursalClave";
			this.textBox181.Height = 0.15F;
			this.textBox181.Left = 0.31F;
			this.textBox181.Name = "textBox181";
			this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
			this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox181.Text = "123";
			this.textBox181.Top = 0F;
			this.textBox181.Width = 0.22F;
			this.textBox182.CanShrink = true;
			this.textBox182.DataField = "SubTotal";
			this.textBox182.Height = 0.15F;
			this.textBox182.Left = 4.774F;
			this.textBox182.Name = "textBox182";
			this.textBox182.OutputFormat = resources.GetString("textBox182.OutputFormat");
			this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox182.SummaryGroup = "groupVendedor";
			this.textBox182.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox182.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox182.Text = null;
			this.textBox182.Top = 0F;
			this.textBox182.Width = 1.02F;
			this.textBox183.DataField = "IVA";
			this.textBox183.Height = 0.15F;
			this.textBox183.Left = 5.814001F;
			this.textBox183.Name = "textBox183";
			this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
			this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox183.SummaryGroup = "groupVendedor";
			this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox183.Text = null;
			this.textBox183.Top = 0F;
			this.textBox183.Width = 0.88F;
			this.textBox188.CanShrink = true;
			this.textBox188.DataField = "Total";
			this.textBox188.Height = 0.15F;
			this.textBox188.Left = 6.708F;
			this.textBox188.Name = "textBox188";
			this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
			this.textBox188.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox188.SummaryGroup = "groupVendedor";
			this.textBox188.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox188.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox188.Text = null;
			this.textBox188.Top = 0F;
			this.textBox188.Width = 1.02F;
			this.label24.Height = 0.1F;
			this.label24.HyperLink = null;
			this.label24.Left = 0F;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.label24.Text = "";
			this.label24.Top = 0.754F;
			this.label24.Width = 8.167001F;
			this.textBox189.CanShrink = true;
			this.textBox189.DataField = "Id";
			this.textBox189.DistinctField = "Id";
			this.textBox189.Height = 0.15F;
			this.textBox189.Left = 3.737F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox189.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox189.SummaryGroup = "groupVendedor";
			this.textBox189.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox189.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox189.Text = null;
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.366F;
			this.label25.Height = 0.15F;
			this.label25.HyperLink = null;
			this.label25.Left = 2.999998F;
			this.label25.Name = "label25";
			this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label25.Text = "Registros: ";
			this.label25.Top = 0F;
			this.label25.Width = 0.7200021F;
			this.textBox191.Height = 0.14F;
			this.textBox191.Left = 5.814001F;
			this.textBox191.Name = "textBox191";
			this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
			this.textBox191.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox191.Text = "123.55%";
			this.textBox191.Top = 0.152F;
			this.textBox191.Width = 0.88F;
			this.textBox201.DataField = ".";
			this.textBox201.Height = 0.14F;
			this.textBox201.Left = 7.785F;
			this.textBox201.Name = "textBox201";
			this.textBox201.OutputFormat = resources.GetString("textBox201.OutputFormat");
			this.textBox201.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
				"t-align: left; ddo-char-set: 1";
			this.textBox201.Text = null;
			this.textBox201.Top = 0.152F;
			this.textBox201.Width = 0.083F;
			this.textBox202.DataField = ".";
			this.textBox202.Height = 0.15F;
			this.textBox202.Left = 7.785F;
			this.textBox202.Name = "textBox202";
			this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
			this.textBox202.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
				"t-align: left; ddo-char-set: 1";
			this.textBox202.Text = null;
			this.textBox202.Top = 0F;
			this.textBox202.Width = 0.083F;
			this.txtVendedorSubTotalAnticipo.CanShrink = true;
			this.txtVendedorSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtVendedorSubTotalAnticipo.Height = 0.15F;
			this.txtVendedorSubTotalAnticipo.Left = 4.772001F;
			this.txtVendedorSubTotalAnticipo.Name = "txtVendedorSubTotalAnticipo";
			this.txtVendedorSubTotalAnticipo.OutputFormat = resources.GetString("txtVendedorSubTotalAnticipo.OutputFormat");
			this.txtVendedorSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtVendedorSubTotalAnticipo.SummaryGroup = "groupVendedor";
			this.txtVendedorSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorSubTotalAnticipo.Text = null;
			this.txtVendedorSubTotalAnticipo.Top = 0.442F;
			this.txtVendedorSubTotalAnticipo.Visible = false;
			this.txtVendedorSubTotalAnticipo.Width = 1.017F;
			this.txtVendedorIvaAnticipo.DataField = "IvaAnticipo";
			this.txtVendedorIvaAnticipo.Height = 0.15F;
			this.txtVendedorIvaAnticipo.Left = 5.813001F;
			this.txtVendedorIvaAnticipo.Name = "txtVendedorIvaAnticipo";
			this.txtVendedorIvaAnticipo.OutputFormat = resources.GetString("txtVendedorIvaAnticipo.OutputFormat");
			this.txtVendedorIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorIvaAnticipo.SummaryGroup = "groupVendedor";
			this.txtVendedorIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorIvaAnticipo.Text = null;
			this.txtVendedorIvaAnticipo.Top = 0.4520001F;
			this.txtVendedorIvaAnticipo.Visible = false;
			this.txtVendedorIvaAnticipo.Width = 0.8660001F;
			this.txtVendedorTotalAnticipo.CanShrink = true;
			this.txtVendedorTotalAnticipo.DataField = "TotalAnticipo";
			this.txtVendedorTotalAnticipo.Height = 0.15F;
			this.txtVendedorTotalAnticipo.Left = 6.692002F;
			this.txtVendedorTotalAnticipo.Name = "txtVendedorTotalAnticipo";
			this.txtVendedorTotalAnticipo.OutputFormat = resources.GetString("txtVendedorTotalAnticipo.OutputFormat");
			this.txtVendedorTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorTotalAnticipo.SummaryGroup = "groupVendedor";
			this.txtVendedorTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorTotalAnticipo.Text = null;
			this.txtVendedorTotalAnticipo.Top = 0.4520001F;
			this.txtVendedorTotalAnticipo.Visible = false;
			this.txtVendedorTotalAnticipo.Width = 1.032F;
			this.txtVendedorVentasNetasSubtotal.CanShrink = true;
			this.txtVendedorVentasNetasSubtotal.Height = 0.15F;
			this.txtVendedorVentasNetasSubtotal.Left = 4.772001F;
			this.txtVendedorVentasNetasSubtotal.Name = "txtVendedorVentasNetasSubtotal";
			this.txtVendedorVentasNetasSubtotal.OutputFormat = resources.GetString("txtVendedorVentasNetasSubtotal.OutputFormat");
			this.txtVendedorVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtVendedorVentasNetasSubtotal.Text = null;
			this.txtVendedorVentasNetasSubtotal.Top = 0.5920001F;
			this.txtVendedorVentasNetasSubtotal.Visible = false;
			this.txtVendedorVentasNetasSubtotal.Width = 1.017F;
			this.txtVendedorVentasNetasIVA.CanShrink = true;
			this.txtVendedorVentasNetasIVA.Height = 0.15F;
			this.txtVendedorVentasNetasIVA.Left = 5.813001F;
			this.txtVendedorVentasNetasIVA.Name = "txtVendedorVentasNetasIVA";
			this.txtVendedorVentasNetasIVA.OutputFormat = resources.GetString("txtVendedorVentasNetasIVA.OutputFormat");
			this.txtVendedorVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorVentasNetasIVA.Text = null;
			this.txtVendedorVentasNetasIVA.Top = 0.5920001F;
			this.txtVendedorVentasNetasIVA.Visible = false;
			this.txtVendedorVentasNetasIVA.Width = 0.8660001F;
			this.txtVendedorVentasNetasTotal.CanShrink = true;
			this.txtVendedorVentasNetasTotal.Height = 0.15F;
			this.txtVendedorVentasNetasTotal.Left = 6.692F;
			this.txtVendedorVentasNetasTotal.Name = "txtVendedorVentasNetasTotal";
			this.txtVendedorVentasNetasTotal.OutputFormat = resources.GetString("txtVendedorVentasNetasTotal.OutputFormat");
			this.txtVendedorVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorVentasNetasTotal.Text = null;
			this.txtVendedorVentasNetasTotal.Top = 0.592F;
			this.txtVendedorVentasNetasTotal.Visible = false;
			this.txtVendedorVentasNetasTotal.Width = 1.032F;
			this.lblVendedorVentasNetas.Height = 0.15F;
			this.lblVendedorVentasNetas.HyperLink = null;
			this.lblVendedorVentasNetas.Left = 3.015003F;
			this.lblVendedorVentasNetas.Name = "lblVendedorVentasNetas";
			this.lblVendedorVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.lblVendedorVentasNetas.Text = "Ventas Netas";
			this.lblVendedorVentasNetas.Top = 0.6040002F;
			this.lblVendedorVentasNetas.Visible = false;
			this.lblVendedorVentasNetas.Width = 1.103F;
			this.lblVendedorAnticiposAplicado.Height = 0.15F;
			this.lblVendedorAnticiposAplicado.HyperLink = null;
			this.lblVendedorAnticiposAplicado.Left = 3.015003F;
			this.lblVendedorAnticiposAplicado.Name = "lblVendedorAnticiposAplicado";
			this.lblVendedorAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.lblVendedorAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblVendedorAnticiposAplicado.Top = 0.452F;
			this.lblVendedorAnticiposAplicado.Visible = false;
			this.lblVendedorAnticiposAplicado.Width = 1.103F;
			this.txtVendedorSubTotalAnticipoFacturado.CanShrink = true;
			this.txtVendedorSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtVendedorSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtVendedorSubTotalAnticipoFacturado.Left = 4.772001F;
			this.txtVendedorSubTotalAnticipoFacturado.Name = "txtVendedorSubTotalAnticipoFacturado";
			this.txtVendedorSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtVendedorSubTotalAnticipoFacturado.OutputFormat");
			this.txtVendedorSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
				"-char-set: 1";
			this.txtVendedorSubTotalAnticipoFacturado.SummaryGroup = "groupVendedor";
			this.txtVendedorSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorSubTotalAnticipoFacturado.Text = null;
			this.txtVendedorSubTotalAnticipoFacturado.Top = 0.292F;
			this.txtVendedorSubTotalAnticipoFacturado.Visible = false;
			this.txtVendedorSubTotalAnticipoFacturado.Width = 1.017F;
			this.txtVendedorIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtVendedorIvaAnticipoFacturado.Height = 0.15F;
			this.txtVendedorIvaAnticipoFacturado.Left = 5.813001F;
			this.txtVendedorIvaAnticipoFacturado.Name = "txtVendedorIvaAnticipoFacturado";
			this.txtVendedorIvaAnticipoFacturado.OutputFormat = resources.GetString("txtVendedorIvaAnticipoFacturado.OutputFormat");
			this.txtVendedorIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorIvaAnticipoFacturado.SummaryGroup = "groupVendedor";
			this.txtVendedorIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorIvaAnticipoFacturado.Text = null;
			this.txtVendedorIvaAnticipoFacturado.Top = 0.292F;
			this.txtVendedorIvaAnticipoFacturado.Visible = false;
			this.txtVendedorIvaAnticipoFacturado.Width = 0.8660001F;
			this.txtVendedorTotalAnticipoFacturado.CanShrink = true;
			this.txtVendedorTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtVendedorTotalAnticipoFacturado.Height = 0.15F;
			this.txtVendedorTotalAnticipoFacturado.Left = 6.692002F;
			this.txtVendedorTotalAnticipoFacturado.Name = "txtVendedorTotalAnticipoFacturado";
			this.txtVendedorTotalAnticipoFacturado.OutputFormat = resources.GetString("txtVendedorTotalAnticipoFacturado.OutputFormat");
			this.txtVendedorTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtVendedorTotalAnticipoFacturado.SummaryGroup = "groupVendedor";
			this.txtVendedorTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVendedorTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVendedorTotalAnticipoFacturado.Text = null;
			this.txtVendedorTotalAnticipoFacturado.Top = 0.292F;
			this.txtVendedorTotalAnticipoFacturado.Visible = false;
			this.txtVendedorTotalAnticipoFacturado.Width = 1.035F;
			this.lblVendedorAnticiposFacturado.Height = 0.15F;
			this.lblVendedorAnticiposFacturado.HyperLink = null;
			this.lblVendedorAnticiposFacturado.Left = 3.015F;
			this.lblVendedorAnticiposFacturado.Name = "lblVendedorAnticiposFacturado";
			this.lblVendedorAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.lblVendedorAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblVendedorAnticiposFacturado.Top = 0.292F;
			this.lblVendedorAnticiposFacturado.Visible = false;
			this.lblVendedorAnticiposFacturado.Width = 1.103F;
			this.textBox56.CanShrink = true;
			this.textBox56.DataField = "Descuento";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 4.37F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
				"space: inherit; ddo-char-set: 1";
			this.textBox56.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox56.SummaryGroup = "groupVendedor";
			this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox56.Text = "0.00";
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.3800001F;
			this.groupTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox121,
            this.textBox122,
            this.textBox127,
            this.textBox128});
			this.groupTrabajador.Height = 0.14F;
			this.groupTrabajador.Name = "groupTrabajador";
			this.groupTrabajador.Visible = false;
			this.textBox121.DataField = "NombreTrabajador";
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 1.362F;
			this.textBox121.Name = "textBox121";
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox121.Text = null;
			this.textBox121.Top = 0F;
			this.textBox121.Width = 6.805001F;
			this.textBox122.DataField = "ClaveTrabajador";
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 0.8540002F;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox122.Text = null;
			this.textBox122.Top = 0F;
			this.textBox122.Width = 0.443F;
			this.textBox127.DataField = "SucursalClave";
			this.textBox127.Height = 0.14F;
			this.textBox127.Left = 0.31F;
			this.textBox127.Name = "textBox127";
			this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
			this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox127.Text = null;
			this.textBox127.Top = 0F;
			this.textBox127.Width = 0.22F;
			this.textBox128.DataField = "EmpresaClave";
			this.textBox128.Height = 0.14F;
			this.textBox128.Left = 0F;
			this.textBox128.MultiLine = false;
			this.textBox128.Name = "textBox128";
			this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
			this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox128.Text = null;
			this.textBox128.Top = 0F;
			this.textBox128.Width = 0.26F;
			this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label20,
            this.textBox163,
            this.textBox164,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox172,
            this.label21,
            this.textBox173,
            this.label22,
            this.textBox175,
            this.textBox199,
            this.textBox200,
            this.txtTrabajadorSubTotalAnticipo,
            this.txtTrabajadorIvaAnticipo,
            this.txtTrabajadorTotalAnticipo,
            this.txtTrabajadorVentasNetasSubtotal,
            this.txtTrabajadorVentasNetasIVA,
            this.txtTrabajadorVentasNetasTotal,
            this.lblTrabajadorVentasNetas,
            this.lblTrabajadorAnticiposAplicado,
            this.txtTrabajadorSubTotalAnticipoFacturado,
            this.txtTrabajadorIvaAnticipoFacturado,
            this.txtTrabajadorTotalAnticipoFacturado,
            this.lblTrabajadorAnticiposFacturado,
            this.textBox60});
			this.groupFooterTrabajador.Height = 0.86875F;
			this.groupFooterTrabajador.Name = "groupFooterTrabajador";
			this.groupFooterTrabajador.Visible = false;
			this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
			this.groupFooterTrabajador.BeforePrint += new System.EventHandler(this.groupFooterTrabajador_BeforePrint);
			this.label20.Height = 0.15F;
			this.label20.HyperLink = null;
			this.label20.Left = 1.182F;
			this.label20.Name = "label20";
			this.label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label20.Text = "Total Trabajador.";
			this.label20.Top = 0F;
			this.label20.Width = 1.68F;
			this.textBox163.CanShrink = true;
			this.textBox163.DataField = "EmpresaClave";
			this.textBox163.Height = 0.15F;
			this.textBox163.Left = 0F;
			this.textBox163.Name = "textBox163";
			this.textBox163.OutputFormat = resources.GetString("textBox163.OutputFormat");
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox163.Text = "123";
			this.textBox163.Top = 0F;
			this.textBox163.Width = 0.26F;
			this.textBox164.CanShrink = true;
			this.textBox164.DataField = "DocumentoClave";
			this.textBox164.Height = 0.15F;
			this.textBox164.Left = 0.58F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox164.Text = "12";
			this.textBox164.Top = 0F;
			this.textBox164.Width = 0.239F;
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "SucursalClave";
			this.textBox165.Height = 0.15F;
			this.textBox165.Left = 0.31F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.22F;
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "SubTotal";
			this.textBox166.Height = 0.15F;
			this.textBox166.Left = 4.774F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox166.SummaryGroup = "groupTrabajador";
			this.textBox166.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox166.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox166.Text = null;
			this.textBox166.Top = 0F;
			this.textBox166.Width = 1.02F;
			this.textBox167.DataField = "IVA";
			this.textBox167.Height = 0.15F;
			this.textBox167.Left = 5.814001F;
			this.textBox167.Name = "textBox167";
			this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox167.SummaryGroup = "groupTrabajador";
			this.textBox167.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox167.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox167.Text = null;
			this.textBox167.Top = 0F;
			this.textBox167.Width = 0.88F;
			this.textBox172.CanShrink = true;
			this.textBox172.DataField = "Total";
			this.textBox172.Height = 0.15F;
			this.textBox172.Left = 6.708F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
			this.textBox172.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox172.SummaryGroup = "groupTrabajador";
			this.textBox172.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox172.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox172.Text = null;
			this.textBox172.Top = 0F;
			this.textBox172.Width = 1.02F;
			this.label21.Height = 0.1F;
			this.label21.HyperLink = null;
			this.label21.Left = 0F;
			this.label21.Name = "label21";
			this.label21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
				" ddo-char-set: 1";
			this.label21.Text = "";
			this.label21.Top = 0.754F;
			this.label21.Width = 8.167001F;
			this.textBox173.CanShrink = true;
			this.textBox173.DataField = "Id";
		}
	}
}
