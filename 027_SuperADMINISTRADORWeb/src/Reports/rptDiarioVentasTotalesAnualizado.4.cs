/*
 * Sets layout, styles and data bindings for controls in the groupVendedor, groupTrabajador and
 * groupUsuarioElabora sections.
 */
using System.Collections.Generic;
using DataDynamics.ActiveReports.Document;
namespace SuperADMINISTRADOR.Web.Reports {

using System;
using System.Collections.Generic;

/// <summary>
/// Summary description for rptDiarioVentasTotalesAnualizado.
/// </summary>
public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport{
    /// <summary>
    /// Footer totals reset whenever their SummaryGroup changes; DCount on IdVenta counts distinct
    /// sales.
    /// </summary>
    private void InitializeComponentPart5() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalesAnualizado));
        this.textBox179.Left = 0F;
        this.textBox179.Name = "textBox179";
        this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
        this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
        this.textBox179.Text = "123";
        this.textBox179.Top = 0F;
        this.textBox179.Width = 0.27F;
        this.textBox180.CanShrink = true;
        this.textBox180.DataField = "DocumentoClave";
        this.textBox180.Height = 0.15F;
        this.textBox180.Left = 0.5700001F;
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
        this.textBox181.Left = 0.3F;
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
        this.textBox183.Left = 5.813001F;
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
        this.textBox188.Left = 6.710001F;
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
        this.label24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
            "; ddo-char-set: 1";
        this.label24.Text = "";
        this.label24.Top = 0.772F;
        this.label24.Width = 8.427F;
        this.textBox189.CanShrink = true;
        this.textBox189.DataField = "IdVenta";
        this.textBox189.DistinctField = "IdVenta";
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
        this.textBox191.Left = 5.813001F;
        this.textBox191.Name = "textBox191";
        this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
        this.textBox191.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
        this.textBox191.Text = "123.55%";
        this.textBox191.Top = 0.152F;
        this.textBox191.Width = 0.88F;
        this.textBox201.DataField = ".";
        this.textBox201.Height = 0.14F;
        this.textBox201.Left = 8.266001F;
        this.textBox201.Name = "textBox201";
        this.textBox201.OutputFormat = resources.GetString("textBox201.OutputFormat");
        this.textBox201.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
        this.textBox201.Text = null;
        this.textBox201.Top = 0.152F;
        this.textBox201.Width = 0.083F;
        this.textBox202.DataField = ".";
        this.textBox202.Height = 0.15F;
        this.textBox202.Left = 8.266001F;
        this.textBox202.Name = "textBox202";
        this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
        this.textBox202.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
        this.textBox202.Text = null;
        this.textBox202.Top = 0F;
        this.textBox202.Width = 0.083F;
        this.textBox215.CanShrink = true;
        this.textBox215.DataField = "SubTotalAnticipo";
        this.textBox215.Height = 0.15F;
        this.textBox215.Left = 4.769F;
        this.textBox215.Name = "textBox215";
        this.textBox215.OutputFormat = resources.GetString("textBox215.OutputFormat");
        this.textBox215.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox215.SummaryGroup = "groupVendedor";
        this.textBox215.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox215.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox215.Text = null;
        this.textBox215.Top = 0.454F;
        this.textBox215.Visible = false;
        this.textBox215.Width = 1.02F;
        this.textBox216.DataField = "IvaAnticipo";
        this.textBox216.Height = 0.15F;
        this.textBox216.Left = 5.779F;
        this.textBox216.Name = "textBox216";
        this.textBox216.OutputFormat = resources.GetString("textBox216.OutputFormat");
        this.textBox216.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox216.SummaryGroup = "groupVendedor";
        this.textBox216.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox216.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox216.Text = "123456789012345";
        this.textBox216.Top = 0.454F;
        this.textBox216.Visible = false;
        this.textBox216.Width = 0.88F;
        this.textBox217.CanShrink = true;
        this.textBox217.DataField = "TotalAnticipo";
        this.textBox217.Height = 0.15F;
        this.textBox217.Left = 6.658F;
        this.textBox217.Name = "textBox217";
        this.textBox217.OutputFormat = resources.GetString("textBox217.OutputFormat");
        this.textBox217.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox217.SummaryGroup = "groupVendedor";
        this.textBox217.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox217.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox217.Text = null;
        this.textBox217.Top = 0.454F;
        this.textBox217.Visible = false;
        this.textBox217.Width = 1.02F;
        this.textBox218.CanShrink = true;
        this.textBox218.Height = 0.15F;
        this.textBox218.Left = 4.774F;
        this.textBox218.Name = "textBox218";
        this.textBox218.OutputFormat = resources.GetString("textBox218.OutputFormat");
        this.textBox218.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox218.Text = null;
        this.textBox218.Top = 0.614F;
        this.textBox218.Visible = false;
        this.textBox218.Width = 1.02F;
        this.textBox219.CanShrink = true;
        this.textBox219.Height = 0.15F;
        this.textBox219.Left = 5.784F;
        this.textBox219.Name = "textBox219";
        this.textBox219.OutputFormat = resources.GetString("textBox219.OutputFormat");
        this.textBox219.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox219.Text = null;
        this.textBox219.Top = 0.614F;
        this.textBox219.Visible = false;
        this.textBox219.Width = 0.88F;
        this.textBox220.CanShrink = true;
        this.textBox220.Height = 0.15F;
        this.textBox220.Left = 6.653F;
        this.textBox220.Name = "textBox220";
        this.textBox220.OutputFormat = resources.GetString("textBox220.OutputFormat");
        this.textBox220.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox220.Text = null;
        this.textBox220.Top = 0.6140003F;
        this.textBox220.Visible = false;
        this.textBox220.Width = 1.02F;
        this.label30.Height = 0.15F;
        this.label30.HyperLink = null;
        this.label30.Left = 2.979F;
        this.label30.Name = "label30";
        this.label30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
        this.label30.Text = "Ventas Netas";
        this.label30.Top = 0.614F;
        this.label30.Visible = false;
        this.label30.Width = 1.103F;
        this.label31.Height = 0.15F;
        this.label31.HyperLink = null;
        this.label31.Left = 2.984F;
        this.label31.Name = "label31";
        this.label31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
        this.label31.Text = "- Anticipos Aplicado";
        this.label31.Top = 0.454F;
        this.label31.Visible = false;
        this.label31.Width = 1.103F;
        this.textBox242.CanShrink = true;
        this.textBox242.DataField = "SubTotalAnticipoFacturado";
        this.textBox242.Height = 0.15F;
        this.textBox242.Left = 4.774F;
        this.textBox242.Name = "textBox242";
        this.textBox242.OutputFormat = resources.GetString("textBox242.OutputFormat");
        this.textBox242.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox242.SummaryGroup = "groupVendedor";
        this.textBox242.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox242.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox242.Text = null;
        this.textBox242.Top = 0.304F;
        this.textBox242.Visible = false;
        this.textBox242.Width = 1.02F;
        this.textBox243.DataField = "IvaAnticipoFacturado";
        this.textBox243.Height = 0.15F;
        this.textBox243.Left = 5.784F;
        this.textBox243.Name = "textBox243";
        this.textBox243.OutputFormat = resources.GetString("textBox243.OutputFormat");
        this.textBox243.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox243.SummaryGroup = "groupVendedor";
        this.textBox243.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox243.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox243.Text = "123456789012345";
        this.textBox243.Top = 0.304F;
        this.textBox243.Visible = false;
        this.textBox243.Width = 0.88F;
        this.textBox244.CanShrink = true;
        this.textBox244.DataField = "TotalAnticipoFacturado";
        this.textBox244.Height = 0.15F;
        this.textBox244.Left = 6.653F;
        this.textBox244.Name = "textBox244";
        this.textBox244.OutputFormat = resources.GetString("textBox244.OutputFormat");
        this.textBox244.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox244.SummaryGroup = "groupVendedor";
        this.textBox244.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox244.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox244.Text = null;
        this.textBox244.Top = 0.304F;
        this.textBox244.Visible = false;
        this.textBox244.Width = 1.02F;
        this.label39.Height = 0.15F;
        this.label39.HyperLink = null;
        this.label39.Left = 2.979F;
        this.label39.Name = "label39";
        this.label39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
        this.label39.Text = " Anticipos Facturado";
        this.label39.Top = 0.304F;
        this.label39.Visible = false;
        this.label39.Width = 1.103F;
        this.textBox384.CanShrink = true;
        this.textBox384.DataField = "TotalCantidadKilos";
        this.textBox384.Height = 0.14F;
        this.textBox384.Left = 3.687F;
        this.textBox384.Name = "textBox384";
        this.textBox384.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
        this.textBox384.SummaryGroup = "groupVendedor";
        this.textBox384.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
        this.textBox384.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
        this.textBox384.Text = null;
        this.textBox384.Top = 0.154F;
        this.textBox384.Width = 0.763F;
        this.textBox385.CanShrink = true;
        this.textBox385.Height = 0.14F;
        this.textBox385.Left = 2.994002F;
        this.textBox385.Name = "textBox385";
        this.textBox385.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
            "char-set: 0";
        this.textBox385.Text = "Total Kilos:";
        this.textBox385.Top = 0.154F;
        this.textBox385.Width = 0.6479999F;
        this.groupTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                    this.textBox121,
                    this.textBox122,
                    this.textBox127,
                    this.textBox128});
        this.groupTrabajador.Height = 0.16F;
        this.groupTrabajador.Name = "groupTrabajador";
        this.groupTrabajador.Visible = false;
        this.textBox121.DataField = "NombreTrabajador";
        this.textBox121.Height = 0.14F;
        this.textBox121.Left = 1.362F;
        this.textBox121.Name = "textBox121";
        this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
        this.textBox121.Text = null;
        this.textBox121.Top = 0F;
        this.textBox121.Width = 7.065F;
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
        this.textBox127.Left = 0.3F;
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
        this.textBox128.Width = 0.27F;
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
                    this.textBox221,
                    this.textBox222,
                    this.textBox223,
                    this.textBox224,
                    this.textBox225,
                    this.textBox226,
                    this.label32,
                    this.label33,
                    this.textBox251,
                    this.textBox252,
                    this.textBox253,
                    this.label42,
                    this.textBox378,
                    this.textBox379});
        this.groupFooterTrabajador.Height = 0.8966667F;
        this.groupFooterTrabajador.Name = "groupFooterTrabajador";
        this.groupFooterTrabajador.Visible = false;
        this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
        this.groupFooterTrabajador.BeforePrint += new System.EventHandler(this.groupFooterTrabajador_BeforePrint);
        this.label20.Height = 0.15F;
        this.label20.HyperLink = null;
        this.label20.Left = 1.182F;
        this.label20.Name = "label20";
        this.label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
        this.label20.Text = "Total Trabajador.";
        this.label20.Top = 0F;
        this.label20.Width = 1.727F;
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
        this.textBox163.Width = 0.27F;
        this.textBox164.CanShrink = true;
        this.textBox164.DataField = "DocumentoClave";
        this.textBox164.Height = 0.15F;
        this.textBox164.Left = 0.5700001F;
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
        this.textBox165.Left = 0.3F;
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
        this.textBox167.Left = 5.813001F;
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
        this.textBox172.Left = 6.710001F;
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
        this.label21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
            "; ddo-char-set: 1";
        this.label21.Text = "";
        this.label21.Top = 0.752F;
        this.label21.Width = 8.427F;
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
        this.label22.Height = 0.15F;
        this.label22.HyperLink = null;
        this.label22.Left = 2.999998F;
        this.label22.Name = "label22";
        this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
        this.label22.Text = "Registros: ";
        this.label22.Top = 0F;
        this.label22.Width = 0.7200021F;
        this.textBox175.Height = 0.14F;
        this.textBox175.Left = 5.813001F;
        this.textBox175.Name = "textBox175";
        this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
        this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox175.Text = "123.55%";
        this.textBox175.Top = 0.152F;
        this.textBox175.Width = 0.88F;
        this.textBox199.DataField = ".";
        this.textBox199.Height = 0.14F;
        this.textBox199.Left = 8.266001F;
        this.textBox199.Name = "textBox199";
        this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
        this.textBox199.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
            "xt-align: left; ddo-char-set: 1";
        this.textBox199.Text = null;
        this.textBox199.Top = 0.152F;
        this.textBox199.Width = 0.083F;
        this.textBox200.DataField = ".";
        this.textBox200.Height = 0.15F;
        this.textBox200.Left = 8.266001F;
        this.textBox200.Name = "textBox200";
        this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
        this.textBox200.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
            "xt-align: left; ddo-char-set: 1";
        this.textBox200.Text = null;
        this.textBox200.Top = 0F;
        this.textBox200.Width = 0.083F;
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
        this.textBox378.CanShrink = true;
        this.textBox378.Height = 0.14F;
        this.textBox378.Left = 2.994002F;
        this.textBox378.Name = "textBox378";
        this.textBox378.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
            "char-set: 0";
        this.textBox378.Text = "Total Kilos:";
        this.textBox378.Top = 0.152F;
        this.textBox378.Width = 0.6479999F;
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
        this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                    this.textBox123,
                    this.textBox124,
                    this.textBox125,
                    this.textBox126});
        this.groupUsuarioElabora.Height = 0.16F;
        this.groupUsuarioElabora.Name = "groupUsuarioElabora";
        this.groupUsuarioElabora.Visible = false;
        this.textBox123.DataField = "NombreUsuarioElabora";
        this.textBox123.Height = 0.14F;
        this.textBox123.Left = 1.362F;
        this.textBox123.Name = "textBox123";
        this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
        this.textBox123.Text = null;
        this.textBox123.Top = 0F;
        this.textBox123.Width = 7.065F;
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
        this.textBox125.Left = 0.3F;
        this.textBox125.Name = "textBox125";
        this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
        this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
        this.textBox125.Text = null;
        this.textBox125.Top = 0F;
        this.textBox125.Width = 0.22F;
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
                    this.textBox376,
                    this.textBox377});
        this.groupFooterUsuarioElabora.Height = 0.402F;
        this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
        this.groupFooterUsuarioElabora.Visible = false;
        this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
        this.groupFooterUsuarioElabora.BeforePrint += new System.EventHandler(this.groupFooterUsuarioElabora_BeforePrint);
        this.label14.Height = 0.15F;
        this.label14.HyperLink = null;
        this.label14.Left = 1.182F;
        this.label14.Name = "label14";
        this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
        this.label14.Text = "Total Usuario Elabora.";
        this.label14.Top = 0F;
        this.label14.Width = 1.727F;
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
        this.textBox148.CanShrink = true;
        this.textBox148.DataField = "DocumentoClave";
        this.textBox148.Height = 0.15F;
        this.textBox148.Left = 0.5700001F;
        this.textBox148.Name = "textBox148";
        this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
        this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
        this.textBox148.Text = "12";
        this.textBox148.Top = 0F;
        this.textBox148.Width = 0.239F;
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
        this.textBox151.DataField = "IVA";
        this.textBox151.Height = 0.15F;
        this.textBox151.Left = 5.813001F;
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
        this.textBox156.CanShrink = true;
        this.textBox156.DataField = "Total";
        this.textBox156.Height = 0.15F;
        this.textBox156.Left = 6.710001F;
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
        this.label15.Height = 0.1F;
        this.label15.HyperLink = null;
        this.label15.Left = 0F;
        this.label15.Name = "label15";
        this.label15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
            "; ddo-char-set: 1";
        this.label15.Text = "";
        this.label15.Top = 0.302F;
        this.label15.Width = 8.427F;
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
        this.label19.Height = 0.15F;
        this.label19.HyperLink = null;
        this.label19.Left = 2.999998F;
        this.label19.Name = "label19";
        this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
        this.label19.Text = "Registros: ";
        this.label19.Top = 0F;
        this.label19.Width = 0.7200021F;
        this.textBox159.Height = 0.14F;
        this.textBox159.Left = 5.813001F;
        this.textBox159.Name = "textBox159";
        this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
        this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
            "ar-set: 1";
        this.textBox159.Text = "123.55%";
        this.textBox159.Top = 0.152F;
        this.textBox159.Width = 0.88F;
        this.textBox197.DataField = ".";
        this.textBox197.Height = 0.14F;
        this.textBox197.Left = 8.266001F;
        this.textBox197.Name = "textBox197";
        this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
        this.textBox197.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
            "xt-align: left; ddo-char-set: 1";
        this.textBox197.Text = null;
        this.textBox197.Top = 0.152F;
        this.textBox197.Width = 0.083F;
        this.textBox198.DataField = ".";
        this.textBox198.Height = 0.15F;
        this.textBox198.Left = 8.266001F;
        this.textBox198.Name = "textBox198";
        this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
        this.textBox198.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
            "xt-align: left; ddo-char-set: 1";
    }
}
}
