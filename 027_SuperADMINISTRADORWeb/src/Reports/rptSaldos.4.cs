/*
 * Sets position, style, bound field and group subtotal for the report's grouping, vendor and
 * client sections, and hooks their format handlers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Data;
using VelleLio.CFD;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Web.Controllers;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldos : ActiveReport
    {
        /// <summary>
        /// Count totals use DistinctField "Documento", so each document counts once per group.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos));
            this.textBox16.Visible = false;
            this.textBox16.Width = 0.5400001F;
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 8.488001F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.0440011F;
            this.textBox100.CanShrink = true;
            this.textBox100.Height = 0.14F;
            this.textBox100.Left = 3.739F;
            this.textBox100.Name = "textBox100";
            this.textBox100.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox100.Text = null;
            this.textBox100.Top = 0F;
            this.textBox100.Visible = false;
            this.textBox100.Width = 1.357F;
            this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox43});
            this.groupGrupo.Height = 0.155F;
            this.groupGrupo.Name = "groupGrupo";
            this.groupGrupo.Visible = false;
            this.groupGrupo.Format += new System.EventHandler(this.groupGrupo_Format);
            this.textBox42.CanGrow = false;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 1.32F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; white-space: nowrap; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 7.046001F;
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.9400001F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.34F;
            this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox28,
            this.textBox119,
            this.txtVencidoGrupo,
            this.txtVencerGrupo,
            this.textBox5,
            this.textBox15,
            this.textBox31,
            this.textBox45,
            this.textBox50,
            this.textBox51,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox98});
            this.groupFooterGrupo.Height = 0.3378333F;
            this.groupFooterGrupo.Name = "groupFooterGrupo";
            this.groupFooterGrupo.Visible = false;
            this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0.56F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox26.Text = "Total Grupo";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.597F;
            this.textBox28.DataField = "Documento";
            this.textBox28.DistinctField = "Documento";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 3.237F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox28.SummaryGroup = "groupGrupo";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.4620001F;
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 2.187F;
            this.textBox119.MultiLine = false;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = "Comprobantes:";
            this.textBox119.Top = 0F;
            this.textBox119.Width = 1.025F;
            this.txtVencidoGrupo.DataField = "ImporteVencido";
            this.txtVencidoGrupo.Height = 0.14F;
            this.txtVencidoGrupo.Left = 5.116F;
            this.txtVencidoGrupo.Name = "txtVencidoGrupo";
            this.txtVencidoGrupo.OutputFormat = resources.GetString("txtVencidoGrupo.OutputFormat");
            this.txtVencidoGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtVencidoGrupo.SummaryGroup = "groupGrupo";
            this.txtVencidoGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoGrupo.Text = null;
            this.txtVencidoGrupo.Top = 0F;
            this.txtVencidoGrupo.Width = 0.8619999F;
            this.txtVencerGrupo.DataField = "ImporteVencer";
            this.txtVencerGrupo.Height = 0.14F;
            this.txtVencerGrupo.Left = 6.383F;
            this.txtVencerGrupo.Name = "txtVencerGrupo";
            this.txtVencerGrupo.OutputFormat = resources.GetString("txtVencerGrupo.OutputFormat");
            this.txtVencerGrupo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVencerGrupo.SummaryGroup = "groupGrupo";
            this.txtVencerGrupo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerGrupo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerGrupo.Text = null;
            this.txtVencerGrupo.Top = 0F;
            this.txtVencerGrupo.Width = 0.8400002F;
            this.textBox5.CanGrow = false;
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "ImporteMovimiento";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 7.551001F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox5.SummaryGroup = "groupGrupo";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 1.490116E-08F;
            this.textBox5.Width = 0.8149996F;
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Visible = false;
            this.textBox15.Width = 0.5400001F;
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.488001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0440011F;
            this.textBox45.DataField = "PromedioDiasVencGrupo  ";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 6.018F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.3469996F;
            this.textBox50.DataField = "PromedioDiasPorVencGrupo";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 7.245F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.2870001F;
            this.textBox51.DataField = "PorcDiasVencGrupo";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 6.018F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0.162F;
            this.textBox51.Width = 0.3469996F;
            this.textBox55.DataField = "PorcDiasPorVencGrupo";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 7.245F;
            this.textBox55.MultiLine = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0.156F;
            this.textBox55.Width = 0.2870001F;
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 6.383F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox56.Text = "%";
            this.textBox56.Top = 0.162F;
            this.textBox56.Width = 0.1219996F;
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 7.551001F;
            this.textBox57.MultiLine = false;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox57.Text = "%";
            this.textBox57.Top = 0.162F;
            this.textBox57.Width = 0.8129997F;
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 3.739F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox98.Text = null;
            this.textBox98.Top = 0F;
            this.textBox98.Visible = false;
            this.textBox98.Width = 1.357F;
            this.groupVendedor.Height = 0F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Visible = false;
            this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.textBox118,
            this.txtVendedorVencido,
            this.txtVendedorVencer,
            this.textBox3,
            this.textBox14,
            this.textBox25,
            this.textBox97});
            this.groupFooterVendedor.Height = 0.3F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.56F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = "Total Vendedor";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.597F;
            this.textBox27.DataField = "Documento";
            this.textBox27.DistinctField = "Documento";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 3.237F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox27.SummaryGroup = "groupVendedor";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.4620001F;
            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 2.187F;
            this.textBox118.MultiLine = false;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox118.Text = "Comprobantes:";
            this.textBox118.Top = 0F;
            this.textBox118.Width = 1.025F;
            this.txtVendedorVencido.DataField = "ImporteVencido";
            this.txtVendedorVencido.Height = 0.14F;
            this.txtVendedorVencido.Left = 5.116F;
            this.txtVendedorVencido.Name = "txtVendedorVencido";
            this.txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
            this.txtVendedorVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVendedorVencido.SummaryGroup = "groupVendedor";
            this.txtVendedorVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVendedorVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVendedorVencido.Text = null;
            this.txtVendedorVencido.Top = 0F;
            this.txtVendedorVencido.Width = 0.862F;
            this.txtVendedorVencer.DataField = "ImporteVencer";
            this.txtVendedorVencer.Height = 0.14F;
            this.txtVendedorVencer.Left = 6.383F;
            this.txtVendedorVencer.Name = "txtVendedorVencer";
            this.txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
            this.txtVendedorVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVendedorVencer.SummaryGroup = "groupVendedor";
            this.txtVendedorVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVendedorVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVendedorVencer.Text = null;
            this.txtVendedorVencer.Top = 0F;
            this.txtVendedorVencer.Width = 0.8400003F;
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "ImporteMovimiento";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 7.551001F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox3.SummaryGroup = "groupVendedor";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 1.490116E-08F;
            this.textBox3.Width = 0.8149996F;
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Visible = false;
            this.textBox14.Width = 0.5400001F;
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 8.488001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.0439992F;
            this.textBox97.CanShrink = true;
            this.textBox97.Height = 0.14F;
            this.textBox97.Left = 3.739F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox97.Text = null;
            this.textBox97.Top = 0F;
            this.textBox97.Visible = false;
            this.textBox97.Width = 1.357F;
            this.groupCliente.CanShrink = true;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.txtDireccion,
            this.txtTelefonos,
            this.txt4,
            this.txt5,
            this.txt3,
            this.txtTotalCliente,
            this.txtEmpresaGroup,
            this.txtSucursalGroup,
            this.txtCuentaGroup,
            this.txtGrupoGroup,
            this.txtImporteVencerGroup,
            this.txtImporteVencidoGroup,
            this.txtSaldoTotal,
            this.textBox39,
            this.txtClienteSuspendido,
            this.textBox104,
            this.textBox152});
            this.groupCliente.DataField = "ClienteNombre";
            this.groupCliente.Height = 0.16F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            this.txt1.DataField = "ClienteClave";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 1.15F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
            this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 0.54F;
            this.txt2.CanGrow = false;
            this.txt2.DataField = "= ClienteNombre.TrimEnd().TrimStart()";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 1.73F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-c" +
                "har-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 2.751F;
            this.txtDireccion.DataField = "Direccion";
            this.txtDireccion.Height = 0.14F;
            this.txtDireccion.Left = 0F;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtDireccion.Text = null;
            this.txtDireccion.Top = 0.18F;
            this.txtDireccion.Width = 6.365F;
            this.txtTelefonos.DataField = "Telefonos";
            this.txtTelefonos.Height = 0.14F;
            this.txtTelefonos.Left = 6.383F;
            this.txtTelefonos.Name = "txtTelefonos";
            this.txtTelefonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtTelefonos.Text = null;
            this.txtTelefonos.Top = 0.18F;
            this.txtTelefonos.Width = 1.981F;
            this.txt4.DataField = "VendedorClave";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 6.018F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txt4.Text = null;
            this.txt4.Top = 0F;
            this.txt4.Width = 0.3470001F;
            this.txt5.CanGrow = false;
            this.txt5.DataField = "VendedorNombre";
            this.txt5.Height = 0.14F;
            this.txt5.Left = 6.383F;
            this.txt5.Name = "txt5";
            this.txt5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txt5.Text = null;
            this.txt5.Top = 0F;
            this.txt5.Width = 1.981F;
            this.txt3.CanShrink = true;
            this.txt3.Height = 0.14F;
            this.txt3.Left = 5.116F;
            this.txt3.Name = "txt3";
            this.txt3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txt3.Text = "Vendedor";
            this.txt3.Top = 0F;
            this.txt3.Width = 0.8619995F;
            this.txtTotalCliente.CanGrow = false;
            this.txtTotalCliente.CanShrink = true;
            this.txtTotalCliente.DataField = "ImporteMovimiento";
            this.txtTotalCliente.Height = 0.14F;
            this.txtTotalCliente.Left = 6.383F;
            this.txtTotalCliente.MultiLine = false;
            this.txtTotalCliente.Name = "txtTotalCliente";
            this.txtTotalCliente.OutputFormat = resources.GetString("txtTotalCliente.OutputFormat");
            this.txtTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.txtTotalCliente.SummaryGroup = "groupCliente";
            this.txtTotalCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCliente.Text = null;
            this.txtTotalCliente.Top = 0.32F;
            this.txtTotalCliente.Visible = false;
            this.txtTotalCliente.Width = 0.302F;
            this.txtEmpresaGroup.DataField = "EmpresaClave";
            this.txtEmpresaGroup.Height = 0.14F;
            this.txtEmpresaGroup.Left = 0F;
            this.txtEmpresaGroup.MultiLine = false;
            this.txtEmpresaGroup.Name = "txtEmpresaGroup";
            this.txtEmpresaGroup.OutputFormat = resources.GetString("txtEmpresaGroup.OutputFormat");
            this.txtEmpresaGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtEmpresaGroup.Text = null;
            this.txtEmpresaGroup.Top = 0F;
            this.txtEmpresaGroup.Visible = false;
            this.txtEmpresaGroup.Width = 0.28F;
            this.txtSucursalGroup.DataField = "SucursalClave";
            this.txtSucursalGroup.Height = 0.14F;
            this.txtSucursalGroup.Left = 0.3F;
            this.txtSucursalGroup.MultiLine = false;
            this.txtSucursalGroup.Name = "txtSucursalGroup";
            this.txtSucursalGroup.OutputFormat = resources.GetString("txtSucursalGroup.OutputFormat");
            this.txtSucursalGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtSucursalGroup.Text = null;
            this.txtSucursalGroup.Top = 0F;
            this.txtSucursalGroup.Visible = false;
            this.txtSucursalGroup.Width = 0.24F;
            this.txtCuentaGroup.DataField = "CuentaClave";
            this.txtCuentaGroup.Height = 0.14F;
            this.txtCuentaGroup.Left = 0.56F;
            this.txtCuentaGroup.MultiLine = false;
            this.txtCuentaGroup.Name = "txtCuentaGroup";
            this.txtCuentaGroup.OutputFormat = resources.GetString("txtCuentaGroup.OutputFormat");
            this.txtCuentaGroup.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtCuentaGroup.Text = null;
            this.txtCuentaGroup.Top = 0F;
            this.txtCuentaGroup.Visible = false;
            this.txtCuentaGroup.Width = 0.34F;
            this.txtGrupoGroup.DataField = "GrupoClave";
            this.txtGrupoGroup.Height = 0.14F;
            this.txtGrupoGroup.Left = 0.9400001F;
            this.txtGrupoGroup.MultiLine = false;
            this.txtGrupoGroup.Name = "txtGrupoGroup";
            this.txtGrupoGroup.OutputFormat = resources.GetString("txtGrupoGroup.OutputFormat");
            this.txtGrupoGroup.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtGrupoGroup.Text = null;
            this.txtGrupoGroup.Top = 0F;
            this.txtGrupoGroup.Visible = false;
            this.txtGrupoGroup.Width = 0.18F;
            this.txtImporteVencerGroup.DataField = "ImporteVencer";
            this.txtImporteVencerGroup.Height = 0.14F;
            this.txtImporteVencerGroup.Left = 6.383F;
            this.txtImporteVencerGroup.MultiLine = false;
            this.txtImporteVencerGroup.Name = "txtImporteVencerGroup";
            this.txtImporteVencerGroup.OutputFormat = resources.GetString("txtImporteVencerGroup.OutputFormat");
            this.txtImporteVencerGroup.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtImporteVencerGroup.SummaryGroup = "groupCliente";
            this.txtImporteVencerGroup.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVencerGroup.Text = null;
            this.txtImporteVencerGroup.Top = 0F;
            this.txtImporteVencerGroup.Width = 0.8400007F;
            this.txtImporteVencidoGroup.DataField = "ImporteVencido";
            this.txtImporteVencidoGroup.Height = 0.14F;
            this.txtImporteVencidoGroup.Left = 5.116F;
            this.txtImporteVencidoGroup.MultiLine = false;
            this.txtImporteVencidoGroup.Name = "txtImporteVencidoGroup";
            this.txtImporteVencidoGroup.OutputFormat = resources.GetString("txtImporteVencidoGroup.OutputFormat");
            this.txtImporteVencidoGroup.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtImporteVencidoGroup.SummaryGroup = "groupCliente";
            this.txtImporteVencidoGroup.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVencidoGroup.Text = null;
            this.txtImporteVencidoGroup.Top = 0F;
            this.txtImporteVencidoGroup.Width = 0.862F;
            this.txtSaldoTotal.Height = 0.14F;
            this.txtSaldoTotal.Left = 7.551001F;
            this.txtSaldoTotal.MultiLine = false;
            this.txtSaldoTotal.Name = "txtSaldoTotal";
            this.txtSaldoTotal.OutputFormat = resources.GetString("txtSaldoTotal.OutputFormat");
            this.txtSaldoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSaldoTotal.Text = null;
            this.txtSaldoTotal.Top = 1.490116E-08F;
            this.txtSaldoTotal.Visible = false;
            this.txtSaldoTotal.Width = 0.8149996F;
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 8.488001F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = ".";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.0439992F;
            this.txtClienteSuspendido.DataField = "= SuspenderCredito ? \"Bloq\" : \"\"";
            this.txtClienteSuspendido.Height = 0.14F;
            this.txtClienteSuspendido.Left = 4.501F;
            this.txtClienteSuspendido.MultiLine = false;
            this.txtClienteSuspendido.Name = "txtClienteSuspendido";
            this.txtClienteSuspendido.OutputFormat = resources.GetString("txtClienteSuspendido.OutputFormat");
            this.txtClienteSuspendido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtClienteSuspendido.Text = null;
            this.txtClienteSuspendido.Top = 0F;
            this.txtClienteSuspendido.Width = 0.5949998F;
            this.textBox104.Height = 0.14F;
            this.textBox104.Left = 7.245F;
            this.textBox104.MultiLine = false;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0F;
            this.textBox104.Width = 0.2870001F;
            this.textBox152.Height = 0.14F;
            this.textBox152.Left = 7.245F;
            this.textBox152.MultiLine = false;
            this.textBox152.Name = "textBox152";
            this.textBox152.OutputFormat = resources.GetString("textBox152.OutputFormat");
            this.textBox152.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox152.Text = null;
            this.textBox152.Top = 0F;
            this.textBox152.Width = 0.2870001F;
            this.groupFooterCliente.CanShrink = true;
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtVencidoCliente,
            this.txtVencerCliente,
            this.txtTotalSaldoCliente,
            this.textBox13,
            this.textBox24,
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.textBox44,
            this.textBox49,
            this.txtTotalClienteUnaColumna,
            this.textBox95,
            this.textBox79});
            this.groupFooterCliente.Height = 0.3008333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Documento";
            this.txtTotalDocumentos.DistinctField = "Documento";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 3.237F;
            this.txtTotalDocumentos.MultiLine = false;
            this.txtTotalDocumentos.Name = "txtTotalDocumentos";
            this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
            this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "groupCliente";
            this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.4620001F;
            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.56F;
            this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
            this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtTotalClienteCliente.Text = "Total Cliente";
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.597F;
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.187F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comprobantes:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 1.025F;
            this.txtVencidoCliente.DataField = "ImporteVencido";
            this.txtVencidoCliente.Height = 0.14F;
            this.txtVencidoCliente.Left = 5.116F;
            this.txtVencidoCliente.MultiLine = false;
            this.txtVencidoCliente.Name = "txtVencidoCliente";
            this.txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
            this.txtVencidoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtVencidoCliente.SummaryGroup = "groupCliente";
            this.txtVencidoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoCliente.Text = null;
            this.txtVencidoCliente.Top = 0F;
            this.txtVencidoCliente.Width = 0.862F;
            this.txtVencerCliente.DataField = "ImporteVencer";
            this.txtVencerCliente.Height = 0.14F;
            this.txtVencerCliente.Left = 6.383F;
            this.txtVencerCliente.MultiLine = false;
            this.txtVencerCliente.Name = "txtVencerCliente";
            this.txtVencerCliente.OutputFormat = resources.GetString("txtVencerCliente.OutputFormat");
            this.txtVencerCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVencerCliente.SummaryGroup = "groupCliente";
            this.txtVencerCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerCliente.Text = null;
            this.txtVencerCliente.Top = 0F;
            this.txtVencerCliente.Width = 0.8400003F;
            this.txtTotalSaldoCliente.CanGrow = false;
            this.txtTotalSaldoCliente.CanShrink = true;
            this.txtTotalSaldoCliente.DataField = "ImporteMovimiento";
            this.txtTotalSaldoCliente.Height = 0.14F;
            this.txtTotalSaldoCliente.Left = 7.551001F;
            this.txtTotalSaldoCliente.MultiLine = false;
            this.txtTotalSaldoCliente.Name = "txtTotalSaldoCliente";
            this.txtTotalSaldoCliente.OutputFormat = resources.GetString("txtTotalSaldoCliente.OutputFormat");
            this.txtTotalSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.txtTotalSaldoCliente.SummaryGroup = "groupCliente";
            this.txtTotalSaldoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSaldoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSaldoCliente.Text = null;
            this.txtTotalSaldoCliente.Top = 1.490116E-08F;
            this.txtTotalSaldoCliente.Width = 0.8149996F;
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Visible = false;
            this.textBox13.Width = 0.5400001F;
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.488001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.162F;
            this.textBox1.Left = 0.56F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
                "align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox1.Text = ".";
            this.textBox1.Top = 0.152F;
            this.textBox1.Width = 7.804F;
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 8.488001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.152F;
            this.textBox2.Width = 0.0439992F;
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.152F;
            this.textBox7.Visible = false;
            this.textBox7.Width = 0.5400001F;
            this.textBox44.DataField = "PromedioDiasVenc";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 6.018F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Visible = false;
            this.textBox44.Width = 0.3469996F;
            this.textBox49.DataField = "PromedioDiasPorVenc";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 7.245F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 0F;
            this.textBox49.Visible = false;
            this.textBox49.Width = 0.2870001F;
            this.txtTotalClienteUnaColumna.CanGrow = false;
            this.txtTotalClienteUnaColumna.CanShrink = true;
            this.txtTotalClienteUnaColumna.DataField = "ImporteMovimiento";
            this.txtTotalClienteUnaColumna.Height = 0.14F;
            this.txtTotalClienteUnaColumna.Left = 4.501F;
            this.txtTotalClienteUnaColumna.MultiLine = false;
            this.txtTotalClienteUnaColumna.Name = "txtTotalClienteUnaColumna";
            this.txtTotalClienteUnaColumna.OutputFormat = resources.GetString("txtTotalClienteUnaColumna.OutputFormat");
            this.txtTotalClienteUnaColumna.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.txtTotalClienteUnaColumna.SummaryGroup = "groupCliente";
            this.txtTotalClienteUnaColumna.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalClienteUnaColumna.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalClienteUnaColumna.Text = null;
            this.txtTotalClienteUnaColumna.Top = 0F;
            this.txtTotalClienteUnaColumna.Visible = false;
            this.txtTotalClienteUnaColumna.Width = 1.477F;
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 3.739F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox95.Text = null;
            this.textBox95.Top = 0F;
            this.textBox95.Visible = false;
            this.textBox95.Width = 0.7420002F;
            this.textBox79.DataField = "PromedioDiasPorVenc";
            this.textBox79.Height = 0.14F;
            this.textBox79.Left = 7.245F;
            this.textBox79.MultiLine = false;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Visible = false;
            this.textBox79.Width = 0.2870001F;
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.lblPoliza,
            this.lblFecha,
            this.lblConcepto,
            this.lblSerieFolio,
            this.lblVencimiento,
            this.textBox10,
            this.textBox12,
            this.lblDiasVencido,
            this.lblDiasVencer,
            this.txtEtiquetaSaldo,
            this.textBox20,
            this.textBox11,
            this.textBox41,
            this.line2,
            this.line3,
            this.line5,
            this.line7,
            this.lblEtiquetaCliente});
            this.groupHeader1.Height = 0.3045833F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.BeforePrint += new System.EventHandler(this.groupHeader1_BeforePrint);
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "Emp";
            this.textBox62.Top = 0.16F;
            this.textBox62.Width = 0.28F;
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 0.3F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Suc";
            this.textBox63.Top = 0.16F;
            this.textBox63.Width = 0.24F;
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 0.56F;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox64.Text = "Cta";
            this.textBox64.Top = 0.16F;
            this.textBox64.Width = 0.34F;
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 0.9400001F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox65.Text = "Gpo";
            this.textBox65.Top = 0.16F;
            this.textBox65.Width = 0.2699999F;
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 1.21F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "M/Pago";
            this.textBox66.Top = 0.16F;
            this.textBox66.Width = 0.5F;
            this.lblPoliza.CanShrink = true;
        }
    }
}
