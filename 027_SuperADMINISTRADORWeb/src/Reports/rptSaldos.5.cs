/*
 * Lays out this report's column headers and its group header and footer bands, where footer boxes
 * subtotal amount fields per group.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldos : ActiveReport
    {
        /// <summary>
        /// Output formats load from the report's resources, and two footers' Format events go to
        /// handlers.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos));
            this.lblPoliza.Height = 0.14F;
            this.lblPoliza.Left = 1.73F;
            this.lblPoliza.Name = "lblPoliza";
            this.lblPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblPoliza.Text = "Movto";
            this.lblPoliza.Top = 0.16F;
            this.lblPoliza.Width = 0.427F;
            this.lblFecha.CanShrink = true;
            this.lblFecha.Height = 0.14F;
            this.lblFecha.Left = 2.187F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblFecha.Text = "Fecha";
            this.lblFecha.Top = 0.16F;
            this.lblFecha.Width = 0.5950001F;
            this.lblConcepto.CanShrink = true;
            this.lblConcepto.Height = 0.14F;
            this.lblConcepto.Left = 2.802F;
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblConcepto.Text = "Concepto";
            this.lblConcepto.Top = 0.16F;
            this.lblConcepto.Width = 0.8970002F;
            this.lblSerieFolio.CanShrink = true;
            this.lblSerieFolio.Height = 0.14F;
            this.lblSerieFolio.Left = 3.739F;
            this.lblSerieFolio.Name = "lblSerieFolio";
            this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblSerieFolio.Text = "SerieFolio";
            this.lblSerieFolio.Top = 0.16F;
            this.lblSerieFolio.Width = 0.7420001F;
            this.lblVencimiento.CanShrink = true;
            this.lblVencimiento.Height = 0.14F;
            this.lblVencimiento.Left = 4.501F;
            this.lblVencimiento.Name = "lblVencimiento";
            this.lblVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblVencimiento.Text = "Vencto.";
            this.lblVencimiento.Top = 0.16F;
            this.lblVencimiento.Width = 0.5950003F;
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 5.116F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Vencido";
            this.textBox10.Top = 0.16F;
            this.textBox10.Width = 0.8620002F;
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 6.383F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Por Vencer";
            this.textBox12.Top = 0.16F;
            this.textBox12.Width = 0.8400006F;
            this.lblDiasVencido.CanShrink = true;
            this.lblDiasVencido.Height = 0.14F;
            this.lblDiasVencido.Left = 6.018F;
            this.lblDiasVencido.Name = "lblDiasVencido";
            this.lblDiasVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblDiasVencido.Text = "Días";
            this.lblDiasVencido.Top = 0.16F;
            this.lblDiasVencido.Width = 0.3469997F;
            this.lblDiasVencer.CanShrink = true;
            this.lblDiasVencer.Height = 0.14F;
            this.lblDiasVencer.Left = 7.245F;
            this.lblDiasVencer.Name = "lblDiasVencer";
            this.lblDiasVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblDiasVencer.Text = "Días";
            this.lblDiasVencer.Top = 0.16F;
            this.lblDiasVencer.Width = 0.2870001F;
            this.txtEtiquetaSaldo.CanShrink = true;
            this.txtEtiquetaSaldo.Height = 0.14F;
            this.txtEtiquetaSaldo.Left = 7.551001F;
            this.txtEtiquetaSaldo.Name = "txtEtiquetaSaldo";
            this.txtEtiquetaSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtEtiquetaSaldo.Text = "Saldo";
            this.txtEtiquetaSaldo.Top = 0.16F;
            this.txtEtiquetaSaldo.Visible = false;
            this.txtEtiquetaSaldo.Width = 0.8149996F;
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.488001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0.16F;
            this.textBox20.Width = 0.04400015F;
            this.textBox11.CanShrink = true;
            this.textBox11.CharacterSpacing = 5F;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 2.187F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "COMPROBANTE";
            this.textBox11.Top = -7.450581E-09F;
            this.textBox11.Width = 2.294F;
            this.textBox41.CanShrink = true;
            this.textBox41.CharacterSpacing = 5F;
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 4.501F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox41.Text = "VENCIMIENTOS";
            this.textBox41.Top = -7.450581E-09F;
            this.textBox41.Width = 3.07F;
            this.line2.Height = 2.235174E-08F;
            this.line2.Left = 6.843F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.06999998F;
            this.line2.Width = 0.7280011F;
            this.line2.X1 = 7.571001F;
            this.line2.X2 = 6.843F;
            this.line2.Y1 = 0.07F;
            this.line2.Y2 = 0.06999998F;
            this.line3.Height = 0F;
            this.line3.Left = 4.481F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.07F;
            this.line3.Width = 0.75F;
            this.line3.X1 = 5.231F;
            this.line3.X2 = 4.481F;
            this.line3.Y1 = 0.07F;
            this.line3.Y2 = 0.07F;
            this.line5.Height = 0F;
            this.line5.Left = 2.179F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.071F;
            this.line5.Width = 0.3630002F;
            this.line5.X1 = 2.542F;
            this.line5.X2 = 2.179F;
            this.line5.Y1 = 0.071F;
            this.line5.Y2 = 0.071F;
            this.line7.Height = 0F;
            this.line7.Left = 4.1F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.071F;
            this.line7.Width = 0.3280001F;
            this.line7.X1 = 4.428F;
            this.line7.X2 = 4.1F;
            this.line7.Y1 = 0.071F;
            this.line7.Y2 = 0.071F;
            this.lblEtiquetaCliente.CanShrink = true;
            this.lblEtiquetaCliente.Height = 0.14F;
            this.lblEtiquetaCliente.Left = 0.9400001F;
            this.lblEtiquetaCliente.Name = "lblEtiquetaCliente";
            this.lblEtiquetaCliente.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: underline; ddo-char-set: 1";
            this.lblEtiquetaCliente.Text = "Cliente";
            this.lblEtiquetaCliente.Top = 0.16F;
            this.lblEtiquetaCliente.Visible = false;
            this.lblEtiquetaCliente.Width = 1.217F;
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            this.groupTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox58,
            this.textBox59});
            this.groupTipoGrupo.Height = 0.155F;
            this.groupTipoGrupo.Name = "groupTipoGrupo";
            this.groupTipoGrupo.Visible = false;
            this.textBox58.CanGrow = false;
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 0.9400001F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; white-space: nowrap; ddo-char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 7.426001F;
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 0.5600001F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.34F;
            this.groupFooterTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox60,
            this.textBox61,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76,
            this.textBox77,
            this.textBox78,
            this.textBox99});
            this.groupFooterTipoGrupo.Height = 0.302F;
            this.groupFooterTipoGrupo.Name = "groupFooterTipoGrupo";
            this.groupFooterTipoGrupo.Format += new System.EventHandler(this.groupFooterTipoGrupo_Format);
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 0.56F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox60.Text = "Total Tipo Grupo";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 1.597F;
            this.textBox61.DataField = "Documento";
            this.textBox61.DistinctField = "Documento";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 3.237F;
            this.textBox61.MultiLine = false;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox61.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Custom;
            this.textBox61.SummaryGroup = "groupTipoGrupo";
            this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.4620001F;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 2.187F;
            this.textBox67.MultiLine = false;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox67.Text = "Comprobantes:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 1.025F;
            this.textBox68.DataField = "ImporteVencido";
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 5.116F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox68.SummaryGroup = "groupTipoGrupo";
            this.textBox68.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox68.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox68.Text = null;
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.862F;
            this.textBox69.DataField = "ImporteVencer";
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 6.383F;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox69.SummaryGroup = "groupTipoGrupo";
            this.textBox69.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox69.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox69.Text = null;
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.84F;
            this.textBox70.CanGrow = false;
            this.textBox70.CanShrink = true;
            this.textBox70.DataField = "ImporteMovimiento";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 7.551001F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox70.SummaryGroup = "groupTipoGrupo";
            this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox70.Text = null;
            this.textBox70.Top = 1.490116E-08F;
            this.textBox70.Width = 0.8149996F;
            this.textBox71.CanShrink = true;
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox71.Text = null;
            this.textBox71.Top = 0F;
            this.textBox71.Visible = false;
            this.textBox71.Width = 0.5400001F;
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 8.488001F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox72.Text = ".";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.0440011F;
            this.textBox73.DataField = "PromedioDiasVencGrupo  ";
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 6.018F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox73.Text = null;
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.3469996F;
            this.textBox74.DataField = "PromedioDiasPorVencGrupo";
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 7.245F;
            this.textBox74.MultiLine = false;
            this.textBox74.Name = "textBox74";
            this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox74.Text = null;
            this.textBox74.Top = 0F;
            this.textBox74.Width = 0.2870001F;
            this.textBox75.DataField = "PorcDiasVencGrupo";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 6.018F;
            this.textBox75.MultiLine = false;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0.162F;
            this.textBox75.Width = 0.3469996F;
            this.textBox76.DataField = "PorcDiasPorVencGrupo";
            this.textBox76.Height = 0.14F;
            this.textBox76.Left = 7.245F;
            this.textBox76.MultiLine = false;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox76.Text = null;
            this.textBox76.Top = 0.156F;
            this.textBox76.Width = 0.2870001F;
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 6.383F;
            this.textBox77.MultiLine = false;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox77.Text = "%";
            this.textBox77.Top = 0.162F;
            this.textBox77.Width = 0.1219996F;
            this.textBox78.Height = 0.14F;
            this.textBox78.Left = 7.551001F;
            this.textBox78.MultiLine = false;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox78.Text = "%";
            this.textBox78.Top = 0.162F;
            this.textBox78.Width = 0.8129997F;
            this.textBox99.CanShrink = true;
            this.textBox99.Height = 0.14F;
            this.textBox99.Left = 3.739F;
            this.textBox99.Name = "textBox99";
            this.textBox99.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox99.Text = null;
            this.textBox99.Top = 0F;
            this.textBox99.Visible = false;
            this.textBox99.Width = 1.357F;
            this.groupMonedas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox85,
            this.textBox86});
            this.groupMonedas.DataField = "MonedaClave";
            this.groupMonedas.Height = 0.15F;
            this.groupMonedas.Name = "groupMonedas";
            this.groupMonedas.Visible = false;
            this.textBox85.CanGrow = false;
            this.textBox85.DataField = "MonedaNombre";
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 0.9400001F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; white-space: nowrap; ddo-char-set: 1";
            this.textBox85.Text = null;
            this.textBox85.Top = 0F;
            this.textBox85.Width = 7.426F;
            this.textBox86.DataField = "MonedaClave";
            this.textBox86.Height = 0.14F;
            this.textBox86.Left = 0F;
            this.textBox86.MultiLine = false;
            this.textBox86.Name = "textBox86";
            this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
            this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox86.Text = "1234";
            this.textBox86.Top = 0F;
            this.textBox86.Width = 0.9F;
            this.groupFooterMonedas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox87,
            this.textBox88,
            this.textBox89,
            this.textBox90,
            this.textBox91,
            this.textBox92,
            this.textBox93,
            this.textBox94,
            this.textBox96});
            this.groupFooterMonedas.Height = 0.25F;
            this.groupFooterMonedas.Name = "groupFooterMonedas";
            this.groupFooterMonedas.Visible = false;
            this.textBox87.DataField = "= \"Total \" + MonedaNombre";
            this.textBox87.Height = 0.14F;
            this.textBox87.Left = 0.56F;
            this.textBox87.Name = "textBox87";
            this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox87.Text = "Total Moneda";
            this.textBox87.Top = 0F;
            this.textBox87.Width = 1.597F;
            this.textBox88.DataField = "Documento";
            this.textBox88.DistinctField = "Documento";
            this.textBox88.Height = 0.14F;
            this.textBox88.Left = 3.237F;
            this.textBox88.MultiLine = false;
            this.textBox88.Name = "textBox88";
            this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
            this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox88.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Custom;
            this.textBox88.SummaryGroup = "groupMonedas";
            this.textBox88.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox88.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox88.Text = null;
            this.textBox88.Top = 0F;
            this.textBox88.Width = 0.4620001F;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.187F;
            this.textBox89.MultiLine = false;
            this.textBox89.Name = "textBox89";
            this.textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 1.025F;
            this.textBox90.DataField = "ImporteVencido";
            this.textBox90.Height = 0.14F;
            this.textBox90.Left = 5.116F;
            this.textBox90.Name = "textBox90";
            this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox90.SummaryGroup = "groupMonedas";
            this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox90.Text = null;
            this.textBox90.Top = 0F;
            this.textBox90.Width = 0.862F;
            this.textBox91.DataField = "ImporteVencer";
            this.textBox91.Height = 0.14F;
            this.textBox91.Left = 6.383F;
            this.textBox91.Name = "textBox91";
            this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
            this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox91.SummaryGroup = "groupMonedas";
            this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox91.Text = null;
            this.textBox91.Top = 0F;
            this.textBox91.Width = 0.84F;
            this.textBox92.CanGrow = false;
            this.textBox92.CanShrink = true;
            this.textBox92.DataField = "ImporteMovimiento";
            this.textBox92.Height = 0.14F;
            this.textBox92.Left = 7.551001F;
            this.textBox92.MultiLine = false;
            this.textBox92.Name = "textBox92";
            this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox92.SummaryGroup = "groupMonedas";
            this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox92.Text = null;
            this.textBox92.Top = 1.490116E-08F;
            this.textBox92.Width = 0.8149996F;
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 0F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox93.Text = null;
            this.textBox93.Top = 0F;
            this.textBox93.Visible = false;
            this.textBox93.Width = 0.5400001F;
            this.textBox94.CanShrink = true;
            this.textBox94.Height = 0.14F;
            this.textBox94.Left = 8.488001F;
            this.textBox94.Name = "textBox94";
            this.textBox94.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox94.Text = ".";
            this.textBox94.Top = 0F;
            this.textBox94.Width = 0.0439992F;
            this.textBox96.CanShrink = true;
            this.textBox96.Height = 0.14F;
            this.textBox96.Left = 3.739F;
            this.textBox96.Name = "textBox96";
            this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Visible = false;
            this.textBox96.Width = 1.357F;
            this.groupConsignado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox105,
            this.textBox106});
            this.groupConsignado.DataField = "ConsignadoClave";
            this.groupConsignado.Height = 0.159F;
            this.groupConsignado.Name = "groupConsignado";
            this.groupConsignado.Visible = false;
            this.textBox105.DataField = "ConsignadoClave";
            this.textBox105.Height = 0.14F;
            this.textBox105.Left = 1.73F;
            this.textBox105.MultiLine = false;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.54F;
            this.textBox106.CanGrow = false;
            this.textBox106.DataField = "ConsignadoNombre";
            this.textBox106.Height = 0.14F;
            this.textBox106.Left = 2.345F;
            this.textBox106.MultiLine = false;
            this.textBox106.Name = "textBox106";
            this.textBox106.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-" +
                "char-set: 1";
            this.textBox106.Text = null;
            this.textBox106.Top = 0F;
            this.textBox106.Width = 6.021F;
            this.groupFooterConsignado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox107,
            this.textBox108,
            this.textBox109,
            this.txtVencidoConsignado,
            this.txtVencerConsignado,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox124,
            this.textBox125,
            this.textBox126,
            this.textBox127,
            this.textBox156});
            this.groupFooterConsignado.Height = 0.292F;
            this.groupFooterConsignado.Name = "groupFooterConsignado";
            this.groupFooterConsignado.Visible = false;
            this.groupFooterConsignado.Format += new System.EventHandler(this.groupFooterConsignado_Format);
            this.textBox107.CanGrow = false;
            this.textBox107.CanShrink = true;
            this.textBox107.DataField = "Documento";
            this.textBox107.DistinctField = "Documento";
            this.textBox107.Height = 0.14F;
            this.textBox107.Left = 3.237F;
            this.textBox107.MultiLine = false;
            this.textBox107.Name = "textBox107";
            this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
            this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox107.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Custom;
            this.textBox107.SummaryGroup = "groupConsignado";
            this.textBox107.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox107.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox107.Text = null;
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.4620002F;
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.14F;
            this.textBox108.Left = 0.56F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox108.Text = "Total Consignado";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 1.597F;
            this.textBox109.Height = 0.14F;
            this.textBox109.Left = 2.187F;
            this.textBox109.MultiLine = false;
            this.textBox109.Name = "textBox109";
            this.textBox109.OutputFormat = resources.GetString("textBox109.OutputFormat");
            this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox109.Text = "Comprobantes:";
            this.textBox109.Top = 0F;
            this.textBox109.Width = 1.025F;
            this.txtVencidoConsignado.DataField = "ImporteVencido";
            this.txtVencidoConsignado.Height = 0.14F;
            this.txtVencidoConsignado.Left = 5.116F;
            this.txtVencidoConsignado.MultiLine = false;
            this.txtVencidoConsignado.Name = "txtVencidoConsignado";
            this.txtVencidoConsignado.OutputFormat = resources.GetString("txtVencidoConsignado.OutputFormat");
            this.txtVencidoConsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVencidoConsignado.SummaryGroup = "groupConsignado";
            this.txtVencidoConsignado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoConsignado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoConsignado.Text = null;
            this.txtVencidoConsignado.Top = 0F;
            this.txtVencidoConsignado.Width = 0.862F;
            this.txtVencerConsignado.DataField = "ImporteVencer";
            this.txtVencerConsignado.Height = 0.14F;
            this.txtVencerConsignado.Left = 6.383F;
            this.txtVencerConsignado.MultiLine = false;
            this.txtVencerConsignado.Name = "txtVencerConsignado";
            this.txtVencerConsignado.OutputFormat = resources.GetString("txtVencerConsignado.OutputFormat");
            this.txtVencerConsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVencerConsignado.SummaryGroup = "groupConsignado";
            this.txtVencerConsignado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerConsignado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerConsignado.Text = null;
            this.txtVencerConsignado.Top = 0F;
            this.txtVencerConsignado.Width = 0.84F;
            this.textBox112.CanGrow = false;
            this.textBox112.CanShrink = true;
            this.textBox112.DataField = "ImporteMovimiento";
            this.textBox112.Height = 0.14F;
            this.textBox112.Left = 7.551001F;
            this.textBox112.MultiLine = false;
            this.textBox112.Name = "textBox112";
            this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
            this.textBox112.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox112.SummaryGroup = "groupConsignado";
            this.textBox112.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox112.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox112.Text = null;
            this.textBox112.Top = 1.490116E-08F;
            this.textBox112.Width = 0.8149996F;
            this.textBox113.CanShrink = true;
            this.textBox113.Height = 0.14F;
            this.textBox113.Left = 0F;
            this.textBox113.Name = "textBox113";
            this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox113.Text = null;
            this.textBox113.Top = 0F;
            this.textBox113.Visible = false;
            this.textBox113.Width = 0.5400001F;
            this.textBox114.CanShrink = true;
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 8.488001F;
            this.textBox114.Name = "textBox114";
            this.textBox114.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox114.Text = ".";
            this.textBox114.Top = 0F;
            this.textBox114.Width = 0.0439992F;
            this.textBox115.CanGrow = false;
            this.textBox115.CanShrink = true;
            this.textBox115.Height = 0.162F;
            this.textBox115.Left = 0.56F;
            this.textBox115.MultiLine = false;
            this.textBox115.Name = "textBox115";
            this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
            this.textBox115.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox115.Text = ".";
            this.textBox115.Top = 0.152F;
            this.textBox115.Width = 7.804F;
            this.textBox116.CanShrink = true;
            this.textBox116.Height = 0.14F;
            this.textBox116.Left = 8.488001F;
            this.textBox116.Name = "textBox116";
            this.textBox116.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox116.Text = null;
            this.textBox116.Top = 0.152F;
            this.textBox116.Width = 0.0439992F;
            this.textBox117.CanShrink = true;
            this.textBox117.Height = 0.14F;
            this.textBox117.Left = 0F;
            this.textBox117.Name = "textBox117";
            this.textBox117.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox117.Text = null;
            this.textBox117.Top = 0.152F;
            this.textBox117.Visible = false;
            this.textBox117.Width = 0.5400001F;
            this.textBox124.DataField = "PromedioDiasVenc";
            this.textBox124.Height = 0.14F;
            this.textBox124.Left = 6.018F;
            this.textBox124.MultiLine = false;
            this.textBox124.Name = "textBox124";
            this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
            this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox124.Text = null;
            this.textBox124.Top = 0F;
            this.textBox124.Visible = false;
            this.textBox124.Width = 0.3469996F;
            this.textBox125.DataField = "PromedioDiasPorVenc";
            this.textBox125.Height = 0.14F;
            this.textBox125.Left = 7.245F;
            this.textBox125.MultiLine = false;
            this.textBox125.Name = "textBox125";
            this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox125.Text = null;
            this.textBox125.Top = 0F;
            this.textBox125.Visible = false;
            this.textBox125.Width = 0.2870001F;
            this.textBox126.CanGrow = false;
            this.textBox126.CanShrink = true;
            this.textBox126.DataField = "ImporteMovimiento";
            this.textBox126.Height = 0.14F;
            this.textBox126.Left = 4.501F;
            this.textBox126.MultiLine = false;
            this.textBox126.Name = "textBox126";
            this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
            this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox126.SummaryGroup = "groupConsignado";
            this.textBox126.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox126.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox126.Text = null;
            this.textBox126.Top = 0F;
            this.textBox126.Visible = false;
            this.textBox126.Width = 1.477F;
            this.textBox127.CanShrink = true;
            this.textBox127.Height = 0.14F;
            this.textBox127.Left = 3.739F;
            this.textBox127.Name = "textBox127";
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Visible = false;
            this.textBox127.Width = 0.742F;
            this.textBox156.DataField = "PromedioDiasPorVenc";
            this.textBox156.Height = 0.14F;
            this.textBox156.Left = 7.245F;
            this.textBox156.MultiLine = false;
            this.textBox156.Name = "textBox156";
            this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox156.Text = null;
            this.textBox156.Top = 0F;
            this.textBox156.Visible = false;
            this.textBox156.Width = 0.2870001F;
            this.groupZona.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox128,
            this.textBox129});
            this.groupZona.Height = 0.14F;
            this.groupZona.Name = "groupZona";
            this.groupZona.Visible = false;
            this.textBox128.DataField = "ZonaClave";
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 2.345F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.54F;
            this.textBox129.CanGrow = false;
            this.textBox129.DataField = "ZonaNombre";
            this.textBox129.Height = 0.14F;
            this.textBox129.Left = 2.96F;
            this.textBox129.MultiLine = false;
            this.textBox129.Name = "textBox129";
            this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-" +
                "char-set: 1";
            this.textBox129.Text = null;
            this.textBox129.Top = 0F;
            this.textBox129.Width = 5.406F;
            this.groupFooterZona.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.textBox131,
            this.textBox132,
            this.txtVencidoZona,
            this.txtVencerZona,
            this.textBox135,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140,
            this.textBox141,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox155});
            this.groupFooterZona.Height = 0.292F;
            this.groupFooterZona.Name = "groupFooterZona";
            this.groupFooterZona.Visible = false;
            this.textBox130.CanGrow = false;
            this.textBox130.CanShrink = true;
            this.textBox130.DataField = "Documento";
            this.textBox130.DistinctField = "Documento";
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 3.237F;
            this.textBox130.MultiLine = false;
            this.textBox130.Name = "textBox130";
            this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox130.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Custom;
            this.textBox130.SummaryGroup = "groupZona";
            this.textBox130.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox130.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox130.Text = null;
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.4620002F;
            this.textBox131.CanShrink = true;
            this.textBox131.Height = 0.14F;
            this.textBox131.Left = 0.56F;
            this.textBox131.Name = "textBox131";
            this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox131.Text = "Total Zona";
            this.textBox131.Top = 0F;
            this.textBox131.Width = 1.597F;
            this.textBox132.Height = 0.14F;
            this.textBox132.Left = 2.187F;
            this.textBox132.MultiLine = false;
            this.textBox132.Name = "textBox132";
            this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
            this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox132.Text = "Comprobantes:";
            this.textBox132.Top = 0F;
            this.textBox132.Width = 1.025F;
            this.txtVencidoZona.DataField = "ImporteVencido";
            this.txtVencidoZona.Height = 0.14F;
            this.txtVencidoZona.Left = 5.116F;
            this.txtVencidoZona.MultiLine = false;
            this.txtVencidoZona.Name = "txtVencidoZona";
            this.txtVencidoZona.OutputFormat = resources.GetString("txtVencidoZona.OutputFormat");
            this.txtVencidoZona.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVencidoZona.SummaryGroup = "groupZona";
            this.txtVencidoZona.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoZona.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoZona.Text = null;
            this.txtVencidoZona.Top = 0F;
            this.txtVencidoZona.Width = 0.862F;
            this.txtVencerZona.DataField = "ImporteVencer";
            this.txtVencerZona.Height = 0.14F;
            this.txtVencerZona.Left = 6.383F;
            this.txtVencerZona.MultiLine = false;
            this.txtVencerZona.Name = "txtVencerZona";
            this.txtVencerZona.OutputFormat = resources.GetString("txtVencerZona.OutputFormat");
            this.txtVencerZona.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVencerZona.SummaryGroup = "groupZona";
            this.txtVencerZona.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerZona.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerZona.Text = null;
            this.txtVencerZona.Top = 0F;
            this.txtVencerZona.Width = 0.84F;
            this.textBox135.CanGrow = false;
            this.textBox135.CanShrink = true;
            this.textBox135.DataField = "ImporteMovimiento";
            this.textBox135.Height = 0.14F;
            this.textBox135.Left = 7.551001F;
            this.textBox135.MultiLine = false;
            this.textBox135.Name = "textBox135";
            this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
        }
    }
}
