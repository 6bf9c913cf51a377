/*
 * Sets layout, styles, bound data fields and per-group subtotals for report footers, and hooks
 * their Format and BeforePrint handlers.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// The controls and sections must already be created, since each statement here sets
        /// properties on an existing field.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));
            this.textBox166.SummaryGroup = "groupTrabajador";
            this.textBox166.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox166.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox166.Text = null;
            this.textBox166.Top = 0F;
            this.textBox166.Width = 1.02F;
            // 
            // textBox167
            // 
            this.textBox167.DataField = "IVA";
            this.textBox167.Height = 0.15F;
            this.textBox167.Left = 6.653F;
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
            // 
            // textBox168
            // 
            this.textBox168.DataField = "IEPSTrasladado";
            this.textBox168.Height = 0.15F;
            this.textBox168.Left = 5.784F;
            this.textBox168.Name = "textBox168";
            this.textBox168.OutputFormat = resources.GetString("textBox168.OutputFormat");
            this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox168.SummaryGroup = "groupTrabajador";
            this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox168.Text = null;
            this.textBox168.Top = 0F;
            this.textBox168.Width = 0.88F;
            // 
            // textBox169
            // 
            this.textBox169.DataField = "ImpuestoLocal";
            this.textBox169.Height = 0.15F;
            this.textBox169.Left = 7.51F;
            this.textBox169.Name = "textBox169";
            this.textBox169.OutputFormat = resources.GetString("textBox169.OutputFormat");
            this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox169.SummaryGroup = "groupTrabajador";
            this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox169.Text = null;
            this.textBox169.Top = 0F;
            this.textBox169.Width = 0.88F;
            // 
            // textBox170
            // 
            this.textBox170.DataField = "ISRRetenidoTot";
            this.textBox170.Height = 0.15F;
            this.textBox170.Left = 8.38F;
            this.textBox170.Name = "textBox170";
            this.textBox170.OutputFormat = resources.GetString("textBox170.OutputFormat");
            this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox170.SummaryGroup = "groupTrabajador";
            this.textBox170.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox170.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox170.Text = null;
            this.textBox170.Top = 0F;
            this.textBox170.Width = 0.88F;
            // 
            // textBox171
            // 
            this.textBox171.DataField = "IVARetenidoTot";
            this.textBox171.Height = 0.15F;
            this.textBox171.Left = 9.243F;
            this.textBox171.Name = "textBox171";
            this.textBox171.OutputFormat = resources.GetString("textBox171.OutputFormat");
            this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox171.SummaryGroup = "groupTrabajador";
            this.textBox171.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox171.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox171.Text = null;
            this.textBox171.Top = 0F;
            this.textBox171.Width = 0.88F;
            // 
            // textBox172
            // 
            this.textBox172.CanShrink = true;
            this.textBox172.DataField = "Total";
            this.textBox172.Height = 0.15F;
            this.textBox172.Left = 10.11F;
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
            // 
            // label21
            // 
            this.label21.Height = 0.1F;
            this.label21.HyperLink = null;
            this.label21.Left = 0F;
            this.label21.Name = "label21";
            this.label21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
                " ddo-char-set: 1";
            this.label21.Text = "";
            this.label21.Top = 0.752F;
            this.label21.Width = 10.2F;
            // 
            // textBox173
            // 
            this.textBox173.CanShrink = true;
            this.textBox173.DataField = "IdVenta";
            this.textBox173.DistinctField = "IdVenta";
            this.textBox173.Height = 0.15F;
            this.textBox173.Left = 3.737F;
            this.textBox173.Name = "textBox173";
            this.textBox173.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox173.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox173.SummaryGroup = "groupTrabajador";
            this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox173.Text = null;
            this.textBox173.Top = 0F;
            this.textBox173.Width = 0.366F;
            // 
            // label22
            // 
            this.label22.Height = 0.15F;
            this.label22.HyperLink = null;
            this.label22.Left = 2.999998F;
            this.label22.Name = "label22";
            this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label22.Text = "Registros: ";
            this.label22.Top = 0F;
            this.label22.Width = 0.7200021F;
            // 
            // textBox174
            // 
            this.textBox174.Height = 0.14F;
            this.textBox174.Left = 5.784F;
            this.textBox174.Name = "textBox174";
            this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
            this.textBox174.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox174.Text = "123.55%";
            this.textBox174.Top = 0.152F;
            this.textBox174.Width = 0.88F;
            // 
            // textBox175
            // 
            this.textBox175.Height = 0.14F;
            this.textBox175.Left = 6.653001F;
            this.textBox175.Name = "textBox175";
            this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
            this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox175.Text = "123.55%";
            this.textBox175.Top = 0.152F;
            this.textBox175.Width = 0.88F;
            // 
            // textBox176
            // 
            this.textBox176.Height = 0.14F;
            this.textBox176.Left = 7.513F;
            this.textBox176.Name = "textBox176";
            this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
            this.textBox176.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox176.Text = "123.55%";
            this.textBox176.Top = 0.152F;
            this.textBox176.Width = 0.88F;
            // 
            // textBox177
            // 
            this.textBox177.Height = 0.14F;
            this.textBox177.Left = 8.38F;
            this.textBox177.Name = "textBox177";
            this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
            this.textBox177.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox177.Text = "123.55%";
            this.textBox177.Top = 0.152F;
            this.textBox177.Width = 0.88F;
            // 
            // textBox178
            // 
            this.textBox178.Height = 0.14F;
            this.textBox178.Left = 9.247F;
            this.textBox178.Name = "textBox178";
            this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
            this.textBox178.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox178.Text = "123.55%";
            this.textBox178.Top = 0.152F;
            this.textBox178.Width = 0.88F;
            // 
            // textBox199
            // 
            this.textBox199.DataField = ".";
            this.textBox199.Height = 0.14F;
            this.textBox199.Left = 11.177F;
            this.textBox199.Name = "textBox199";
            this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
            this.textBox199.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox199.Text = null;
            this.textBox199.Top = 0.152F;
            this.textBox199.Width = 0.083F;
            // 
            // textBox200
            // 
            this.textBox200.DataField = ".";
            this.textBox200.Height = 0.15F;
            this.textBox200.Left = 11.177F;
            this.textBox200.Name = "textBox200";
            this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
            this.textBox200.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox200.Text = null;
            this.textBox200.Top = 0F;
            this.textBox200.Width = 0.083F;
            // 
            // textBox221
            // 
            this.textBox221.CanShrink = true;
            this.textBox221.DataField = "SubTotalAnticipo";
            this.textBox221.Height = 0.15F;
            this.textBox221.Left = 4.774F;
            this.textBox221.Name = "textBox221";
            this.textBox221.OutputFormat = resources.GetString("textBox221.OutputFormat");
            this.textBox221.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox221.SummaryGroup = "groupTrabajador";
            this.textBox221.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox221.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox221.Text = null;
            this.textBox221.Top = 0.442F;
            this.textBox221.Visible = false;
            this.textBox221.Width = 1.02F;
            // 
            // textBox222
            // 
            this.textBox222.DataField = "IvaAnticipo";
            this.textBox222.Height = 0.15F;
            this.textBox222.Left = 5.784F;
            this.textBox222.Name = "textBox222";
            this.textBox222.OutputFormat = resources.GetString("textBox222.OutputFormat");
            this.textBox222.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox222.SummaryGroup = "groupTrabajador";
            this.textBox222.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox222.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox222.Text = "123456789012345";
            this.textBox222.Top = 0.442F;
            this.textBox222.Visible = false;
            this.textBox222.Width = 0.88F;
            // 
            // textBox223
            // 
            this.textBox223.CanShrink = true;
            this.textBox223.DataField = "TotalAnticipo";
            this.textBox223.Height = 0.15F;
            this.textBox223.Left = 6.653F;
            this.textBox223.Name = "textBox223";
            this.textBox223.OutputFormat = resources.GetString("textBox223.OutputFormat");
            this.textBox223.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox223.SummaryGroup = "groupTrabajador";
            this.textBox223.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox223.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox223.Text = null;
            this.textBox223.Top = 0.442F;
            this.textBox223.Visible = false;
            this.textBox223.Width = 1.02F;
            // 
            // textBox224
            // 
            this.textBox224.CanShrink = true;
            this.textBox224.Height = 0.15F;
            this.textBox224.Left = 4.774F;
            this.textBox224.Name = "textBox224";
            this.textBox224.OutputFormat = resources.GetString("textBox224.OutputFormat");
            this.textBox224.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox224.Text = null;
            this.textBox224.Top = 0.594F;
            this.textBox224.Visible = false;
            this.textBox224.Width = 1.02F;
            // 
            // textBox225
            // 
            this.textBox225.CanShrink = true;
            this.textBox225.Height = 0.15F;
            this.textBox225.Left = 5.784F;
            this.textBox225.Name = "textBox225";
            this.textBox225.OutputFormat = resources.GetString("textBox225.OutputFormat");
            this.textBox225.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox225.Text = null;
            this.textBox225.Top = 0.594F;
            this.textBox225.Visible = false;
            this.textBox225.Width = 0.88F;
            // 
            // textBox226
            // 
            this.textBox226.CanShrink = true;
            this.textBox226.Height = 0.15F;
            this.textBox226.Left = 6.653F;
            this.textBox226.Name = "textBox226";
            this.textBox226.OutputFormat = resources.GetString("textBox226.OutputFormat");
            this.textBox226.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox226.Text = null;
            this.textBox226.Top = 0.5940003F;
            this.textBox226.Visible = false;
            this.textBox226.Width = 1.02F;
            // 
            // label32
            // 
            this.label32.Height = 0.15F;
            this.label32.HyperLink = null;
            this.label32.Left = 3.013999F;
            this.label32.Name = "label32";
            this.label32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label32.Text = "Ventas Netas";
            this.label32.Top = 0.594F;
            this.label32.Visible = false;
            this.label32.Width = 1.103F;
            // 
            // label33
            // 
            this.label33.Height = 0.15F;
            this.label33.HyperLink = null;
            this.label33.Left = 3.013999F;
            this.label33.Name = "label33";
            this.label33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label33.Text = "- Anticipos Aplicado";
            this.label33.Top = 0.442F;
            this.label33.Visible = false;
            this.label33.Width = 1.103F;
            // 
            // textBox251
            // 
            this.textBox251.CanShrink = true;
            this.textBox251.DataField = "SubTotalAnticipoFacturado";
            this.textBox251.Height = 0.15F;
            this.textBox251.Left = 4.768F;
            this.textBox251.Name = "textBox251";
            this.textBox251.OutputFormat = resources.GetString("textBox251.OutputFormat");
            this.textBox251.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox251.SummaryGroup = "groupTrabajador";
            this.textBox251.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox251.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox251.Text = null;
            this.textBox251.Top = 0.292F;
            this.textBox251.Visible = false;
            this.textBox251.Width = 1.02F;
            // 
            // textBox252
            // 
            this.textBox252.DataField = "IvaAnticipoFacturado";
            this.textBox252.Height = 0.15F;
            this.textBox252.Left = 5.777999F;
            this.textBox252.Name = "textBox252";
            this.textBox252.OutputFormat = resources.GetString("textBox252.OutputFormat");
            this.textBox252.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox252.SummaryGroup = "groupTrabajador";
            this.textBox252.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox252.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox252.Text = "123456789012345";
            this.textBox252.Top = 0.292F;
            this.textBox252.Visible = false;
            this.textBox252.Width = 0.88F;
            // 
            // textBox253
            // 
            this.textBox253.CanShrink = true;
            this.textBox253.DataField = "TotalAnticipoFacturado";
            this.textBox253.Height = 0.15F;
            this.textBox253.Left = 6.657001F;
            this.textBox253.Name = "textBox253";
            this.textBox253.OutputFormat = resources.GetString("textBox253.OutputFormat");
            this.textBox253.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox253.SummaryGroup = "groupTrabajador";
            this.textBox253.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox253.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox253.Text = null;
            this.textBox253.Top = 0.292F;
            this.textBox253.Visible = false;
            this.textBox253.Width = 1.02F;
            // 
            // label42
            // 
            this.label42.Height = 0.15F;
            this.label42.HyperLink = null;
            this.label42.Left = 3.01F;
            this.label42.Name = "label42";
            this.label42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label42.Text = " Anticipos Facturado";
            this.label42.Top = 0.292F;
            this.label42.Visible = false;
            this.label42.Width = 1.103F;
            // 
            // textBox378
            // 
            this.textBox378.CanShrink = true;
            this.textBox378.Height = 0.14F;
            this.textBox378.Left = 2.994002F;
            this.textBox378.Name = "textBox378";
            this.textBox378.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 0";
            this.textBox378.Text = "Total Kilos:";
            this.textBox378.Top = 0.152F;
            this.textBox378.Width = 0.6479999F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.DataField = "TotalCantidadKilos";
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 3.687F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox379.SummaryGroup = "groupTrabajador";
            this.textBox379.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox379.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox379.Text = null;
            this.textBox379.Top = 0.152F;
            this.textBox379.Width = 0.763F;
            // 
            // groupUsuarioElabora
            // 
            this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.textBox124,
            this.textBox125,
            this.textBox126});
            this.groupUsuarioElabora.Height = 0.16F;
            this.groupUsuarioElabora.Name = "groupUsuarioElabora";
            this.groupUsuarioElabora.Visible = false;
            // 
            // textBox123
            // 
            this.textBox123.DataField = "NombreUsuarioElabora";
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 1.362F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = null;
            this.textBox123.Top = 0F;
            this.textBox123.Width = 7.065F;
            // 
            // textBox124
            // 
            this.textBox124.DataField = "ClaveUsuarioElabora";
            this.textBox124.Height = 0.14F;
            this.textBox124.Left = 0.8540002F;
            this.textBox124.Name = "textBox124";
            this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
            this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox124.Text = null;
            this.textBox124.Top = 0F;
            this.textBox124.Width = 0.443F;
            // 
            // textBox125
            // 
            this.textBox125.DataField = "SucursalClave";
            this.textBox125.Height = 0.14F;
            this.textBox125.Left = 0.3F;
            this.textBox125.Name = "textBox125";
            this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox125.Text = null;
            this.textBox125.Top = 0F;
            this.textBox125.Width = 0.22F;
            // 
            // textBox126
            // 
            this.textBox126.DataField = "EmpresaClave";
            this.textBox126.Height = 0.14F;
            this.textBox126.Left = 0F;
            this.textBox126.MultiLine = false;
            this.textBox126.Name = "textBox126";
            this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
            this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox126.Text = null;
            this.textBox126.Top = 0F;
            this.textBox126.Width = 0.27F;
            // 
            // groupFooterUsuarioElabora
            // 
            this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label14,
            this.textBox147,
            this.textBox148,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox156,
            this.label15,
            this.textBox157,
            this.label19,
            this.textBox158,
            this.textBox159,
            this.textBox160,
            this.textBox161,
            this.textBox162,
            this.textBox197,
            this.textBox198,
            this.textBox376,
            this.textBox377});
            this.groupFooterUsuarioElabora.Height = 0.402F;
            this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
            this.groupFooterUsuarioElabora.Visible = false;
            this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
            this.groupFooterUsuarioElabora.BeforePrint += new System.EventHandler(this.groupFooterUsuarioElabora_BeforePrint);
            // 
            // label14
            // 
            this.label14.Height = 0.15F;
            this.label14.HyperLink = null;
            this.label14.Left = 1.182F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label14.Text = "Total Usuario Elabora.";
            this.label14.Top = 0F;
            this.label14.Width = 1.727F;
            // 
            // textBox147
            // 
            this.textBox147.CanShrink = true;
            this.textBox147.DataField = "EmpresaClave";
            this.textBox147.Height = 0.15F;
            this.textBox147.Left = 0F;
            this.textBox147.Name = "textBox147";
            this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
            this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox147.Text = "123";
            this.textBox147.Top = 0F;
            this.textBox147.Width = 0.27F;
            // 
            // textBox148
            // 
            this.textBox148.CanShrink = true;
            this.textBox148.DataField = "DocumentoClave";
            this.textBox148.Height = 0.15F;
            this.textBox148.Left = 0.5700001F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox148.Text = "12";
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.239F;
            // 
            // textBox149
            // 
            this.textBox149.CanShrink = true;
            this.textBox149.DataField = "SucursalClave";
            this.textBox149.Height = 0.15F;
            this.textBox149.Left = 0.3F;
            this.textBox149.Name = "textBox149";
            this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
            this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox149.Text = "123";
            this.textBox149.Top = 0F;
            this.textBox149.Width = 0.22F;
            // 
            // textBox150
            // 
            this.textBox150.CanShrink = true;
            this.textBox150.DataField = "SubTotal";
            this.textBox150.Height = 0.15F;
            this.textBox150.Left = 4.774F;
            this.textBox150.Name = "textBox150";
            this.textBox150.OutputFormat = resources.GetString("textBox150.OutputFormat");
            this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox150.SummaryGroup = "groupUsuarioElabora";
            this.textBox150.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox150.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox150.Text = null;
            this.textBox150.Top = 0F;
            this.textBox150.Width = 1.02F;
            // 
            // textBox151
            // 
            this.textBox151.DataField = "IVA";
            this.textBox151.Height = 0.15F;
            this.textBox151.Left = 6.653F;
            this.textBox151.Name = "textBox151";
            this.textBox151.OutputFormat = resources.GetString("textBox151.OutputFormat");
            this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox151.SummaryGroup = "groupUsuarioElabora";
            this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox151.Text = null;
            this.textBox151.Top = 0F;
            this.textBox151.Width = 0.88F;
            // 
            // textBox152
            // 
            this.textBox152.DataField = "IEPSTrasladado";
            this.textBox152.Height = 0.15F;
            this.textBox152.Left = 5.784F;
            this.textBox152.Name = "textBox152";
            this.textBox152.OutputFormat = resources.GetString("textBox152.OutputFormat");
            this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox152.SummaryGroup = "groupUsuarioElabora";
            this.textBox152.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox152.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox152.Text = null;
            this.textBox152.Top = 0F;
            this.textBox152.Width = 0.88F;
            // 
            // textBox153
            // 
            this.textBox153.DataField = "ImpuestoLocal";
            this.textBox153.Height = 0.15F;
            this.textBox153.Left = 7.51F;
            this.textBox153.Name = "textBox153";
            this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
            this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox153.SummaryGroup = "groupUsuarioElabora";
            this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox153.Text = null;
            this.textBox153.Top = 0F;
            this.textBox153.Width = 0.88F;
            // 
            // textBox154
            // 
            this.textBox154.DataField = "ISRRetenidoTot";
            this.textBox154.Height = 0.15F;
            this.textBox154.Left = 8.38F;
            this.textBox154.Name = "textBox154";
            this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
            this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox154.SummaryGroup = "groupUsuarioElabora";
            this.textBox154.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox154.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox154.Text = null;
            this.textBox154.Top = 0F;
            this.textBox154.Width = 0.88F;
            // 
            // textBox155
            // 
            this.textBox155.DataField = "IVARetenidoTot";
            this.textBox155.Height = 0.15F;
            this.textBox155.Left = 9.243F;
            this.textBox155.Name = "textBox155";
            this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
            this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox155.SummaryGroup = "groupUsuarioElabora";
            this.textBox155.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox155.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox155.Text = null;
            this.textBox155.Top = 0F;
            this.textBox155.Width = 0.88F;
            // 
            // textBox156
            // 
            this.textBox156.CanShrink = true;
            this.textBox156.DataField = "Total";
            this.textBox156.Height = 0.15F;
            this.textBox156.Left = 10.11F;
            this.textBox156.Name = "textBox156";
            this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox156.SummaryGroup = "groupUsuarioElabora";
            this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox156.Text = null;
            this.textBox156.Top = 0F;
            this.textBox156.Width = 1.02F;
            // 
            // label15
            // 
            this.label15.Height = 0.1F;
            this.label15.HyperLink = null;
            this.label15.Left = 0F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
                " ddo-char-set: 1";
            this.label15.Text = "";
            this.label15.Top = 0.302F;
            this.label15.Width = 10.2F;
            // 
            // textBox157
            // 
            this.textBox157.CanShrink = true;
            this.textBox157.DataField = "IdVenta";
            this.textBox157.DistinctField = "IdVenta";
            this.textBox157.Height = 0.15F;
            this.textBox157.Left = 3.737F;
            this.textBox157.Name = "textBox157";
            this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox157.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox157.SummaryGroup = "groupUsuarioElabora";
            this.textBox157.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox157.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox157.Text = null;
            this.textBox157.Top = 0F;
            this.textBox157.Width = 0.366F;
            // 
            // label19
            // 
            this.label19.Height = 0.15F;
            this.label19.HyperLink = null;
            this.label19.Left = 2.999998F;
            this.label19.Name = "label19";
            this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label19.Text = "Registros: ";
            this.label19.Top = 0F;
            this.label19.Width = 0.7200021F;
            // 
            // textBox158
            // 
            this.textBox158.Height = 0.14F;
            this.textBox158.Left = 5.784F;
            this.textBox158.Name = "textBox158";
            this.textBox158.OutputFormat = resources.GetString("textBox158.OutputFormat");
            this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox158.Text = "123.55%";
            this.textBox158.Top = 0.152F;
            this.textBox158.Width = 0.88F;
            // 
            // textBox159
            // 
            this.textBox159.Height = 0.14F;
            this.textBox159.Left = 6.653001F;
            this.textBox159.Name = "textBox159";
            this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
            this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox159.Text = "123.55%";
            this.textBox159.Top = 0.152F;
            this.textBox159.Width = 0.88F;
            // 
            // textBox160
            // 
            this.textBox160.Height = 0.14F;
            this.textBox160.Left = 7.513F;
            this.textBox160.Name = "textBox160";
            this.textBox160.OutputFormat = resources.GetString("textBox160.OutputFormat");
            this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox160.Text = "123.55%";
            this.textBox160.Top = 0.152F;
            this.textBox160.Width = 0.88F;
            // 
            // textBox161
            // 
            this.textBox161.Height = 0.14F;
            this.textBox161.Left = 8.38F;
            this.textBox161.Name = "textBox161";
            this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
            this.textBox161.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox161.Text = "123.55%";
            this.textBox161.Top = 0.152F;
            this.textBox161.Width = 0.88F;
            // 
            // textBox162
            // 
            this.textBox162.Height = 0.14F;
            this.textBox162.Left = 9.247F;
            this.textBox162.Name = "textBox162";
            this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
            this.textBox162.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox162.Text = "123.55%";
            this.textBox162.Top = 0.152F;
            this.textBox162.Width = 0.88F;
            // 
            // textBox197
            // 
            this.textBox197.DataField = ".";
            this.textBox197.Height = 0.14F;
            this.textBox197.Left = 11.177F;
            this.textBox197.Name = "textBox197";
            this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
            this.textBox197.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox197.Text = null;
            this.textBox197.Top = 0.152F;
            this.textBox197.Width = 0.083F;
            // 
            // textBox198
            // 
            this.textBox198.DataField = ".";
            this.textBox198.Height = 0.15F;
            this.textBox198.Left = 11.177F;
            this.textBox198.Name = "textBox198";
            this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
            this.textBox198.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox198.Text = null;
            this.textBox198.Top = 0F;
            this.textBox198.Width = 0.083F;
            // 
            // textBox376
            // 
            this.textBox376.CanShrink = true;
            this.textBox376.Height = 0.14F;
            this.textBox376.Left = 2.994001F;
            this.textBox376.Name = "textBox376";
            this.textBox376.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 0";
            this.textBox376.Text = "Total Kilos:";
            this.textBox376.Top = 0.15F;
            this.textBox376.Width = 0.6479999F;
            // 
            // textBox377
            // 
            this.textBox377.CanShrink = true;
            this.textBox377.DataField = "TotalCantidadKilos";
            this.textBox377.Height = 0.14F;
            this.textBox377.Left = 3.687F;
            this.textBox377.Name = "textBox377";
            this.textBox377.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox377.SummaryGroup = "groupUsuarioElabora";
            this.textBox377.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox377.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox377.Text = null;
            this.textBox377.Top = 0.15F;
            this.textBox377.Width = 0.763F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAcumulado,
            this.subReport2,
            this.textBox108,
            this.textBox111});
            this.groupFooter2.Height = 0.7014165F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // groupHeader2
            // 
            this.groupHeader2.Height = 0F;
            this.groupHeader2.Name = "groupHeader2";
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptTotalPeriodo,
            this.txtFolioFalt,
            this.lblFolioFalt,
            this.subReport3,
            this.textBox109,
            this.textBox112,
            this.textBox113,
            this.label54,
            this.label55,
            this.textBox370,
            this.textBox371});
            this.groupFooter3.Height = 1.336833F;
            this.groupFooter3.Name = "groupFooter3";
            this.groupFooter3.Format += new System.EventHandler(this.groupFooter3_Format);
            this.groupFooter3.BeforePrint += new System.EventHandler(this.groupFooter3_BeforePrint);
            // 
            // label54
            // 
            this.label54.Height = 0.15F;
            this.label54.HyperLink = null;
            this.label54.Left = 0F;
            this.label54.Name = "label54";
            this.label54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label54.Text = "% Utilidad C.O.D.:";
            this.label54.Top = 0.8610001F;
            this.label54.Width = 1.254F;
            // 
            // label55
            // 
            this.label55.Height = 0.15F;
            this.label55.HyperLink = null;
            this.label55.Left = 0F;
            this.label55.Name = "label55";
            this.label55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label55.Text = "% Utilidad CONTADO:";
            this.label55.Top = 1.034F;
            this.label55.Width = 1.254F;
            // 
            // textBox370
            // 
            this.textBox370.CanShrink = true;
            this.textBox370.Height = 0.15F;
            this.textBox370.Left = 1.43F;
            this.textBox370.Name = "textBox370";
            this.textBox370.OutputFormat = resources.GetString("textBox370.OutputFormat");
            this.textBox370.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox370.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox370.Text = null;
            this.textBox370.Top = 0.8610001F;
            this.textBox370.Width = 1.479F;
            // 
            // textBox371
            // 
            this.textBox371.CanShrink = true;
            this.textBox371.Height = 0.15F;
            this.textBox371.Left = 1.43F;
            this.textBox371.Name = "textBox371";
            this.textBox371.OutputFormat = resources.GetString("textBox371.OutputFormat");
            this.textBox371.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox371.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox371.Text = null;
            this.textBox371.Top = 1.034F;
            this.textBox371.Width = 1.476F;
            // 
            // groupGrupoFamiliaCliente
            // 
            this.groupGrupoFamiliaCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox254,
            this.textBox255,
            this.textBox256,
            this.textBox257,
            this.textBox261,
            this.textBox262,
            this.textBox263,
            this.textBox264,
            this.textBox265,
            this.textBox266,
            this.textBox267,
            this.textBox275});
            this.groupGrupoFamiliaCliente.Height = 0.16F;
            this.groupGrupoFamiliaCliente.Name = "groupGrupoFamiliaCliente";
            this.groupGrupoFamiliaCliente.Visible = false;
            this.groupGrupoFamiliaCliente.BeforePrint += new System.EventHandler(this.groupGrupoFamiliaCliente_BeforePrint);
            // 
            // textBox254
            // 
            this.textBox254.DataField = "ClaveGrupoFamilia";
            this.textBox254.Height = 0.14F;
            this.textBox254.Left = 0.854F;
            this.textBox254.Name = "textBox254";
            this.textBox254.OutputFormat = resources.GetString("textBox254.OutputFormat");
            this.textBox254.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox254.Text = null;
            this.textBox254.Top = 0F;
            this.textBox254.Width = 0.443F;
            // 
            // textBox255
            // 
            this.textBox255.DataField = "NombreGrupoFamilia";
            this.textBox255.Height = 0.14F;
            this.textBox255.Left = 1.362F;
            this.textBox255.Name = "textBox255";
            this.textBox255.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox255.Text = null;
            this.textBox255.Top = 0F;
            this.textBox255.Width = 3.376F;
            // 
            // textBox256
            // 
            this.textBox256.DataField = "SucursalClave";
            this.textBox256.Height = 0.14F;
            this.textBox256.Left = 0.3F;
            this.textBox256.Name = "textBox256";
            this.textBox256.OutputFormat = resources.GetString("textBox256.OutputFormat");
            this.textBox256.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox256.Text = null;
            this.textBox256.Top = 0F;
            this.textBox256.Width = 0.22F;
            // 
            // textBox257
            // 
            this.textBox257.DataField = "EmpresaClave";
            this.textBox257.Height = 0.14F;
            this.textBox257.Left = 0F;
            this.textBox257.MultiLine = false;
            this.textBox257.Name = "textBox257";
            this.textBox257.OutputFormat = resources.GetString("textBox257.OutputFormat");
            this.textBox257.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox257.Text = null;
            this.textBox257.Top = 0F;
            this.textBox257.Width = 0.27F;
            // 
            // textBox261
            // 
            this.textBox261.CanShrink = true;
            this.textBox261.DataField = "SubTotal";
            this.textBox261.Height = 0.15F;
            this.textBox261.Left = 4.771001F;
            this.textBox261.Name = "textBox261";
            this.textBox261.OutputFormat = resources.GetString("textBox261.OutputFormat");
            this.textBox261.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox261.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox261.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox261.Text = null;
            this.textBox261.Top = 0F;
            this.textBox261.Width = 1.02F;
            // 
            // textBox262
            // 
            this.textBox262.DataField = "IVA";
            this.textBox262.Height = 0.15F;
            this.textBox262.Left = 6.650001F;
            this.textBox262.Name = "textBox262";
            this.textBox262.OutputFormat = resources.GetString("textBox262.OutputFormat");
            this.textBox262.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox262.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox262.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox262.Text = null;
            this.textBox262.Top = 0F;
            this.textBox262.Width = 0.88F;
            // 
            // textBox263
            // 
            this.textBox263.DataField = "IEPSTrasladado";
            this.textBox263.Height = 0.15F;
            this.textBox263.Left = 5.781001F;
            this.textBox263.Name = "textBox263";
            this.textBox263.OutputFormat = resources.GetString("textBox263.OutputFormat");
            this.textBox263.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox263.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox263.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox263.Text = null;
            this.textBox263.Top = 0F;
            this.textBox263.Width = 0.88F;
            // 
            // textBox264
            // 
            this.textBox264.DataField = "ImpuestoLocal";
            this.textBox264.Height = 0.15F;
            this.textBox264.Left = 7.507001F;
            this.textBox264.Name = "textBox264";
            this.textBox264.OutputFormat = resources.GetString("textBox264.OutputFormat");
            this.textBox264.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox264.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox264.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox264.Text = null;
            this.textBox264.Top = 0F;
            this.textBox264.Width = 0.88F;
            // 
            // textBox265
            // 
            this.textBox265.DataField = "ISRRetenido";
            this.textBox265.Height = 0.15F;
            this.textBox265.Left = 8.377001F;
            this.textBox265.Name = "textBox265";
            this.textBox265.OutputFormat = resources.GetString("textBox265.OutputFormat");
            this.textBox265.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox265.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox265.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox265.Text = null;
            this.textBox265.Top = 0F;
            this.textBox265.Width = 0.88F;
            // 
            // textBox266
            // 
            this.textBox266.DataField = "IVARetenido";
            this.textBox266.Height = 0.15F;
            this.textBox266.Left = 9.240001F;
            this.textBox266.Name = "textBox266";
            this.textBox266.OutputFormat = resources.GetString("textBox266.OutputFormat");
            this.textBox266.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox266.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox266.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox266.Text = null;
            this.textBox266.Top = 0F;
            this.textBox266.Width = 0.88F;
            // 
            // textBox267
            // 
            this.textBox267.CanShrink = true;
            this.textBox267.DataField = "Total";
            this.textBox267.Height = 0.15F;
            this.textBox267.Left = 10.107F;
            this.textBox267.Name = "textBox267";
            this.textBox267.OutputFormat = resources.GetString("textBox267.OutputFormat");
            this.textBox267.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox267.SummaryGroup = "groupGrupoFamiliaCliente";
            this.textBox267.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox267.Text = null;
            this.textBox267.Top = 0F;
            this.textBox267.Width = 1.02F;
            // 
            // textBox275
            // 
            this.textBox275.DataField = ".";
            this.textBox275.Height = 0.15F;
            this.textBox275.Left = 11.174F;
            this.textBox275.Name = "textBox275";
            this.textBox275.OutputFormat = resources.GetString("textBox275.OutputFormat");
        }
    }
}
