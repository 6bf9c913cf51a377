/*
 * Lays out the hidden groupTrabajador and groupUsuarioElabora bands, whose footers subtotal
 * amounts and count distinct Id values.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Text;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentasImp : ActiveReport
    {
		/// <summary>
		/// Summary boxes use SummaryRunning.Group, so each total restarts whenever its SummaryGroup
		/// changes.
		/// </summary>
		private void InitializeComponentPart6()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasImp));
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox89.Text = "123.55%";
            this.textBox89.Top = 0.149F;
            this.textBox89.Width = 0.88F;
            this.textBox90.DataField = "IvaRetenido";
            this.textBox90.Height = 0.15F;
            this.textBox90.Left = 7.617001F;
            this.textBox90.Name = "textBox90";
            this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.textBox90.SummaryGroup = "groupVendedor";
            this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox90.Text = "123456789012345";
            this.textBox90.Top = 0F;
            this.textBox90.Width = 0.88F;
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
            this.textBox121.Top = 0;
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
            this.textBox127.Left = 0.29F;
            this.textBox127.Name = "textBox127";
            this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Width = 0.24F;
            this.textBox128.DataField = "EmpresaClave";
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 0F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.28F;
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
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox76});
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
            this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox163.Text = "123";
            this.textBox163.Top = 0F;
            this.textBox163.Width = 0.27F;
            this.textBox164.CanShrink = true;
            this.textBox164.DataField = "DocumentoClave";
            this.textBox164.Height = 0.15F;
            this.textBox164.Left = 0.54F;
            this.textBox164.Name = "textBox164";
            this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
            this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox164.Text = "12";
            this.textBox164.Top = 0F;
            this.textBox164.Width = 0.249F;
            this.textBox165.CanShrink = true;
            this.textBox165.DataField = "SucursalClave";
            this.textBox165.Height = 0.15F;
            this.textBox165.Left = 0.28F;
            this.textBox165.Name = "textBox165";
            this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
            this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox165.Text = "123";
            this.textBox165.Top = 0F;
            this.textBox165.Width = 0.27F;
            this.textBox166.CanShrink = true;
            this.textBox166.DataField = "SubTotal";
            this.textBox166.Height = 0.15F;
            this.textBox166.Left = 4.774F;
            this.textBox166.Name = "textBox166";
            this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
            this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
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
            this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox167.SummaryGroup = "groupTrabajador";
            this.textBox167.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox167.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox167.Text = null;
            this.textBox167.Top = 0F;
            this.textBox167.Width = 0.88F;
            this.textBox172.CanShrink = true;
            this.textBox172.DataField = "Total";
            this.textBox172.Height = 0.15F;
            this.textBox172.Left = 8.512F;
            this.textBox172.Name = "textBox172";
            this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
            this.textBox172.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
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
            this.label21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label21.Text = "";
            this.label21.Top = 0.754F;
            this.label21.Width = 8.167001F;
            this.textBox173.CanShrink = true;
            this.textBox173.DataField = "Id";
            this.textBox173.DistinctField = "Id";
            this.textBox173.Height = 0.15F;
            this.textBox173.Left = 3.737F;
            this.textBox173.Name = "textBox173";
            this.textBox173.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox173.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox173.SummaryGroup = "groupTrabajador";
            this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox173.Text = null;
            this.textBox173.Top = 0F;
            this.textBox173.Width = 0.366F;
            this.label22.Height = 0.15F;
            this.label22.HyperLink = null;
            this.label22.Left = 2.999998F;
            this.label22.Name = "label22";
            this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label22.Text = "Registros: ";
            this.label22.Top = 0F;
            this.label22.Width = 0.7200021F;
            this.textBox175.Height = 0.14F;
            this.textBox175.Left = 5.814001F;
            this.textBox175.Name = "textBox175";
            this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
            this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox175.Text = "123.55%";
            this.textBox175.Top = 0.152F;
            this.textBox175.Width = 0.88F;
            this.textBox199.DataField = ".";
            this.textBox199.Height = 0.14F;
            this.textBox199.Left = 9.566F;
            this.textBox199.Name = "textBox199";
            this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
            this.textBox199.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox199.Text = null;
            this.textBox199.Top = 0.152F;
            this.textBox199.Width = 0.08300035F;
            this.textBox200.DataField = ".";
            this.textBox200.Height = 0.15F;
            this.textBox200.Left = 9.566F;
            this.textBox200.Name = "textBox200";
            this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
            this.textBox200.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox200.Text = null;
            this.textBox200.Top = 0F;
            this.textBox200.Width = 0.08300035F;
            this.txtTrabajadorSubTotalAnticipo.CanShrink = true;
            this.txtTrabajadorSubTotalAnticipo.DataField = "SubTotalAnticipo";
            this.txtTrabajadorSubTotalAnticipo.Height = 0.15F;
            this.txtTrabajadorSubTotalAnticipo.Left = 4.772001F;
            this.txtTrabajadorSubTotalAnticipo.Name = "txtTrabajadorSubTotalAnticipo";
            this.txtTrabajadorSubTotalAnticipo.OutputFormat = resources.GetString("txtTrabajadorSubTotalAnticipo.OutputFormat");
            this.txtTrabajadorSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTrabajadorSubTotalAnticipo.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorSubTotalAnticipo.Text = null;
            this.txtTrabajadorSubTotalAnticipo.Top = 0.442F;
            this.txtTrabajadorSubTotalAnticipo.Visible = false;
            this.txtTrabajadorSubTotalAnticipo.Width = 1.017F;
            this.txtTrabajadorIvaAnticipo.DataField = "IvaAnticipo";
            this.txtTrabajadorIvaAnticipo.Height = 0.15F;
            this.txtTrabajadorIvaAnticipo.Left = 5.813001F;
            this.txtTrabajadorIvaAnticipo.Name = "txtTrabajadorIvaAnticipo";
            this.txtTrabajadorIvaAnticipo.OutputFormat = resources.GetString("txtTrabajadorIvaAnticipo.OutputFormat");
            this.txtTrabajadorIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTrabajadorIvaAnticipo.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorIvaAnticipo.Text = null;
            this.txtTrabajadorIvaAnticipo.Top = 0.4520001F;
            this.txtTrabajadorIvaAnticipo.Visible = false;
            this.txtTrabajadorIvaAnticipo.Width = 0.8660001F;
            this.txtTrabajadorTotalAnticipo.CanShrink = true;
            this.txtTrabajadorTotalAnticipo.DataField = "TotalAnticipo";
            this.txtTrabajadorTotalAnticipo.Height = 0.15F;
            this.txtTrabajadorTotalAnticipo.Left = 8.512F;
            this.txtTrabajadorTotalAnticipo.Name = "txtTrabajadorTotalAnticipo";
            this.txtTrabajadorTotalAnticipo.OutputFormat = resources.GetString("txtTrabajadorTotalAnticipo.OutputFormat");
            this.txtTrabajadorTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTrabajadorTotalAnticipo.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorTotalAnticipo.Text = null;
            this.txtTrabajadorTotalAnticipo.Top = 0.4520001F;
            this.txtTrabajadorTotalAnticipo.Visible = false;
            this.txtTrabajadorTotalAnticipo.Width = 1.02F;
            this.txtTrabajadorVentasNetasSubtotal.CanShrink = true;
            this.txtTrabajadorVentasNetasSubtotal.Height = 0.15F;
            this.txtTrabajadorVentasNetasSubtotal.Left = 4.772001F;
            this.txtTrabajadorVentasNetasSubtotal.Name = "txtTrabajadorVentasNetasSubtotal";
            this.txtTrabajadorVentasNetasSubtotal.OutputFormat = resources.GetString("txtTrabajadorVentasNetasSubtotal.OutputFormat");
            this.txtTrabajadorVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTrabajadorVentasNetasSubtotal.Text = null;
            this.txtTrabajadorVentasNetasSubtotal.Top = 0.5920001F;
            this.txtTrabajadorVentasNetasSubtotal.Visible = false;
            this.txtTrabajadorVentasNetasSubtotal.Width = 1.017F;
            this.txtTrabajadorVentasNetasIVA.CanShrink = true;
            this.txtTrabajadorVentasNetasIVA.Height = 0.15F;
            this.txtTrabajadorVentasNetasIVA.Left = 5.813001F;
            this.txtTrabajadorVentasNetasIVA.Name = "txtTrabajadorVentasNetasIVA";
            this.txtTrabajadorVentasNetasIVA.OutputFormat = resources.GetString("txtTrabajadorVentasNetasIVA.OutputFormat");
            this.txtTrabajadorVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTrabajadorVentasNetasIVA.Text = null;
            this.txtTrabajadorVentasNetasIVA.Top = 0.5920001F;
            this.txtTrabajadorVentasNetasIVA.Visible = false;
            this.txtTrabajadorVentasNetasIVA.Width = 0.8660001F;
            this.txtTrabajadorVentasNetasTotal.CanShrink = true;
            this.txtTrabajadorVentasNetasTotal.Height = 0.15F;
            this.txtTrabajadorVentasNetasTotal.Left = 8.512F;
            this.txtTrabajadorVentasNetasTotal.Name = "txtTrabajadorVentasNetasTotal";
            this.txtTrabajadorVentasNetasTotal.OutputFormat = resources.GetString("txtTrabajadorVentasNetasTotal.OutputFormat");
            this.txtTrabajadorVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtTrabajadorVentasNetasTotal.Text = null;
            this.txtTrabajadorVentasNetasTotal.Top = 0.5920001F;
            this.txtTrabajadorVentasNetasTotal.Visible = false;
            this.txtTrabajadorVentasNetasTotal.Width = 1.02F;
            this.lblTrabajadorVentasNetas.Height = 0.15F;
            this.lblTrabajadorVentasNetas.HyperLink = null;
            this.lblTrabajadorVentasNetas.Left = 3.015003F;
            this.lblTrabajadorVentasNetas.Name = "lblTrabajadorVentasNetas";
            this.lblTrabajadorVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTrabajadorVentasNetas.Text = "Ventas Netas";
            this.lblTrabajadorVentasNetas.Top = 0.6040002F;
            this.lblTrabajadorVentasNetas.Visible = false;
            this.lblTrabajadorVentasNetas.Width = 1.103F;
            this.lblTrabajadorAnticiposAplicado.Height = 0.15F;
            this.lblTrabajadorAnticiposAplicado.HyperLink = null;
            this.lblTrabajadorAnticiposAplicado.Left = 3.015003F;
            this.lblTrabajadorAnticiposAplicado.Name = "lblTrabajadorAnticiposAplicado";
            this.lblTrabajadorAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTrabajadorAnticiposAplicado.Text = "- Anticipos Aplicado";
            this.lblTrabajadorAnticiposAplicado.Top = 0.4519999F;
            this.lblTrabajadorAnticiposAplicado.Visible = false;
            this.lblTrabajadorAnticiposAplicado.Width = 1.103F;
            this.txtTrabajadorSubTotalAnticipoFacturado.CanShrink = true;
            this.txtTrabajadorSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
            this.txtTrabajadorSubTotalAnticipoFacturado.Height = 0.15F;
            this.txtTrabajadorSubTotalAnticipoFacturado.Left = 4.772001F;
            this.txtTrabajadorSubTotalAnticipoFacturado.Name = "txtTrabajadorSubTotalAnticipoFacturado";
            this.txtTrabajadorSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorSubTotalAnticipoFacturado.OutputFormat");
            this.txtTrabajadorSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTrabajadorSubTotalAnticipoFacturado.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorSubTotalAnticipoFacturado.Text = null;
            this.txtTrabajadorSubTotalAnticipoFacturado.Top = 0.292F;
            this.txtTrabajadorSubTotalAnticipoFacturado.Visible = false;
            this.txtTrabajadorSubTotalAnticipoFacturado.Width = 1.017F;
            this.txtTrabajadorIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
            this.txtTrabajadorIvaAnticipoFacturado.Height = 0.15F;
            this.txtTrabajadorIvaAnticipoFacturado.Left = 5.813001F;
            this.txtTrabajadorIvaAnticipoFacturado.Name = "txtTrabajadorIvaAnticipoFacturado";
            this.txtTrabajadorIvaAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorIvaAnticipoFacturado.OutputFormat");
            this.txtTrabajadorIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTrabajadorIvaAnticipoFacturado.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorIvaAnticipoFacturado.Text = null;
            this.txtTrabajadorIvaAnticipoFacturado.Top = 0.292F;
            this.txtTrabajadorIvaAnticipoFacturado.Visible = false;
            this.txtTrabajadorIvaAnticipoFacturado.Width = 0.8660001F;
            this.txtTrabajadorTotalAnticipoFacturado.CanShrink = true;
            this.txtTrabajadorTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
            this.txtTrabajadorTotalAnticipoFacturado.Height = 0.15F;
            this.txtTrabajadorTotalAnticipoFacturado.Left = 8.512F;
            this.txtTrabajadorTotalAnticipoFacturado.Name = "txtTrabajadorTotalAnticipoFacturado";
            this.txtTrabajadorTotalAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorTotalAnticipoFacturado.OutputFormat");
            this.txtTrabajadorTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTrabajadorTotalAnticipoFacturado.SummaryGroup = "groupTrabajador";
            this.txtTrabajadorTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTrabajadorTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTrabajadorTotalAnticipoFacturado.Text = null;
            this.txtTrabajadorTotalAnticipoFacturado.Top = 0.292F;
            this.txtTrabajadorTotalAnticipoFacturado.Visible = false;
            this.txtTrabajadorTotalAnticipoFacturado.Width = 1.02F;
            this.lblTrabajadorAnticiposFacturado.Height = 0.15F;
            this.lblTrabajadorAnticiposFacturado.HyperLink = null;
            this.lblTrabajadorAnticiposFacturado.Left = 3.015F;
            this.lblTrabajadorAnticiposFacturado.Name = "lblTrabajadorAnticiposFacturado";
            this.lblTrabajadorAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTrabajadorAnticiposFacturado.Text = " Anticipos Facturado";
            this.lblTrabajadorAnticiposFacturado.Top = 0.292F;
            this.lblTrabajadorAnticiposFacturado.Visible = false;
            this.lblTrabajadorAnticiposFacturado.Width = 1.103F;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 6.717001F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox72.Text = "123.55%";
            this.textBox72.Top = 0.159F;
            this.textBox72.Width = 0.88F;
            this.textBox73.DataField = "IsrRetenido";
            this.textBox73.Height = 0.15F;
            this.textBox73.Left = 6.717001F;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox73.SummaryGroup = "groupTrabajador";
            this.textBox73.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox73.Text = "123456789012345";
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.88F;
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 7.617001F;
            this.textBox74.Name = "textBox74";
            this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox74.Text = "123.55%";
            this.textBox74.Top = 0.149F;
            this.textBox74.Width = 0.88F;
            this.textBox76.DataField = "IvaRetenido";
            this.textBox76.Height = 0.15F;
            this.textBox76.Left = 7.617001F;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox76.SummaryGroup = "groupTrabajador";
            this.textBox76.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox76.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox76.Text = "123456789012345";
            this.textBox76.Top = 0F;
            this.textBox76.Width = 0.88F;
            this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.textBox124,
            this.textBox125,
            this.textBox126});
            this.groupUsuarioElabora.Height = 0.14F;
            this.groupUsuarioElabora.Name = "groupUsuarioElabora";
            this.groupUsuarioElabora.Visible = false;
            this.textBox123.DataField = "NombreUsuarioElabora";
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 1.362F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = null;
            this.textBox123.Top = 0;
            this.textBox123.Width = 6.805001F;
            this.textBox124.DataField = "ClaveUsuarioElabora";
            this.textBox124.Height = 0.14F;
            this.textBox124.Left = 0.8540002F;
            this.textBox124.Name = "textBox124";
            this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
            this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox124.Text = null;
            this.textBox124.Top = 0F;
            this.textBox124.Width = 0.443F;
            this.textBox125.DataField = "SucursalClave";
            this.textBox125.Height = 0.14F;
            this.textBox125.Left = 0.29F;
            this.textBox125.Name = "textBox125";
            this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox125.Text = null;
            this.textBox125.Top = 0F;
            this.textBox125.Width = 0.24F;
            this.textBox126.DataField = "EmpresaClave";
            this.textBox126.Height = 0.14F;
            this.textBox126.Left = 0F;
            this.textBox126.MultiLine = false;
            this.textBox126.Name = "textBox126";
            this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
            this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox126.Text = null;
            this.textBox126.Top = 0F;
            this.textBox126.Width = 0.28F;
            this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label14,
            this.textBox147,
            this.textBox148,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox156,
            this.label15,
            this.textBox157,
            this.label19,
            this.textBox159,
            this.textBox197,
            this.textBox198,
            this.txtUsuarioSubTotalAnticipo,
            this.txtUsuarioIvaAnticipo,
            this.txtUsuarioTotalAnticipo,
            this.txtUsuarioVentasNetasSubtotal,
            this.txtUsuarioVentasNetasIVA,
            this.txtUsuarioVentasNetasTotal,
            this.lblUsuarioVentasNetas,
            this.lblUsuarioAnticiposAplicado,
            this.txtUsuarioSubTotalAnticipoFacturado,
            this.txtUsuarioIvaAnticipoFacturado,
            this.txtUsuarioTotalAnticipoFacturado,
            this.lblUsuarioAnticiposFacturado,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox71});
            this.groupFooterUsuarioElabora.Height = 0.8687499F;
            this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
            this.groupFooterUsuarioElabora.Visible = false;
            this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
            this.groupFooterUsuarioElabora.BeforePrint += new System.EventHandler(this.groupFooterUsuarioElabora_BeforePrint);
            this.label14.Height = 0.15F;
            this.label14.HyperLink = null;
            this.label14.Left = 1.182F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label14.Text = "Total Usuario Elabora.";
            this.label14.Top = 0F;
            this.label14.Width = 1.68F;
            this.textBox147.CanShrink = true;
            this.textBox147.DataField = "EmpresaClave";
            this.textBox147.Height = 0.15F;
            this.textBox147.Left = 0F;
            this.textBox147.Name = "textBox147";
            this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
            this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox147.Text = "123";
            this.textBox147.Top = 0F;
            this.textBox147.Width = 0.27F;
            this.textBox148.CanShrink = true;
            this.textBox148.DataField = "DocumentoClave";
            this.textBox148.Height = 0.15F;
            this.textBox148.Left = 0.54F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox148.Text = "12";
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.249F;
            this.textBox149.CanShrink = true;
            this.textBox149.DataField = "SucursalClave";
            this.textBox149.Height = 0.15F;
            this.textBox149.Left = 0.28F;
            this.textBox149.Name = "textBox149";
            this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
            this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.textBox149.Text = "123";
            this.textBox149.Top = 0F;
            this.textBox149.Width = 0.27F;
            this.textBox150.CanShrink = true;
            this.textBox150.DataField = "SubTotal";
            this.textBox150.Height = 0.15F;
            this.textBox150.Left = 4.774F;
            this.textBox150.Name = "textBox150";
            this.textBox150.OutputFormat = resources.GetString("textBox150.OutputFormat");
            this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox150.SummaryGroup = "groupUsuarioElabora";
            this.textBox150.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox150.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox150.Text = null;
            this.textBox150.Top = 0F;
            this.textBox150.Width = 1.02F;
            this.textBox151.DataField = "IVA";
            this.textBox151.Height = 0.15F;
            this.textBox151.Left = 5.814F;
            this.textBox151.Name = "textBox151";
            this.textBox151.OutputFormat = resources.GetString("textBox151.OutputFormat");
            this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox151.SummaryGroup = "groupUsuarioElabora";
            this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox151.Text = null;
            this.textBox151.Top = 0F;
            this.textBox151.Width = 0.88F;
            this.textBox156.CanShrink = true;
            this.textBox156.DataField = "Total";
            this.textBox156.Height = 0.15F;
            this.textBox156.Left = 8.512F;
            this.textBox156.Name = "textBox156";
            this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox156.SummaryGroup = "groupUsuarioElabora";
            this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox156.Text = null;
            this.textBox156.Top = 0F;
            this.textBox156.Width = 1.02F;
            this.label15.Height = 0.1F;
            this.label15.HyperLink = null;
            this.label15.Left = 0F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label15.Text = "";
            this.label15.Top = 0.754F;
            this.label15.Width = 8.167001F;
            this.textBox157.CanShrink = true;
            this.textBox157.DataField = "Id";
            this.textBox157.DistinctField = "Id";
            this.textBox157.Height = 0.15F;
            this.textBox157.Left = 3.737F;
            this.textBox157.Name = "textBox157";
            this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox157.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox157.SummaryGroup = "groupUsuarioElabora";
            this.textBox157.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox157.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox157.Text = null;
            this.textBox157.Top = 0F;
            this.textBox157.Width = 0.366F;
            this.label19.Height = 0.15F;
            this.label19.HyperLink = null;
            this.label19.Left = 2.999998F;
            this.label19.Name = "label19";
            this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label19.Text = "Registros: ";
            this.label19.Top = 0F;
            this.label19.Width = 0.7200021F;
            this.textBox159.Height = 0.14F;
            this.textBox159.Left = 5.814001F;
            this.textBox159.Name = "textBox159";
            this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
            this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox159.Text = "123.55%";
            this.textBox159.Top = 0.152F;
            this.textBox159.Width = 0.88F;
            this.textBox197.DataField = ".";
            this.textBox197.Height = 0.14F;
            this.textBox197.Left = 9.566F;
            this.textBox197.Name = "textBox197";
            this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
            this.textBox197.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox197.Text = null;
            this.textBox197.Top = 0.152F;
            this.textBox197.Width = 0.08300035F;
            this.textBox198.DataField = ".";
            this.textBox198.Height = 0.15F;
            this.textBox198.Left = 9.566F;
            this.textBox198.Name = "textBox198";
            this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
            this.textBox198.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox198.Text = null;
            this.textBox198.Top = 0F;
            this.textBox198.Width = 0.08300035F;
            this.txtUsuarioSubTotalAnticipo.CanShrink = true;
            this.txtUsuarioSubTotalAnticipo.DataField = "SubTotalAnticipo";
            this.txtUsuarioSubTotalAnticipo.Height = 0.15F;
            this.txtUsuarioSubTotalAnticipo.Left = 4.797001F;
            this.txtUsuarioSubTotalAnticipo.Name = "txtUsuarioSubTotalAnticipo";
            this.txtUsuarioSubTotalAnticipo.OutputFormat = resources.GetString("txtUsuarioSubTotalAnticipo.OutputFormat");
            this.txtUsuarioSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtUsuarioSubTotalAnticipo.SummaryGroup = "groupUsuarioElabora";
            this.txtUsuarioSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuarioSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuarioSubTotalAnticipo.Text = null;
            this.txtUsuarioSubTotalAnticipo.Top = 0.442F;
            this.txtUsuarioSubTotalAnticipo.Visible = false;
            this.txtUsuarioSubTotalAnticipo.Width = 1.017F;
            this.txtUsuarioIvaAnticipo.DataField = "IvaAnticipo";
            this.txtUsuarioIvaAnticipo.Height = 0.15F;
            this.txtUsuarioIvaAnticipo.Left = 5.838F;
            this.txtUsuarioIvaAnticipo.Name = "txtUsuarioIvaAnticipo";
            this.txtUsuarioIvaAnticipo.OutputFormat = resources.GetString("txtUsuarioIvaAnticipo.OutputFormat");
            this.txtUsuarioIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtUsuarioIvaAnticipo.SummaryGroup = "groupUsuarioElabora";
            this.txtUsuarioIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuarioIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuarioIvaAnticipo.Text = null;
            this.txtUsuarioIvaAnticipo.Top = 0.452F;
            this.txtUsuarioIvaAnticipo.Visible = false;
            this.txtUsuarioIvaAnticipo.Width = 0.8660001F;
            this.txtUsuarioTotalAnticipo.CanShrink = true;
            this.txtUsuarioTotalAnticipo.DataField = "TotalAnticipo";
            this.txtUsuarioTotalAnticipo.Height = 0.15F;
            this.txtUsuarioTotalAnticipo.Left = 8.512F;
            this.txtUsuarioTotalAnticipo.Name = "txtUsuarioTotalAnticipo";
            this.txtUsuarioTotalAnticipo.OutputFormat = resources.GetString("txtUsuarioTotalAnticipo.OutputFormat");
            this.txtUsuarioTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtUsuarioTotalAnticipo.SummaryGroup = "groupUsuarioElabora";
            this.txtUsuarioTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuarioTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuarioTotalAnticipo.Text = null;
            this.txtUsuarioTotalAnticipo.Top = 0.452F;
            this.txtUsuarioTotalAnticipo.Visible = false;
            this.txtUsuarioTotalAnticipo.Width = 1.02F;
            this.txtUsuarioVentasNetasSubtotal.CanShrink = true;
            this.txtUsuarioVentasNetasSubtotal.Height = 0.15F;
            this.txtUsuarioVentasNetasSubtotal.Left = 4.797001F;
            this.txtUsuarioVentasNetasSubtotal.Name = "txtUsuarioVentasNetasSubtotal";
            this.txtUsuarioVentasNetasSubtotal.OutputFormat = resources.GetString("txtUsuarioVentasNetasSubtotal.OutputFormat");
            this.txtUsuarioVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtUsuarioVentasNetasSubtotal.Text = null;
            this.txtUsuarioVentasNetasSubtotal.Top = 0.5920001F;
            this.txtUsuarioVentasNetasSubtotal.Visible = false;
            this.txtUsuarioVentasNetasSubtotal.Width = 1.017F;
            this.txtUsuarioVentasNetasIVA.CanShrink = true;
            this.txtUsuarioVentasNetasIVA.Height = 0.15F;
            this.txtUsuarioVentasNetasIVA.Left = 5.838F;
            this.txtUsuarioVentasNetasIVA.Name = "txtUsuarioVentasNetasIVA";
            this.txtUsuarioVentasNetasIVA.OutputFormat = resources.GetString("txtUsuarioVentasNetasIVA.OutputFormat");
            this.txtUsuarioVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtUsuarioVentasNetasIVA.Text = null;
            this.txtUsuarioVentasNetasIVA.Top = 0.5920001F;
            this.txtUsuarioVentasNetasIVA.Visible = false;
            this.txtUsuarioVentasNetasIVA.Width = 0.8660001F;
            this.txtUsuarioVentasNetasTotal.CanShrink = true;
            this.txtUsuarioVentasNetasTotal.Height = 0.15F;
            this.txtUsuarioVentasNetasTotal.Left = 8.512F;
            this.txtUsuarioVentasNetasTotal.Name = "txtUsuarioVentasNetasTotal";
            this.txtUsuarioVentasNetasTotal.OutputFormat = resources.GetString("txtUsuarioVentasNetasTotal.OutputFormat");
            this.txtUsuarioVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtUsuarioVentasNetasTotal.Text = null;
            this.txtUsuarioVentasNetasTotal.Top = 0.5920001F;
            this.txtUsuarioVentasNetasTotal.Visible = false;
            this.txtUsuarioVentasNetasTotal.Width = 1.02F;
            this.lblUsuarioVentasNetas.Height = 0.15F;
            this.lblUsuarioVentasNetas.HyperLink = null;
            this.lblUsuarioVentasNetas.Left = 3.040002F;
            this.lblUsuarioVentasNetas.Name = "lblUsuarioVentasNetas";
            this.lblUsuarioVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblUsuarioVentasNetas.Text = "Ventas Netas";
            this.lblUsuarioVentasNetas.Top = 0.6040002F;
            this.lblUsuarioVentasNetas.Visible = false;
            this.lblUsuarioVentasNetas.Width = 1.103F;
            this.lblUsuarioAnticiposAplicado.Height = 0.15F;
            this.lblUsuarioAnticiposAplicado.HyperLink = null;
            this.lblUsuarioAnticiposAplicado.Left = 3.040002F;
            this.lblUsuarioAnticiposAplicado.Name = "lblUsuarioAnticiposAplicado";
            this.lblUsuarioAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblUsuarioAnticiposAplicado.Text = "- Anticipos Aplicado";
            this.lblUsuarioAnticiposAplicado.Top = 0.4519999F;
            this.lblUsuarioAnticiposAplicado.Visible = false;
            this.lblUsuarioAnticiposAplicado.Width = 1.103F;
            this.txtUsuarioSubTotalAnticipoFacturado.CanShrink = true;
            this.txtUsuarioSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
            this.txtUsuarioSubTotalAnticipoFacturado.Height = 0.15F;
            this.txtUsuarioSubTotalAnticipoFacturado.Left = 4.797001F;
            this.txtUsuarioSubTotalAnticipoFacturado.Name = "txtUsuarioSubTotalAnticipoFacturado";
            this.txtUsuarioSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioSubTotalAnticipoFacturado.OutputFormat");
            this.txtUsuarioSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtUsuarioSubTotalAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
            this.txtUsuarioSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuarioSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuarioSubTotalAnticipoFacturado.Text = null;
            this.txtUsuarioSubTotalAnticipoFacturado.Top = 0.292F;
            this.txtUsuarioSubTotalAnticipoFacturado.Visible = false;
            this.txtUsuarioSubTotalAnticipoFacturado.Width = 1.017F;
            this.txtUsuarioIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
            this.txtUsuarioIvaAnticipoFacturado.Height = 0.15F;
            this.txtUsuarioIvaAnticipoFacturado.Left = 5.838F;
            this.txtUsuarioIvaAnticipoFacturado.Name = "txtUsuarioIvaAnticipoFacturado";
            this.txtUsuarioIvaAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioIvaAnticipoFacturado.OutputFormat");
            this.txtUsuarioIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtUsuarioIvaAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
            this.txtUsuarioIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuarioIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuarioIvaAnticipoFacturado.Text = null;
        }
    }
}
