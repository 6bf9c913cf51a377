/*
 * Sets positions, styles, bound fields and group or grand-total summaries for report controls, and
 * attaches the footer event handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Text;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentas.
    /// </summary>
    public partial class rptDiarioVentas : ActiveReport
    {
        /// <summary>
        /// Output formats come from the report's resources, and every control field must already be
        /// created before this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));
            this.textBox396.DataField = "IVA";
            this.textBox396.Height = 0.15F;
            this.textBox396.Left = 5.778F;
            this.textBox396.Name = "textBox396";
            this.textBox396.OutputFormat = resources.GetString("textBox396.OutputFormat");
            this.textBox396.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox396.SummaryGroup = "groupSucursal";
            this.textBox396.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox396.Text = null;
            this.textBox396.Top = 0F;
            this.textBox396.Visible = false;
            this.textBox396.Width = 0.88F;
            // 
            // textBox401
            // 
            this.textBox401.CanShrink = true;
            this.textBox401.DataField = "Total";
            this.textBox401.Height = 0.15F;
            this.textBox401.Left = 6.681F;
            this.textBox401.Name = "textBox401";
            this.textBox401.OutputFormat = resources.GetString("textBox401.OutputFormat");
            this.textBox401.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox401.SummaryGroup = "groupSucursal";
            this.textBox401.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox401.Text = null;
            this.textBox401.Top = 0F;
            this.textBox401.Visible = false;
            this.textBox401.Width = 1.02F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.textBox8,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox103,
            this.textBox116,
            this.textBox227,
            this.textBox228,
            this.textBox229,
            this.textBox230,
            this.textBox231,
            this.textBox232,
            this.label34,
            this.label35,
            this.textBox239,
            this.textBox240,
            this.textBox241,
            this.label41,
            this.textBox388,
            this.textBox389});
            this.groupFooterSucursal.Height = 0.9370833F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 0.3F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox38.Text = "123";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.22F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.15F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox39.Text = "123";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.27F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.182F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label2.Text = "Total Sucursal.";
            this.label2.Top = -2.328306E-10F;
            this.label2.Width = 1.727F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "SubTotal";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 4.774F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox8.SummaryGroup = "groupSucursal";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.02F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "IVA";
            this.textBox32.Height = 0.15F;
            this.textBox32.Left = 6.653F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox32.SummaryGroup = "groupSucursal";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.88F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "IEPSTrasladado";
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 5.784F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox33.SummaryGroup = "groupSucursal";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.88F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "ImpuestoLocal";
            this.textBox34.Height = 0.15F;
            this.textBox34.Left = 7.51F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox34.SummaryGroup = "groupSucursal";
            this.textBox34.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.88F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "ISRRetenidoTot";
            this.textBox35.Height = 0.15F;
            this.textBox35.Left = 8.379999F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox35.SummaryGroup = "groupSucursal";
            this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.88F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "IVARetenidoTot";
            this.textBox36.Height = 0.15F;
            this.textBox36.Left = 9.243F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox36.SummaryGroup = "groupSucursal";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.88F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "Total";
            this.textBox37.Height = 0.15F;
            this.textBox37.Left = 10.11F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox37.SummaryGroup = "groupSucursal";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 1.02F;
            // 
            // label6
            // 
            this.label6.Height = 0.1F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: lef" +
                "t; ddo-char-set: 1";
            this.label6.Text = "";
            this.label6.Top = 0.772F;
            this.label6.Width = 10.2F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdVenta";
            this.txtRegistrosSuc.DistinctField = "IdVenta";
            this.txtRegistrosSuc.Height = 0.15F;
            this.txtRegistrosSuc.Left = 3.737F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.366F;
            // 
            // label10
            // 
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 3F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.label10.Text = "Registros: ";
            this.label10.Top = 0F;
            this.label10.Width = 0.7200021F;
            // 
            // textBox62
            // 
            this.textBox62.DataField = "IVARetenidoPorc";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 9.236997F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox62.Text = "123.55%";
            this.textBox62.Top = 0.152F;
            this.textBox62.Width = 0.88F;
            // 
            // textBox63
            // 
            this.textBox63.DataField = "ISRRetenidoPorc";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 8.379995F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox63.Text = "123.55%";
            this.textBox63.Top = 0.152F;
            this.textBox63.Width = 0.88F;
            // 
            // textBox64
            // 
            this.textBox64.DataField = "ImpuestoLocalPorc";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 7.509996F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox64.Text = "123.55%";
            this.textBox64.Top = 0.152F;
            this.textBox64.Width = 0.88F;
            // 
            // textBox65
            // 
            this.textBox65.DataField = "IVAPorc";
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 6.646999F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox65.Text = "123.55%";
            this.textBox65.Top = 0.152F;
            this.textBox65.Width = 0.88F;
            // 
            // textBox66
            // 
            this.textBox66.DataField = "IEPSTrasladadoPorc";
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 5.784F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox66.Text = "123.55%";
            this.textBox66.Top = 0.152F;
            this.textBox66.Width = 0.88F;
            // 
            // textBox103
            // 
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.15F;
            this.textBox103.Left = 11.18F;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.083F;
            // 
            // textBox116
            // 
            this.textBox116.DataField = ".";
            this.textBox116.Height = 0.14F;
            this.textBox116.Left = 11.18F;
            this.textBox116.Name = "textBox116";
            this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
            this.textBox116.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox116.Text = null;
            this.textBox116.Top = 0.152F;
            this.textBox116.Width = 0.083F;
            // 
            // textBox227
            // 
            this.textBox227.CanShrink = true;
            this.textBox227.DataField = "SubTotalAnticipo";
            this.textBox227.Height = 0.15F;
            this.textBox227.Left = 4.775F;
            this.textBox227.Name = "textBox227";
            this.textBox227.OutputFormat = resources.GetString("textBox227.OutputFormat");
            this.textBox227.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox227.SummaryGroup = "groupSucursal";
            this.textBox227.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox227.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox227.Text = null;
            this.textBox227.Top = 0.463F;
            this.textBox227.Visible = false;
            this.textBox227.Width = 1.02F;
            // 
            // textBox228
            // 
            this.textBox228.DataField = "IvaAnticipo";
            this.textBox228.Height = 0.15F;
            this.textBox228.Left = 5.785F;
            this.textBox228.Name = "textBox228";
            this.textBox228.OutputFormat = resources.GetString("textBox228.OutputFormat");
            this.textBox228.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox228.SummaryGroup = "groupSucursal";
            this.textBox228.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox228.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox228.Text = "123456789012345";
            this.textBox228.Top = 0.463F;
            this.textBox228.Visible = false;
            this.textBox228.Width = 0.88F;
            // 
            // textBox229
            // 
            this.textBox229.CanShrink = true;
            this.textBox229.DataField = "TotalAnticipo";
            this.textBox229.Height = 0.15F;
            this.textBox229.Left = 6.653992F;
            this.textBox229.Name = "textBox229";
            this.textBox229.OutputFormat = resources.GetString("textBox229.OutputFormat");
            this.textBox229.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox229.SummaryGroup = "groupSucursal";
            this.textBox229.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox229.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox229.Text = null;
            this.textBox229.Top = 0.463F;
            this.textBox229.Visible = false;
            this.textBox229.Width = 1.02F;
            // 
            // textBox230
            // 
            this.textBox230.CanShrink = true;
            this.textBox230.Height = 0.15F;
            this.textBox230.Left = 4.775F;
            this.textBox230.Name = "textBox230";
            this.textBox230.OutputFormat = resources.GetString("textBox230.OutputFormat");
            this.textBox230.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox230.Text = null;
            this.textBox230.Top = 0.6150001F;
            this.textBox230.Visible = false;
            this.textBox230.Width = 1.02F;
            // 
            // textBox231
            // 
            this.textBox231.CanShrink = true;
            this.textBox231.Height = 0.15F;
            this.textBox231.Left = 5.785F;
            this.textBox231.Name = "textBox231";
            this.textBox231.OutputFormat = resources.GetString("textBox231.OutputFormat");
            this.textBox231.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox231.Text = null;
            this.textBox231.Top = 0.6150001F;
            this.textBox231.Visible = false;
            this.textBox231.Width = 0.88F;
            // 
            // textBox232
            // 
            this.textBox232.CanShrink = true;
            this.textBox232.Height = 0.15F;
            this.textBox232.Left = 6.653992F;
            this.textBox232.Name = "textBox232";
            this.textBox232.OutputFormat = resources.GetString("textBox232.OutputFormat");
            this.textBox232.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox232.Text = null;
            this.textBox232.Top = 0.6150001F;
            this.textBox232.Visible = false;
            this.textBox232.Width = 1.02F;
            // 
            // label34
            // 
            this.label34.Height = 0.15F;
            this.label34.HyperLink = null;
            this.label34.Left = 2.990001F;
            this.label34.Name = "label34";
            this.label34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label34.Text = "Ventas Netas";
            this.label34.Top = 0.6150001F;
            this.label34.Visible = false;
            this.label34.Width = 1.103F;
            // 
            // label35
            // 
            this.label35.Height = 0.15F;
            this.label35.HyperLink = null;
            this.label35.Left = 2.990001F;
            this.label35.Name = "label35";
            this.label35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label35.Text = "- Anticipos Aplicado";
            this.label35.Top = 0.463F;
            this.label35.Visible = false;
            this.label35.Width = 1.103F;
            // 
            // textBox239
            // 
            this.textBox239.CanShrink = true;
            this.textBox239.DataField = "SubTotalAnticipoFacturado";
            this.textBox239.Height = 0.15F;
            this.textBox239.Left = 4.767F;
            this.textBox239.Name = "textBox239";
            this.textBox239.OutputFormat = resources.GetString("textBox239.OutputFormat");
            this.textBox239.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox239.SummaryGroup = "groupSucursal";
            this.textBox239.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox239.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox239.Text = null;
            this.textBox239.Top = 0.303F;
            this.textBox239.Visible = false;
            this.textBox239.Width = 1.02F;
            // 
            // textBox240
            // 
            this.textBox240.DataField = "IvaAnticipoFacturado";
            this.textBox240.Height = 0.15F;
            this.textBox240.Left = 5.776997F;
            this.textBox240.Name = "textBox240";
            this.textBox240.OutputFormat = resources.GetString("textBox240.OutputFormat");
            this.textBox240.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox240.SummaryGroup = "groupSucursal";
            this.textBox240.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox240.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox240.Text = "123456789012345";
            this.textBox240.Top = 0.303F;
            this.textBox240.Visible = false;
            this.textBox240.Width = 0.88F;
            // 
            // textBox241
            // 
            this.textBox241.CanShrink = true;
            this.textBox241.DataField = "TotalAnticipoFacturado";
            this.textBox241.Height = 0.15F;
            this.textBox241.Left = 6.656F;
            this.textBox241.Name = "textBox241";
            this.textBox241.OutputFormat = resources.GetString("textBox241.OutputFormat");
            this.textBox241.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox241.SummaryGroup = "groupSucursal";
            this.textBox241.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox241.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox241.Text = null;
            this.textBox241.Top = 0.303F;
            this.textBox241.Visible = false;
            this.textBox241.Width = 1.02F;
            // 
            // label41
            // 
            this.label41.Height = 0.15F;
            this.label41.HyperLink = null;
            this.label41.Left = 2.99F;
            this.label41.Name = "label41";
            this.label41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.label41.Text = " Anticipos Facturado";
            this.label41.Top = 0.303F;
            this.label41.Visible = false;
            this.label41.Width = 1.103F;
            // 
            // textBox388
            // 
            this.textBox388.CanShrink = true;
            this.textBox388.DataField = "TotalCantidadKilos";
            this.textBox388.Height = 0.14F;
            this.textBox388.Left = 3.687F;
            this.textBox388.Name = "textBox388";
            this.textBox388.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox388.SummaryGroup = "groupSucursal";
            this.textBox388.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox388.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox388.Text = null;
            this.textBox388.Top = 0.163F;
            this.textBox388.Width = 0.763F;
            // 
            // textBox389
            // 
            this.textBox389.CanShrink = true;
            this.textBox389.Height = 0.14F;
            this.textBox389.Left = 2.994002F;
            this.textBox389.Name = "textBox389";
            this.textBox389.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 0";
            this.textBox389.Text = "Total Kilos:";
            this.textBox389.Top = 0.163F;
            this.textBox389.Width = 0.6479999F;
            // 
            // groupDocumento
            // 
            this.groupDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerie,
            this.textBox52,
            this.textBox55,
            this.textBox56});
            this.groupDocumento.Height = 0.14F;
            this.groupDocumento.Name = "groupDocumento";
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.5700001F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.239F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 0.854F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.573F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.3F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.22F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.27F;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.CanShrink = true;
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox10,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.txtRegistrosDoc,
            this.label9,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.linSubDoc,
            this.linTotDoc,
            this.linIepsDoc,
            this.linIvaDoc,
            this.linImpDoc,
            this.linIsrDoc,
            this.linIvaRetDoc,
            this.textBox311,
            this.textBox312,
            this.label63,
            this.textBox313,
            this.textBox314,
            this.label64,
            this.textBox315,
            this.textBox317,
            this.textBox318,
            this.textBox319,
            this.textBox321,
            this.textBox322,
            this.textBox323,
            this.textBox325,
            this.textBox326,
            this.label65,
            this.label66,
            this.textBox329,
            this.textBox330,
            this.textBox331,
            this.textBox99,
            this.textBox101,
            this.textBox102,
            this.textBox114,
            this.textBox203,
            this.textBox204,
            this.textBox205,
            this.textBox206,
            this.textBox207,
            this.textBox208,
            this.label26,
            this.label27,
            this.textBox278,
            this.label45,
            this.textBox279,
            this.textBox280,
            this.textBox281,
            this.textBox372,
            this.textBox373,
            this.textBox394});
            this.groupFooterDocumento.Height = 1.083F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            this.groupFooterDocumento.AfterPrint += new System.EventHandler(this.groupFooterDocumento_AfterPrint);
            // 
            // lblTotalDocumento
            // 
            this.lblTotalDocumento.Height = 0.15F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 1.182F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTotalDocumento.Text = "Total Tipo Comprobante.";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 1.727F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "EmpresaClave";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox42.Text = "123";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.27F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "DocumentoClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 0.5700001F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox43.Text = "12";
            this.textBox43.Top = 1.504086E-07F;
            this.textBox43.Width = 0.239F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 0.3F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox44.Text = "123";
            this.textBox44.Top = 1.504086E-07F;
            this.textBox44.Width = 0.22F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "SubTotal";
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 4.774F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox10.SummaryGroup = "groupDocumento";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.02F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "IVA";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 6.652997F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox45.SummaryGroup = "groupDocumento";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = "123456789012345\r\n";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.88F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "IEPSTrasladado";
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 5.783998F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox47.SummaryGroup = "groupDocumento";
            this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = "123456789012345";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.88F;
            // 
            // textBox48
            // 
            this.textBox48.DataField = "ImpuestoLocal";
            this.textBox48.Height = 0.15F;
            this.textBox48.Left = 7.509998F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox48.SummaryGroup = "groupDocumento";
            this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = "123456789012345";
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.88F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = "ISRRetenidoTot";
            this.textBox49.Height = 0.15F;
            this.textBox49.Left = 8.379999F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox49.SummaryGroup = "groupDocumento";
            this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox49.Text = "123456789012345";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.88F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "IVARetenidoTot";
            this.textBox50.Height = 0.15F;
            this.textBox50.Left = 9.242998F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox50.SummaryGroup = "groupDocumento";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = "123456789012345";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.88F;
            // 
            // textBox51
            // 
            this.textBox51.CanShrink = true;
            this.textBox51.DataField = "Total";
            this.textBox51.Height = 0.15F;
            this.textBox51.Left = 10.11F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox51.SummaryGroup = "groupDocumento";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 1.02F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdVenta";
            this.txtRegistrosDoc.DistinctField = "IdVenta";
            this.txtRegistrosDoc.Height = 0.15F;
            this.txtRegistrosDoc.Left = 3.737F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 1.504086E-07F;
            this.txtRegistrosDoc.Width = 0.366F;
            // 
            // label9
            // 
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.999998F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.label9.Text = "Registros: ";
            this.label9.Top = 0F;
            this.label9.Width = 0.7200021F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 5.78F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox57.Text = "123.55%";
            this.textBox57.Top = 0.159F;
            this.textBox57.Width = 0.88F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 6.654F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox58.Text = "123.55%";
            this.textBox58.Top = 0.159F;
            this.textBox58.Width = 0.88F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 7.506999F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox59.Text = "123.55%";
            this.textBox59.Top = 0.159F;
            this.textBox59.Width = 0.88F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 8.379999F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox60.Text = "123.55%";
            this.textBox60.Top = 0.159F;
            this.textBox60.Width = 0.88F;
            // 
            // textBox61
            // 
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 9.247001F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox61.Text = "123.55%";
            this.textBox61.Top = 0.159F;
            this.textBox61.Width = 0.88F;
            // 
            // linSubDoc
            // 
            this.linSubDoc.Height = 0F;
            this.linSubDoc.Left = 4.773001F;
            this.linSubDoc.LineWeight = 1F;
            this.linSubDoc.Name = "linSubDoc";
            this.linSubDoc.Top = 0F;
            this.linSubDoc.Width = 1.017F;
            this.linSubDoc.X1 = 4.773001F;
            this.linSubDoc.X2 = 5.790001F;
            this.linSubDoc.Y1 = 0F;
            this.linSubDoc.Y2 = 0F;
            // 
            // linTotDoc
            // 
            this.linTotDoc.Height = 0F;
            this.linTotDoc.Left = 10.133F;
            this.linTotDoc.LineWeight = 1F;
            this.linTotDoc.Name = "linTotDoc";
            this.linTotDoc.Top = 0F;
            this.linTotDoc.Width = 1.00701F;
            this.linTotDoc.X1 = 10.133F;
            this.linTotDoc.X2 = 11.14001F;
            this.linTotDoc.Y1 = 0F;
            this.linTotDoc.Y2 = 0F;
            // 
            // linIepsDoc
            // 
            this.linIepsDoc.Height = 0F;
            this.linIepsDoc.Left = 5.8F;
            this.linIepsDoc.LineWeight = 1F;
            this.linIepsDoc.Name = "linIepsDoc";
            this.linIepsDoc.Top = 0F;
            this.linIepsDoc.Width = 0.8429999F;
            this.linIepsDoc.X1 = 5.8F;
            this.linIepsDoc.X2 = 6.643F;
            this.linIepsDoc.Y1 = 0F;
            this.linIepsDoc.Y2 = 0F;
            // 
            // linIvaDoc
            // 
            this.linIvaDoc.Height = 0F;
            this.linIvaDoc.Left = 6.677001F;
            this.linIvaDoc.LineWeight = 1F;
            this.linIvaDoc.Name = "linIvaDoc";
            this.linIvaDoc.Top = 0F;
            this.linIvaDoc.Width = 0.8429999F;
            this.linIvaDoc.X1 = 6.677001F;
            this.linIvaDoc.X2 = 7.520001F;
            this.linIvaDoc.Y1 = 0F;
            this.linIvaDoc.Y2 = 0F;
            // 
            // linImpDoc
            // 
            this.linImpDoc.Height = 0F;
            this.linImpDoc.Left = 7.537F;
            this.linImpDoc.LineWeight = 1F;
            this.linImpDoc.Name = "linImpDoc";
            this.linImpDoc.Top = 0F;
            this.linImpDoc.Width = 0.8430028F;
            this.linImpDoc.X1 = 7.537F;
            this.linImpDoc.X2 = 8.380003F;
            this.linImpDoc.Y1 = 0F;
            this.linImpDoc.Y2 = 0F;
            // 
            // linIsrDoc
            // 
            this.linIsrDoc.Height = 0F;
            this.linIsrDoc.Left = 8.406992F;
            this.linIsrDoc.LineWeight = 1F;
            this.linIsrDoc.Name = "linIsrDoc";
            this.linIsrDoc.Top = 0F;
            this.linIsrDoc.Width = 0.8430195F;
            this.linIsrDoc.X1 = 8.406992F;
            this.linIsrDoc.X2 = 9.250011F;
            this.linIsrDoc.Y1 = 0F;
            this.linIsrDoc.Y2 = 0F;
            // 
            // linIvaRetDoc
            // 
            this.linIvaRetDoc.Height = 0F;
            this.linIvaRetDoc.Left = 9.277002F;
            this.linIvaRetDoc.LineWeight = 1F;
            this.linIvaRetDoc.Name = "linIvaRetDoc";
            this.linIvaRetDoc.Top = 0F;
            this.linIvaRetDoc.Width = 0.8430176F;
            this.linIvaRetDoc.X1 = 9.277002F;
            this.linIvaRetDoc.X2 = 10.12002F;
            this.linIvaRetDoc.Y1 = 0F;
            this.linIvaRetDoc.Y2 = 0F;
            // 
            // textBox311
            // 
            this.textBox311.DataField = "IVARetenidoTot";
            this.textBox311.Height = 0.15F;
            this.textBox311.Left = 9.257F;
            this.textBox311.Name = "textBox311";
            this.textBox311.OutputFormat = resources.GetString("textBox311.OutputFormat");
            this.textBox311.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox311.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox311.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox311.Text = "123456789012345";
            this.textBox311.Top = 0.441F;
            this.textBox311.Width = 0.88F;
            // 
            // textBox312
            // 
            this.textBox312.DataField = "ISRRetenidoTot";
            this.textBox312.Height = 0.15F;
            this.textBox312.Left = 8.38F;
            this.textBox312.Name = "textBox312";
            this.textBox312.OutputFormat = resources.GetString("textBox312.OutputFormat");
            this.textBox312.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox312.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox312.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox312.Text = "123456789012345";
            this.textBox312.Top = 0.441F;
            this.textBox312.Width = 0.88F;
            // 
            // label63
            // 
            this.label63.Height = 0.15F;
            this.label63.HyperLink = null;
            this.label63.Left = 2.999998F;
            this.label63.Name = "label63";
            this.label63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label63.Text = "Registros: ";
            this.label63.Top = 0.299F;
            this.label63.Width = 0.7200021F;
            // 
            // textBox313
            // 
            this.textBox313.Height = 0.15F;
            this.textBox313.Left = 9.263F;
            this.textBox313.Name = "textBox313";
            this.textBox313.OutputFormat = resources.GetString("textBox313.OutputFormat");
            this.textBox313.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox313.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox313.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox313.Text = "123456789012345";
            this.textBox313.Top = 0.299F;
            this.textBox313.Width = 0.88F;
            // 
            // textBox314
            // 
            this.textBox314.DataField = "ImpuestoLocalTot";
            this.textBox314.Height = 0.15F;
            this.textBox314.Left = 7.513F;
            this.textBox314.Name = "textBox314";
            this.textBox314.OutputFormat = resources.GetString("textBox314.OutputFormat");
            this.textBox314.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox314.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox314.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox314.Text = "123456789012345";
            this.textBox314.Top = 0.441F;
            this.textBox314.Width = 0.88F;
            // 
            // label64
            // 
            this.label64.Height = 0.15F;
            this.label64.HyperLink = null;
            this.label64.Left = 2.999998F;
            this.label64.Name = "label64";
            this.label64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label64.Text = "Registros: ";
            this.label64.Top = 0.441F;
            this.label64.Width = 0.7200021F;
            // 
            // textBox315
            // 
            this.textBox315.CanShrink = true;
            this.textBox315.Height = 0.15F;
            this.textBox315.Left = 4.774F;
            this.textBox315.Name = "textBox315";
            this.textBox315.OutputFormat = resources.GetString("textBox315.OutputFormat");
            this.textBox315.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox315.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox315.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox315.Text = null;
            this.textBox315.Top = 0.441F;
            this.textBox315.Width = 1.02F;
            // 
            // textBox317
            // 
            this.textBox317.CanShrink = true;
            this.textBox317.Height = 0.15F;
            this.textBox317.Left = 3.737F;
            this.textBox317.Name = "textBox317";
            this.textBox317.OutputFormat = resources.GetString("textBox317.OutputFormat");
            this.textBox317.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox317.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox317.SummaryGroup = "groupGeneral";
            this.textBox317.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox317.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox317.Text = null;
            this.textBox317.Top = 0.441F;
            this.textBox317.Width = 0.366F;
            // 
            // textBox318
            // 
            this.textBox318.Height = 0.15F;
            this.textBox318.Left = 8.380001F;
            this.textBox318.Name = "textBox318";
            this.textBox318.OutputFormat = resources.GetString("textBox318.OutputFormat");
        }
    }
}
