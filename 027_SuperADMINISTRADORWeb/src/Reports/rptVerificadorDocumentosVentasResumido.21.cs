/*
 * Sets position, style, bound data field and group subtotal for many report text boxes and two
 * group sections.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido : ActiveReport
	{
        /// <summary>
        /// Boxes with SummaryGroup total over that group; the DCount ones count distinct IdVenta or
        /// IdDetalle values.
        /// </summary>
        private void InitializeComponentPart10()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
            // 
            // textBox251
            // 
            this.textBox251.Top = 0.582f;
            this.textBox251.Width = 0.9810004f;
            // 
            // textBox252
            // 
            this.textBox252.CanShrink = true;
            this.textBox252.Height = 0.14f;
            this.textBox252.Left = 6.902f;
            this.textBox252.Name = "textBox252";
            this.textBox252.OutputFormat = resources.GetString("textBox252.OutputFormat");
            this.textBox252.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox252.Text = null;
            this.textBox252.Top = 0.724f;
            this.textBox252.Width = 0.851f;
            // 
            // textBox253
            // 
            this.textBox253.CanShrink = true;
            this.textBox253.Height = 0.14f;
            this.textBox253.Left = 5.623f;
            this.textBox253.Name = "textBox253";
            this.textBox253.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox253.Text = "IVA Retenido:";
            this.textBox253.Top = 0.724f;
            this.textBox253.Width = 0.9810004f;
            // 
            // textBox254
            // 
            this.textBox254.CanShrink = true;
            this.textBox254.Height = 0.14f;
            this.textBox254.Left = 3.163f;
            this.textBox254.Name = "textBox254";
            this.textBox254.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox254.Text = "Renglones:";
            this.textBox254.Top = 0f;
            this.textBox254.Width = 0.6080002f;
            // 
            // textBox255
            // 
            this.textBox255.CanShrink = true;
            this.textBox255.Height = 0.14f;
            this.textBox255.Left = 1.206f;
            this.textBox255.Name = "textBox255";
            this.textBox255.OutputFormat = resources.GetString("textBox255.OutputFormat");
            this.textBox255.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox255.Text = null;
            this.textBox255.Top = 1.024f;
            this.textBox255.Width = 1.02f;
            // 
            // textBox256
            // 
            this.textBox256.CanShrink = true;
            this.textBox256.Height = 0.14f;
            this.textBox256.Left = 3.443f;
            this.textBox256.Name = "textBox256";
            this.textBox256.OutputFormat = resources.GetString("textBox256.OutputFormat");
            this.textBox256.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox256.Text = null;
            this.textBox256.Top = 1.024f;
            this.textBox256.Width = 1.02f;
            // 
            // textBox257
            // 
            this.textBox257.CanShrink = true;
            this.textBox257.Height = 0.14f;
            this.textBox257.Left = 6.056025f;
            this.textBox257.Name = "textBox257";
            this.textBox257.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox257.Text = "SubTotal:";
            this.textBox257.Top = 0f;
            this.textBox257.Width = 0.5529999f;
            // 
            // textBox258
            // 
            this.textBox258.CanShrink = true;
            this.textBox258.DataField = "VentadetalleTotal";
            this.textBox258.Height = 0.14f;
            this.textBox258.Left = 6.735f;
            this.textBox258.Name = "textBox258";
            this.textBox258.OutputFormat = resources.GetString("textBox258.OutputFormat");
            this.textBox258.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox258.SummaryGroup = "groupHeaderGrupo";
            this.textBox258.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox258.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox258.Text = null;
            this.textBox258.Top = 0.874f;
            this.textBox258.Width = 1.018f;
            // 
            // textBox259
            // 
            this.textBox259.CanShrink = true;
            this.textBox259.DataField = "IdDetalle";
            this.textBox259.DistinctField = "IdDetalle";
            this.textBox259.Height = 0.14f;
            this.textBox259.Left = 3.787f;
            this.textBox259.Name = "textBox259";
            this.textBox259.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox259.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox259.SummaryGroup = "groupHeaderArticulo";
            this.textBox259.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox259.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox259.Text = null;
            this.textBox259.Top = 0f;
            this.textBox259.Width = 0.3860002f;
            // 
            // textBox260
            // 
            this.textBox260.CanShrink = true;
            this.textBox260.DataField = "VentadetalleSubtotal";
            this.textBox260.Height = 0.14f;
            this.textBox260.Left = 6.735f;
            this.textBox260.Name = "textBox260";
            this.textBox260.OutputFormat = resources.GetString("textBox260.OutputFormat");
            this.textBox260.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox260.SummaryGroup = "groupHeaderGrupo";
            this.textBox260.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox260.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox260.Text = null;
            this.textBox260.Top = 0f;
            this.textBox260.Width = 1.018f;
            // 
            // textBox261
            // 
            this.textBox261.CanShrink = true;
            this.textBox261.Height = 0.14f;
            this.textBox261.Left = 5.623f;
            this.textBox261.Name = "textBox261";
            this.textBox261.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox261.Text = "Total:";
            this.textBox261.Top = 0.874f;
            this.textBox261.Width = 0.9810004f;
            // 
            // textBox262
            // 
            this.textBox262.CanShrink = true;
            this.textBox262.Height = 0.14f;
            this.textBox262.Left = 5.623f;
            this.textBox262.Name = "textBox262";
            this.textBox262.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox262.Text = "Descuento Global:";
            this.textBox262.Top = 0.143f;
            this.textBox262.Width = 0.9810004f;
            // 
            // textBox263
            // 
            this.textBox263.CanShrink = true;
            this.textBox263.Height = 0.14f;
            this.textBox263.Left = 6.902f;
            this.textBox263.Name = "textBox263";
            this.textBox263.OutputFormat = resources.GetString("textBox263.OutputFormat");
            this.textBox263.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox263.Text = null;
            this.textBox263.Top = 0.143f;
            this.textBox263.Width = 0.851f;
            // 
            // textBox264
            // 
            this.textBox264.CanShrink = true;
            this.textBox264.Height = 0.14f;
            this.textBox264.Left = 5.781001f;
            this.textBox264.Name = "textBox264";
            this.textBox264.OutputFormat = resources.GetString("textBox264.OutputFormat");
            this.textBox264.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox264.Text = null;
            this.textBox264.Top = 1.024f;
            this.textBox264.Width = 1.02f;
            // 
            // textBox265
            // 
            this.textBox265.CanShrink = true;
            this.textBox265.Height = 0.14f;
            this.textBox265.Left = 6.834f;
            this.textBox265.Name = "textBox265";
            this.textBox265.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox265.Text = "IEPS:";
            this.textBox265.Top = 1.024f;
            this.textBox265.Visible = false;
            this.textBox265.Width = 0.32f;
            // 
            // textBox266
            // 
            this.textBox266.CanShrink = true;
            this.textBox266.Height = 0.14f;
            this.textBox266.Left = 7.169f;
            this.textBox266.Name = "textBox266";
            this.textBox266.OutputFormat = resources.GetString("textBox266.OutputFormat");
            this.textBox266.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox266.Text = null;
            this.textBox266.Top = 1.024f;
            this.textBox266.Visible = false;
            this.textBox266.Width = 1.02f;
            // 
            // textBox267
            // 
            this.textBox267.CanShrink = true;
            this.textBox267.DataField = "VentaDetalleCantidad1";
            this.textBox267.Height = 0.14f;
            this.textBox267.Left = 4.985003f;
            this.textBox267.MultiLine = false;
            this.textBox267.Name = "textBox267";
            this.textBox267.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox267.SummaryGroup = "groupCrediContado";
            this.textBox267.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox267.Text = "123456789012";
            this.textBox267.Top = 0f;
            this.textBox267.Width = 0.728f;
            // 
            // textBox268
            // 
            this.textBox268.CanShrink = true;
            this.textBox268.Height = 0.14f;
            this.textBox268.Left = 1.951f;
            this.textBox268.Name = "textBox268";
            this.textBox268.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox268.Text = "Comprobantes:";
            this.textBox268.Top = 0f;
            this.textBox268.Width = 0.7970001f;
            // 
            // textBox269
            // 
            this.textBox269.CanShrink = true;
            this.textBox269.DataField = "IdVenta";
            this.textBox269.DistinctField = "IdVenta";
            this.textBox269.Height = 0.14f;
            this.textBox269.Left = 2.774f;
            this.textBox269.Name = "textBox269";
            this.textBox269.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox269.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox269.SummaryGroup = "groupCrediContado";
            this.textBox269.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox269.Text = null;
            this.textBox269.Top = 0f;
            this.textBox269.Width = 0.373f;
            // 
            // textBox270
            // 
            this.textBox270.CanShrink = true;
            this.textBox270.Height = 0.14f;
            this.textBox270.Left = 2.258f;
            this.textBox270.Name = "textBox270";
            this.textBox270.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox270.Text = "Subtotal Tasa 0 IVA:";
            this.textBox270.Top = 1.024f;
            this.textBox270.Visible = false;
            this.textBox270.Width = 1.17f;
            // 
            // textBox271
            // 
            this.textBox271.CanShrink = true;
            this.textBox271.Height = 0.14f;
            this.textBox271.Left = 4.525f;
            this.textBox271.Name = "textBox271";
            this.textBox271.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox271.Text = "Subtotal Gravado IVA:";
            this.textBox271.Top = 1.024f;
            this.textBox271.Visible = false;
            this.textBox271.Width = 1.253f;
            // 
            // textBox272
            // 
            this.textBox272.DataField = ".";
            this.textBox272.Height = 0.14f;
            this.textBox272.Left = 8.176001f;
            this.textBox272.Name = "textBox272";
            this.textBox272.OutputFormat = resources.GetString("textBox272.OutputFormat");
            this.textBox272.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox272.Text = null;
            this.textBox272.Top = 0f;
            this.textBox272.Width = 0.03300017f;
            // 
            // textBox273
            // 
            this.textBox273.DataField = ".";
            this.textBox273.Height = 0.14f;
            this.textBox273.Left = 8.176001f;
            this.textBox273.Name = "textBox273";
            this.textBox273.OutputFormat = resources.GetString("textBox273.OutputFormat");
            this.textBox273.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox273.Text = null;
            this.textBox273.Top = 0.434f;
            this.textBox273.Width = 0.03300017f;
            // 
            // textBox274
            // 
            this.textBox274.DataField = ".";
            this.textBox274.Height = 0.14f;
            this.textBox274.Left = 8.176001f;
            this.textBox274.Name = "textBox274";
            this.textBox274.OutputFormat = resources.GetString("textBox274.OutputFormat");
            this.textBox274.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox274.Text = null;
            this.textBox274.Top = 0.874f;
            this.textBox274.Width = 0.03300017f;
            // 
            // textBox275
            // 
            this.textBox275.DataField = ".";
            this.textBox275.Height = 0.14f;
            this.textBox275.Left = 8.176001f;
            this.textBox275.Name = "textBox275";
            this.textBox275.OutputFormat = resources.GetString("textBox275.OutputFormat");
            this.textBox275.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox275.Text = null;
            this.textBox275.Top = 0.143f;
            this.textBox275.Width = 0.03300017f;
            // 
            // textBox276
            // 
            this.textBox276.DataField = ".";
            this.textBox276.Height = 0.14f;
            this.textBox276.Left = 8.176001f;
            this.textBox276.Name = "textBox276";
            this.textBox276.OutputFormat = resources.GetString("textBox276.OutputFormat");
            this.textBox276.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox276.Text = null;
            this.textBox276.Top = 0.29f;
            this.textBox276.Width = 0.03300017f;
            // 
            // textBox277
            // 
            this.textBox277.DataField = ".";
            this.textBox277.Height = 0.14f;
            this.textBox277.Left = 8.176001f;
            this.textBox277.Name = "textBox277";
            this.textBox277.OutputFormat = resources.GetString("textBox277.OutputFormat");
            this.textBox277.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox277.Text = null;
            this.textBox277.Top = 0.582f;
            this.textBox277.Width = 0.03300017f;
            // 
            // textBox278
            // 
            this.textBox278.DataField = ".";
            this.textBox278.Height = 0.14f;
            this.textBox278.Left = 8.176001f;
            this.textBox278.Name = "textBox278";
            this.textBox278.OutputFormat = resources.GetString("textBox278.OutputFormat");
            this.textBox278.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox278.Text = null;
            this.textBox278.Top = 0.724f;
            this.textBox278.Width = 0.03300017f;
            // 
            // textBox291
            // 
            this.textBox291.CanShrink = true;
            this.textBox291.DataField = "TotalKilosDetalle";
            this.textBox291.Height = 0.14f;
            this.textBox291.Left = 1.415f;
            this.textBox291.Name = "textBox291";
            this.textBox291.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox291.SummaryGroup = "groupHeaderGrupo";
            this.textBox291.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox291.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox291.Text = null;
            this.textBox291.Top = 0.202f;
            this.textBox291.Width = 0.813f;
            // 
            // textBox292
            // 
            this.textBox292.CanShrink = true;
            this.textBox292.Height = 0.14f;
            this.textBox292.Left = 0.7440001f;
            this.textBox292.Name = "textBox292";
            this.textBox292.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox292.Text = "Total Kilos:";
            this.textBox292.Top = 0.202f;
            this.textBox292.Width = 0.6479999f;
            // 
            // groupHeaderGrupoTipo
            // 
            this.groupHeaderGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox204,
            this.textBox205,
            this.textBox206,
            this.textBox207});
            this.groupHeaderGrupoTipo.Height = 0.14f;
            this.groupHeaderGrupoTipo.Name = "groupHeaderGrupoTipo";
            this.groupHeaderGrupoTipo.Visible = false;
            // 
            // textBox204
            // 
            this.textBox204.DataField = "EmpresaClave";
            this.textBox204.Height = 0.14f;
            this.textBox204.Left = 0f;
            this.textBox204.MultiLine = false;
            this.textBox204.Name = "textBox204";
            this.textBox204.OutputFormat = resources.GetString("textBox204.OutputFormat");
            this.textBox204.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox204.Text = null;
            this.textBox204.Top = 0f;
            this.textBox204.Width = 0.28f;
            // 
            // textBox205
            // 
            this.textBox205.DataField = "SucursalClave";
            this.textBox205.Height = 0.14f;
            this.textBox205.Left = 0.29f;
            this.textBox205.Name = "textBox205";
            this.textBox205.OutputFormat = resources.GetString("textBox205.OutputFormat");
            this.textBox205.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox205.Text = null;
            this.textBox205.Top = 0f;
            this.textBox205.Width = 0.24f;
            // 
            // textBox206
            // 
            this.textBox206.DataField = "GrupoTipoClave";
            this.textBox206.Height = 0.14f;
            this.textBox206.Left = 0.854f;
            this.textBox206.Name = "textBox206";
            this.textBox206.OutputFormat = resources.GetString("textBox206.OutputFormat");
            this.textBox206.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox206.Text = null;
            this.textBox206.Top = 0f;
            this.textBox206.Width = 0.443f;
            // 
            // textBox207
            // 
            this.textBox207.DataField = "GrupoTipoNombre";
            this.textBox207.Height = 0.14f;
            this.textBox207.Left = 1.362f;
            this.textBox207.Name = "textBox207";
            this.textBox207.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox207.Text = null;
            this.textBox207.Top = 0f;
            this.textBox207.Width = 6.98f;
            // 
            // groupFooterGrupoTipo
            // 
            this.groupFooterGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox208,
            this.textBox209,
            this.textBox210,
            this.textBox211,
            this.textBox212,
            this.textBox213,
            this.textBox214,
            this.textBox215,
            this.textBox216,
            this.textBox217,
            this.textBox218,
            this.textBox219,
            this.textBox220,
            this.textBox221,
            this.textBox222,
            this.textBox223,
            this.textBox224,
            this.textBox225,
            this.textBox226,
            this.textBox228,
            this.textBox229,
            this.textBox230,
            this.textBox231,
            this.textBox232,
            this.textBox233,
            this.textBox234,
            this.textBox235,
            this.textBox236,
            this.textBox237,
            this.textBox238,
            this.textBox239,
            this.textBox240,
            this.textBox241,
            this.textBox242,
            this.textBox243,
            this.textBox289,
            this.textBox290,
            this.textBox317});
            this.groupFooterGrupoTipo.Height = 1.164f;
            this.groupFooterGrupoTipo.Name = "groupFooterGrupoTipo";
            this.groupFooterGrupoTipo.Visible = false;
            this.groupFooterGrupoTipo.Format += new System.EventHandler(this.groupFooterGrupoTipo_Format);
            // 
            // textBox208
            // 
            this.textBox208.CanShrink = true;
            this.textBox208.Height = 0.14f;
            this.textBox208.Left = 0.829f;
            this.textBox208.Name = "textBox208";
            this.textBox208.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox208.Text = "Total Grupo Tipo.";
            this.textBox208.Top = 0f;
            this.textBox208.Width = 1.087f;
            // 
            // textBox209
            // 
            this.textBox209.CanShrink = true;
            this.textBox209.Height = 0.14f;
            this.textBox209.Left = 6.902f;
            this.textBox209.Name = "textBox209";
            this.textBox209.OutputFormat = resources.GetString("textBox209.OutputFormat");
            this.textBox209.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox209.Text = null;
            this.textBox209.Top = 0.434f;
            this.textBox209.Width = 0.851f;
            // 
            // textBox210
            // 
            this.textBox210.CanShrink = true;
            this.textBox210.Height = 0.14f;
            this.textBox210.Left = 0f;
            this.textBox210.Name = "textBox210";
            this.textBox210.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox210.Text = "Subtotal Exento IVA:";
            this.textBox210.Top = 1.024f;
            this.textBox210.Visible = false;
            this.textBox210.Width = 1.198f;
            // 
            // textBox211
            // 
            this.textBox211.CanShrink = true;
            this.textBox211.Height = 0.14f;
            this.textBox211.Left = 5.623f;
            this.textBox211.Name = "textBox211";
            this.textBox211.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox211.Text = "I.V.A.:";
            this.textBox211.Top = 0.434f;
            this.textBox211.Width = 0.9810004f;
            // 
            // textBox212
            // 
            this.textBox212.CanShrink = true;
            this.textBox212.Height = 0.14f;
            this.textBox212.Left = 6.902f;
            this.textBox212.Name = "textBox212";
            this.textBox212.OutputFormat = resources.GetString("textBox212.OutputFormat");
            this.textBox212.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox212.Text = null;
            this.textBox212.Top = 0.29f;
            this.textBox212.Width = 0.851f;
            // 
            // textBox213
            // 
            this.textBox213.CanShrink = true;
            this.textBox213.Height = 0.14f;
            this.textBox213.Left = 6.902f;
            this.textBox213.Name = "textBox213";
            this.textBox213.OutputFormat = resources.GetString("textBox213.OutputFormat");
            this.textBox213.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox213.Text = null;
            this.textBox213.Top = 0.582f;
            this.textBox213.Width = 0.851f;
            // 
            // textBox214
            // 
            this.textBox214.CanShrink = true;
            this.textBox214.Height = 0.14f;
            this.textBox214.Left = 5.623f;
            this.textBox214.Name = "textBox214";
            this.textBox214.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox214.Text = "I.E.P.S.:";
            this.textBox214.Top = 0.29f;
            this.textBox214.Width = 0.9810004f;
            // 
            // textBox215
            // 
            this.textBox215.CanShrink = true;
            this.textBox215.Height = 0.14f;
            this.textBox215.Left = 5.623f;
            this.textBox215.Name = "textBox215";
            this.textBox215.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox215.Text = "ISR Retenido:";
            this.textBox215.Top = 0.582f;
            this.textBox215.Width = 0.9810004f;
            // 
            // textBox216
            // 
            this.textBox216.CanShrink = true;
            this.textBox216.Height = 0.14f;
            this.textBox216.Left = 6.902f;
            this.textBox216.Name = "textBox216";
            this.textBox216.OutputFormat = resources.GetString("textBox216.OutputFormat");
            this.textBox216.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox216.Text = null;
            this.textBox216.Top = 0.724f;
            this.textBox216.Width = 0.851f;
            // 
            // textBox217
            // 
            this.textBox217.CanShrink = true;
            this.textBox217.Height = 0.14f;
            this.textBox217.Left = 5.623f;
            this.textBox217.Name = "textBox217";
            this.textBox217.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox217.Text = "IVA Retenido:";
            this.textBox217.Top = 0.724f;
            this.textBox217.Width = 0.9810004f;
            // 
            // textBox218
            // 
            this.textBox218.CanShrink = true;
            this.textBox218.Height = 0.14f;
            this.textBox218.Left = 3.163f;
            this.textBox218.Name = "textBox218";
            this.textBox218.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox218.Text = "Renglones:";
            this.textBox218.Top = 0f;
            this.textBox218.Width = 0.6080002f;
            // 
            // textBox219
            // 
            this.textBox219.CanShrink = true;
            this.textBox219.Height = 0.14f;
            this.textBox219.Left = 1.206f;
            this.textBox219.Name = "textBox219";
            this.textBox219.OutputFormat = resources.GetString("textBox219.OutputFormat");
            this.textBox219.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox219.Text = null;
            this.textBox219.Top = 1.024f;
            this.textBox219.Width = 1.02f;
            // 
            // textBox220
            // 
            this.textBox220.CanShrink = true;
            this.textBox220.Height = 0.14f;
            this.textBox220.Left = 3.443f;
            this.textBox220.Name = "textBox220";
            this.textBox220.OutputFormat = resources.GetString("textBox220.OutputFormat");
            this.textBox220.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox220.Text = null;
            this.textBox220.Top = 1.024f;
            this.textBox220.Width = 1.02f;
            // 
            // textBox221
            // 
            this.textBox221.CanShrink = true;
            this.textBox221.Height = 0.14f;
            this.textBox221.Left = 6.056025f;
            this.textBox221.Name = "textBox221";
            this.textBox221.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox221.Text = "SubTotal:";
            this.textBox221.Top = 0f;
            this.textBox221.Width = 0.5529999f;
            // 
            // textBox222
            // 
            this.textBox222.CanShrink = true;
            this.textBox222.DataField = "VentadetalleTotal";
            this.textBox222.Height = 0.14f;
            this.textBox222.Left = 6.735f;
            this.textBox222.Name = "textBox222";
            this.textBox222.OutputFormat = resources.GetString("textBox222.OutputFormat");
            this.textBox222.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox222.SummaryGroup = "groupHeaderGrupoTipo";
            this.textBox222.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox222.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox222.Text = null;
            this.textBox222.Top = 0.874f;
            this.textBox222.Width = 1.018f;
            // 
            // textBox223
            // 
            this.textBox223.CanShrink = true;
            this.textBox223.DataField = "IdDetalle";
            this.textBox223.DistinctField = "IdDetalle";
            this.textBox223.Height = 0.14f;
            this.textBox223.Left = 3.787f;
            this.textBox223.Name = "textBox223";
            this.textBox223.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox223.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox223.SummaryGroup = "groupHeaderArticulo";
            this.textBox223.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox223.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox223.Text = null;
            this.textBox223.Top = 0f;
            this.textBox223.Width = 0.3860002f;
            // 
            // textBox224
            // 
            this.textBox224.CanShrink = true;
            this.textBox224.DataField = "VentadetalleSubtotal";
            this.textBox224.Height = 0.14f;
            this.textBox224.Left = 6.735f;
            this.textBox224.Name = "textBox224";
            this.textBox224.OutputFormat = resources.GetString("textBox224.OutputFormat");
            this.textBox224.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox224.SummaryGroup = "groupHeaderGrupoTipo";
            this.textBox224.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox224.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox224.Text = null;
            this.textBox224.Top = 0f;
            this.textBox224.Width = 1.018f;
            // 
            // textBox225
            // 
            this.textBox225.CanShrink = true;
            this.textBox225.Height = 0.14f;
            this.textBox225.Left = 5.623f;
            this.textBox225.Name = "textBox225";
            this.textBox225.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox225.Text = "Total:";
            this.textBox225.Top = 0.874f;
            this.textBox225.Width = 0.9810004f;
            // 
            // textBox226
            // 
            this.textBox226.CanShrink = true;
            this.textBox226.Height = 0.14f;
            this.textBox226.Left = 5.623f;
            this.textBox226.Name = "textBox226";
            this.textBox226.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox226.Text = "Descuento Global:";
            this.textBox226.Top = 0.143f;
            this.textBox226.Width = 0.9810004f;
            // 
            // textBox228
            // 
            this.textBox228.CanShrink = true;
            this.textBox228.Height = 0.14f;
            this.textBox228.Left = 6.902f;
            this.textBox228.Name = "textBox228";
            this.textBox228.OutputFormat = resources.GetString("textBox228.OutputFormat");
            this.textBox228.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox228.Text = null;
            this.textBox228.Top = 0.143f;
            this.textBox228.Width = 0.851f;
            // 
            // textBox229
            // 
            this.textBox229.CanShrink = true;
            this.textBox229.Height = 0.14f;
            this.textBox229.Left = 5.781001f;
            this.textBox229.Name = "textBox229";
            this.textBox229.OutputFormat = resources.GetString("textBox229.OutputFormat");
            this.textBox229.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox229.Text = null;
            this.textBox229.Top = 1.024f;
            this.textBox229.Width = 1.02f;
            // 
            // textBox230
            // 
            this.textBox230.CanShrink = true;
            this.textBox230.Height = 0.14f;
            this.textBox230.Left = 6.834f;
            this.textBox230.Name = "textBox230";
            this.textBox230.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox230.Text = "IEPS:";
            this.textBox230.Top = 1.024f;
            this.textBox230.Visible = false;
            this.textBox230.Width = 0.32f;
            // 
            // textBox231
            // 
            this.textBox231.CanShrink = true;
            this.textBox231.Height = 0.14f;
            this.textBox231.Left = 7.169f;
            this.textBox231.Name = "textBox231";
            this.textBox231.OutputFormat = resources.GetString("textBox231.OutputFormat");
            this.textBox231.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox231.Text = null;
            this.textBox231.Top = 1.024f;
            this.textBox231.Visible = false;
            this.textBox231.Width = 1.02f;
            // 
            // textBox232
            // 
            this.textBox232.CanShrink = true;
            this.textBox232.DataField = "VentaDetalleCantidad1";
            this.textBox232.Height = 0.14f;
            this.textBox232.Left = 4.985003f;
            this.textBox232.MultiLine = false;
            this.textBox232.Name = "textBox232";
            this.textBox232.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox232.SummaryGroup = "groupCrediContado";
            this.textBox232.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox232.Text = "123456789012";
            this.textBox232.Top = 0f;
            this.textBox232.Width = 0.728f;
            // 
            // textBox233
            // 
            this.textBox233.CanShrink = true;
            this.textBox233.Height = 0.14f;
            this.textBox233.Left = 1.951f;
            this.textBox233.Name = "textBox233";
            this.textBox233.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox233.Text = "Comprobantes:";
            this.textBox233.Top = 0f;
            this.textBox233.Width = 0.7970001f;
            // 
            // textBox234
            // 
            this.textBox234.CanShrink = true;
            this.textBox234.DataField = "IdVenta";
            this.textBox234.DistinctField = "IdVenta";
            this.textBox234.Height = 0.14f;
            this.textBox234.Left = 2.774f;
            this.textBox234.Name = "textBox234";
            this.textBox234.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox234.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox234.SummaryGroup = "groupCrediContado";
            this.textBox234.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox234.Text = null;
            this.textBox234.Top = 0f;
            this.textBox234.Width = 0.373f;
            // 
            // textBox235
            // 
            this.textBox235.CanShrink = true;
            this.textBox235.Height = 0.14f;
            this.textBox235.Left = 2.258f;
            this.textBox235.Name = "textBox235";
            this.textBox235.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox235.Text = "Subtotal Tasa 0 IVA:";
            this.textBox235.Top = 1.024f;
            this.textBox235.Visible = false;
            this.textBox235.Width = 1.17f;
            // 
            // textBox236
            // 
            this.textBox236.CanShrink = true;
            this.textBox236.Height = 0.14f;
            this.textBox236.Left = 4.525f;
            this.textBox236.Name = "textBox236";
            this.textBox236.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox236.Text = "Subtotal Gravado IVA:";
            this.textBox236.Top = 1.024f;
            this.textBox236.Visible = false;
            this.textBox236.Width = 1.253f;
            // 
            // textBox237
            // 
            this.textBox237.DataField = ".";
            this.textBox237.Height = 0.14f;
            this.textBox237.Left = 8.176001f;
            this.textBox237.Name = "textBox237";
            this.textBox237.OutputFormat = resources.GetString("textBox237.OutputFormat");
            this.textBox237.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox237.Text = null;
            this.textBox237.Top = 0f;
            this.textBox237.Width = 0.03300017f;
            // 
            // textBox238
            // 
            this.textBox238.DataField = ".";
            this.textBox238.Height = 0.14f;
            this.textBox238.Left = 8.176001f;
            this.textBox238.Name = "textBox238";
            this.textBox238.OutputFormat = resources.GetString("textBox238.OutputFormat");
            this.textBox238.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox238.Text = null;
            this.textBox238.Top = 0.434f;
            this.textBox238.Width = 0.03300017f;
            // 
            // textBox239
            // 
            this.textBox239.DataField = ".";
            this.textBox239.Height = 0.14f;
            this.textBox239.Left = 8.176001f;
            this.textBox239.Name = "textBox239";
            this.textBox239.OutputFormat = resources.GetString("textBox239.OutputFormat");
            this.textBox239.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox239.Text = null;
            this.textBox239.Top = 0.874f;
            this.textBox239.Width = 0.03300017f;
            // 
            // textBox240
            // 
            this.textBox240.DataField = ".";
            this.textBox240.Height = 0.14f;
            this.textBox240.Left = 8.176001f;
            this.textBox240.Name = "textBox240";
            this.textBox240.OutputFormat = resources.GetString("textBox240.OutputFormat");
            this.textBox240.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox240.Text = null;
            this.textBox240.Top = 0.143f;
            this.textBox240.Width = 0.03300017f;
            // 
            // textBox241
            // 
            this.textBox241.DataField = ".";
            this.textBox241.Height = 0.14f;
            this.textBox241.Left = 8.176001f;
            this.textBox241.Name = "textBox241";
            this.textBox241.OutputFormat = resources.GetString("textBox241.OutputFormat");
            this.textBox241.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox241.Text = null;
            this.textBox241.Top = 0.29f;
            this.textBox241.Width = 0.03300017f;
            // 
            // textBox242
            // 
            this.textBox242.DataField = ".";
            this.textBox242.Height = 0.14f;
            this.textBox242.Left = 8.176001f;
            this.textBox242.Name = "textBox242";
            this.textBox242.OutputFormat = resources.GetString("textBox242.OutputFormat");
            this.textBox242.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox242.Text = null;
            this.textBox242.Top = 0.582f;
            this.textBox242.Width = 0.03300017f;
            // 
            // textBox243
            // 
            this.textBox243.DataField = ".";
            this.textBox243.Height = 0.14f;
            this.textBox243.Left = 8.176001f;
            this.textBox243.Name = "textBox243";
            this.textBox243.OutputFormat = resources.GetString("textBox243.OutputFormat");
            this.textBox243.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox243.Text = null;
            this.textBox243.Top = 0.724f;
            this.textBox243.Width = 0.03300017f;
            // 
            // textBox289
            // 
            this.textBox289.CanShrink = true;
            this.textBox289.DataField = "TotalKilosDetalle";
            this.textBox289.Height = 0.14f;
            this.textBox289.Left = 1.415f;
            this.textBox289.Name = "textBox289";
            this.textBox289.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox289.SummaryGroup = "groupHeaderGrupoTipo";
            this.textBox289.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox289.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox289.Text = null;
            this.textBox289.Top = 0.202f;
            this.textBox289.Width = 0.813f;
            // 
            // textBox290
            // 
            this.textBox290.CanShrink = true;
            this.textBox290.Height = 0.14f;
            this.textBox290.Left = 0.7440001f;
            this.textBox290.Name = "textBox290";
            this.textBox290.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox290.Text = "Total Kilos:";
            this.textBox290.Top = 0.202f;
            this.textBox290.Width = 0.6479999f;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14f;
            this.textBox1.Left = 4.322f;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox1.Text = "Total cant.:";
            this.textBox1.Top = 0f;
            this.textBox1.Width = 0.6469998f;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.15f;
            this.textBox57.Left = 5.12f;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox57.Text = "Vencimiento";
            this.textBox57.Top = 0f;
            this.textBox57.Width = 0.671f;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "FormaPago";
            this.textBox58.Height = 0.14f;
            this.textBox58.Left = 5.14f;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox58.Text = "FormaPag";
            this.textBox58.Top = 0f;
            this.textBox58.Width = 0.8270001f;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "= (VentaEstado==false? \"* * * C A N C E L A D O * * *\":\"\" )";
            this.textBox22.Height = 0.14f;
            this.textBox22.Left = 6.311f;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; dd" +
                "o-char-set: 0";
            this.textBox22.Top = 0f;
            this.textBox22.Width = 1.865f;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.14f;
            this.textBox45.Left = 4.322f;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox45.Text = "Total cant.:";
            this.textBox45.Top = 0f;
            this.textBox45.Width = 0.6469998f;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.14f;
            this.textBox46.Left = 4.322f;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox46.Text = "Total cant.:";
            this.textBox46.Top = 0f;
            this.textBox46.Width = 0.6469998f;
            // 
            // textBox196
            // 
            this.textBox196.CanShrink = true;
            this.textBox196.Height = 0.14f;
            this.textBox196.Left = 4.322f;
            this.textBox196.Name = "textBox196";
            this.textBox196.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox196.Text = "Total cant.:";
            this.textBox196.Top = 0f;
            this.textBox196.Width = 0.6469998f;
            // 
            // textBox197
            // 
            this.textBox197.CanShrink = true;
            this.textBox197.Height = 0.14f;
            this.textBox197.Left = 4.322f;
            this.textBox197.Name = "textBox197";
            this.textBox197.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox197.Text = "Total cant.:";
            this.textBox197.Top = 0f;
            this.textBox197.Width = 0.6469998f;
            // 
            // textBox198
            // 
            this.textBox198.CanShrink = true;
            this.textBox198.Height = 0.14f;
            this.textBox198.Left = 4.322f;
            this.textBox198.Name = "textBox198";
            this.textBox198.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox198.Text = "Total cant.:";
            this.textBox198.Top = 0f;
            this.textBox198.Width = 0.6469998f;
            // 
            // textBox311
            // 
            this.textBox311.CanShrink = true;
            this.textBox311.Height = 0.14f;
            this.textBox311.Left = 4.322f;
            this.textBox311.Name = "textBox311";
            this.textBox311.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox311.Text = "Total cant.:";
            this.textBox311.Top = 0f;
            this.textBox311.Width = 0.6469998f;
            // 
            // textBox312
            // 
            this.textBox312.CanShrink = true;
            this.textBox312.Height = 0.14f;
            this.textBox312.Left = 4.322f;
            this.textBox312.Name = "textBox312";
            this.textBox312.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox312.Text = "Total cant.:";
            this.textBox312.Top = 0f;
            this.textBox312.Width = 0.6469998f;
            // 
            // textBox313
            // 
            this.textBox313.CanShrink = true;
            this.textBox313.Height = 0.14f;
            this.textBox313.Left = 4.322f;
        }
    }
}
