/*
 * Lays out group header and footer controls, binds their per-group subtotals and counts, and adds
 * the report sections in order.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport
	{
		private void InitializeComponentPart6()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalesAnualizado));
			// 
			// textBox198
			// 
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
			this.textBox376.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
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
			this.textBox377.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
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
            this.textBox108,
            this.textBox111});
			this.groupFooter2.Height = 0F;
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
            this.label54,
            this.label55,
            this.textBox370,
            this.textBox371});
			this.groupFooter3.Height = 0.4097497F;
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
			this.label54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label54.Text = "% Utilidad C.O.D.:";
			this.label54.Top = 0F;
			this.label54.Width = 1.254F;
			// 
			// label55
			// 
			this.label55.Height = 0.15F;
			this.label55.HyperLink = null;
			this.label55.Left = 0F;
			this.label55.Name = "label55";
			this.label55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label55.Text = "% Utilidad CONTADO:";
			this.label55.Top = 0.1730002F;
			this.label55.Width = 1.254F;
			// 
			// textBox370
			// 
			this.textBox370.CanShrink = true;
			this.textBox370.Height = 0.15F;
			this.textBox370.Left = 1.43F;
			this.textBox370.Name = "textBox370";
			this.textBox370.OutputFormat = resources.GetString("textBox370.OutputFormat");
			this.textBox370.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox370.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox370.Text = null;
			this.textBox370.Top = 0F;
			this.textBox370.Width = 1.479F;
			// 
			// textBox371
			// 
			this.textBox371.CanShrink = true;
			this.textBox371.Height = 0.15F;
			this.textBox371.Left = 1.43F;
			this.textBox371.Name = "textBox371";
			this.textBox371.OutputFormat = resources.GetString("textBox371.OutputFormat");
			this.textBox371.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox371.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox371.Text = null;
			this.textBox371.Top = 0.1730002F;
			this.textBox371.Width = 1.476F;
			// 
			// groupGrupoTipoFamiliaCliente
			// 
			this.groupGrupoTipoFamiliaCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox305,
            this.textBox306,
            this.textBox307,
            this.textBox308});
			this.groupGrupoTipoFamiliaCliente.Height = 0.16F;
			this.groupGrupoTipoFamiliaCliente.Name = "groupGrupoTipoFamiliaCliente";
			this.groupGrupoTipoFamiliaCliente.Visible = false;
			// 
			// textBox305
			// 
			this.textBox305.DataField = "EmpresaClave";
			this.textBox305.Height = 0.14F;
			this.textBox305.Left = 0F;
			this.textBox305.MultiLine = false;
			this.textBox305.Name = "textBox305";
			this.textBox305.OutputFormat = resources.GetString("textBox305.OutputFormat");
			this.textBox305.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox305.Text = null;
			this.textBox305.Top = 0F;
			this.textBox305.Width = 0.27F;
			// 
			// textBox306
			// 
			this.textBox306.DataField = "SucursalClave";
			this.textBox306.Height = 0.14F;
			this.textBox306.Left = 0.3F;
			this.textBox306.Name = "textBox306";
			this.textBox306.OutputFormat = resources.GetString("textBox306.OutputFormat");
			this.textBox306.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox306.Text = null;
			this.textBox306.Top = 0F;
			this.textBox306.Width = 0.22F;
			// 
			// textBox307
			// 
			this.textBox307.DataField = "ClaveGrupoTipoFamilia";
			this.textBox307.Height = 0.14F;
			this.textBox307.Left = 0.854F;
			this.textBox307.Name = "textBox307";
			this.textBox307.OutputFormat = resources.GetString("textBox307.OutputFormat");
			this.textBox307.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox307.Text = null;
			this.textBox307.Top = 0F;
			this.textBox307.Width = 0.443F;
			// 
			// textBox308
			// 
			this.textBox308.DataField = "NombreGrupoTipoFamilia";
			this.textBox308.Height = 0.14F;
			this.textBox308.Left = 1.362F;
			this.textBox308.Name = "textBox308";
			this.textBox308.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox308.Text = null;
			this.textBox308.Top = 0F;
			this.textBox308.Width = 3.376F;
			// 
			// groupFooterGrupoTipoFamiliaCliente
			// 
			this.groupFooterGrupoTipoFamiliaCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label46,
            this.textBox282,
            this.textBox283,
            this.textBox284,
            this.textBox285,
            this.textBox286,
            this.textBox291,
            this.textBox292,
            this.label47,
            this.textBox294,
            this.textBox309,
            this.textBox310,
            this.textBox382,
            this.textBox383});
			this.groupFooterGrupoTipoFamiliaCliente.Height = 0.292F;
			this.groupFooterGrupoTipoFamiliaCliente.Name = "groupFooterGrupoTipoFamiliaCliente";
			this.groupFooterGrupoTipoFamiliaCliente.Visible = false;
			this.groupFooterGrupoTipoFamiliaCliente.BeforePrint += new System.EventHandler(this.groupFooterGrupoTipoFamiliaCliente_BeforePrint);
			// 
			// label46
			// 
			this.label46.Height = 0.15F;
			this.label46.HyperLink = null;
			this.label46.Left = 1.182F;
			this.label46.Name = "label46";
			this.label46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label46.Text = "Total Grupo Tipo, Fam. Cliente.";
			this.label46.Top = 0F;
			this.label46.Width = 1.727F;
			// 
			// textBox282
			// 
			this.textBox282.CanShrink = true;
			this.textBox282.DataField = "EmpresaClave";
			this.textBox282.Height = 0.15F;
			this.textBox282.Left = 0F;
			this.textBox282.Name = "textBox282";
			this.textBox282.OutputFormat = resources.GetString("textBox282.OutputFormat");
			this.textBox282.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox282.Text = "123";
			this.textBox282.Top = 0F;
			this.textBox282.Width = 0.27F;
			// 
			// textBox283
			// 
			this.textBox283.CanShrink = true;
			this.textBox283.DataField = "DocumentoClave";
			this.textBox283.Height = 0.15F;
			this.textBox283.Left = 0.5700001F;
			this.textBox283.Name = "textBox283";
			this.textBox283.OutputFormat = resources.GetString("textBox283.OutputFormat");
			this.textBox283.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox283.Text = "12";
			this.textBox283.Top = 0F;
			this.textBox283.Width = 0.239F;
			// 
			// textBox284
			// 
			this.textBox284.CanShrink = true;
			this.textBox284.DataField = "SucursalClave";
			this.textBox284.Height = 0.15F;
			this.textBox284.Left = 0.3F;
			this.textBox284.Name = "textBox284";
			this.textBox284.OutputFormat = resources.GetString("textBox284.OutputFormat");
			this.textBox284.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox284.Text = "123";
			this.textBox284.Top = 0F;
			this.textBox284.Width = 0.22F;
			// 
			// textBox285
			// 
			this.textBox285.CanShrink = true;
			this.textBox285.DataField = "SubTotal";
			this.textBox285.Height = 0.15F;
			this.textBox285.Left = 4.774F;
			this.textBox285.Name = "textBox285";
			this.textBox285.OutputFormat = resources.GetString("textBox285.OutputFormat");
			this.textBox285.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox285.SummaryGroup = "groupGrupoTipoFamiliaCliente";
			this.textBox285.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox285.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox285.Text = null;
			this.textBox285.Top = 0F;
			this.textBox285.Width = 1.02F;
			// 
			// textBox286
			// 
			this.textBox286.DataField = "IVA";
			this.textBox286.Height = 0.15F;
			this.textBox286.Left = 5.813001F;
			this.textBox286.Name = "textBox286";
			this.textBox286.OutputFormat = resources.GetString("textBox286.OutputFormat");
			this.textBox286.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox286.SummaryGroup = "groupGrupoTipoFamiliaCliente";
			this.textBox286.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox286.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox286.Text = null;
			this.textBox286.Top = 0F;
			this.textBox286.Width = 0.88F;
			// 
			// textBox291
			// 
			this.textBox291.CanShrink = true;
			this.textBox291.DataField = "Total";
			this.textBox291.Height = 0.15F;
			this.textBox291.Left = 6.710001F;
			this.textBox291.Name = "textBox291";
			this.textBox291.OutputFormat = resources.GetString("textBox291.OutputFormat");
			this.textBox291.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox291.SummaryGroup = "groupGrupoTipoFamiliaCliente";
			this.textBox291.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox291.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox291.Text = null;
			this.textBox291.Top = 0F;
			this.textBox291.Width = 1.02F;
			// 
			// textBox292
			// 
			this.textBox292.CanShrink = true;
			this.textBox292.DataField = "IdVenta";
			this.textBox292.DistinctField = "IdVenta";
			this.textBox292.Height = 0.15F;
			this.textBox292.Left = 3.737F;
			this.textBox292.Name = "textBox292";
			this.textBox292.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox292.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox292.SummaryGroup = "groupGrupoTipoFamiliaCliente";
			this.textBox292.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox292.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox292.Text = null;
			this.textBox292.Top = 0F;
			this.textBox292.Width = 0.366F;
			// 
			// label47
			// 
			this.label47.Height = 0.15F;
			this.label47.HyperLink = null;
			this.label47.Left = 2.999998F;
			this.label47.Name = "label47";
			this.label47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label47.Text = "Registros: ";
			this.label47.Top = 0F;
			this.label47.Width = 0.7200021F;
			// 
			// textBox294
			// 
			this.textBox294.Height = 0.14F;
			this.textBox294.Left = 5.813001F;
			this.textBox294.Name = "textBox294";
			this.textBox294.OutputFormat = resources.GetString("textBox294.OutputFormat");
			this.textBox294.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox294.Text = "123.55%";
			this.textBox294.Top = 0.152F;
			this.textBox294.Width = 0.88F;
			// 
			// textBox309
			// 
			this.textBox309.DataField = ".";
			this.textBox309.Height = 0.15F;
			this.textBox309.Left = 8.266001F;
			this.textBox309.Name = "textBox309";
			this.textBox309.OutputFormat = resources.GetString("textBox309.OutputFormat");
			this.textBox309.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox309.Text = null;
			this.textBox309.Top = 0F;
			this.textBox309.Width = 0.083F;
			// 
			// textBox310
			// 
			this.textBox310.DataField = ".";
			this.textBox310.Height = 0.14F;
			this.textBox310.Left = 8.266001F;
			this.textBox310.Name = "textBox310";
			this.textBox310.OutputFormat = resources.GetString("textBox310.OutputFormat");
			this.textBox310.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox310.Text = null;
			this.textBox310.Top = 0.15F;
			this.textBox310.Width = 0.083F;
			// 
			// textBox382
			// 
			this.textBox382.CanShrink = true;
			this.textBox382.DataField = "TotalCantidadKilos";
			this.textBox382.Height = 0.14F;
			this.textBox382.Left = 3.687F;
			this.textBox382.Name = "textBox382";
			this.textBox382.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox382.SummaryGroup = "groupGrupoTipoFamiliaCliente";
			this.textBox382.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox382.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox382.Text = null;
			this.textBox382.Top = 0.16F;
			this.textBox382.Width = 0.763F;
			// 
			// textBox383
			// 
			this.textBox383.CanShrink = true;
			this.textBox383.Height = 0.14F;
			this.textBox383.Left = 2.994002F;
			this.textBox383.Name = "textBox383";
			this.textBox383.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox383.Text = "Total Kilos:";
			this.textBox383.Top = 0.16F;
			this.textBox383.Width = 0.6479999F;
			// 
			// groupCuentaVenta
			// 
			this.groupCuentaVenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox364,
            this.textBox365,
            this.textBox366,
            this.textBox367});
			this.groupCuentaVenta.Height = 0.1666667F;
			this.groupCuentaVenta.Name = "groupCuentaVenta";
			this.groupCuentaVenta.Visible = false;
			this.groupCuentaVenta.Format += new System.EventHandler(this.groupHeader3_Format);
			// 
			// textBox364
			// 
			this.textBox364.DataField = "EmpresaClave";
			this.textBox364.Height = 0.14F;
			this.textBox364.Left = 0F;
			this.textBox364.MultiLine = false;
			this.textBox364.Name = "textBox364";
			this.textBox364.OutputFormat = resources.GetString("textBox364.OutputFormat");
			this.textBox364.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox364.Text = null;
			this.textBox364.Top = 0F;
			this.textBox364.Width = 0.27F;
			// 
			// textBox365
			// 
			this.textBox365.DataField = "SucursalClave";
			this.textBox365.Height = 0.14F;
			this.textBox365.Left = 0.3F;
			this.textBox365.Name = "textBox365";
			this.textBox365.OutputFormat = resources.GetString("textBox365.OutputFormat");
			this.textBox365.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox365.Text = null;
			this.textBox365.Top = 0F;
			this.textBox365.Width = 0.22F;
			// 
			// textBox366
			// 
			this.textBox366.DataField = "CuentaVentaEmisionClave";
			this.textBox366.Height = 0.14F;
			this.textBox366.Left = 0.854F;
			this.textBox366.Name = "textBox366";
			this.textBox366.OutputFormat = resources.GetString("textBox366.OutputFormat");
			this.textBox366.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox366.Text = null;
			this.textBox366.Top = 0F;
			this.textBox366.Width = 0.443F;
			// 
			// textBox367
			// 
			this.textBox367.DataField = "CuentaVentaEmisionNombre";
			this.textBox367.Height = 0.14F;
			this.textBox367.Left = 1.362F;
			this.textBox367.Name = "textBox367";
			this.textBox367.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox367.Text = null;
			this.textBox367.Top = 0F;
			this.textBox367.Width = 7.065F;
			// 
			// groupFooterCuentaVenta
			// 
			this.groupFooterCuentaVenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label51,
            this.textBox346,
            this.textBox347,
            this.textBox348,
            this.textBox349,
            this.textBox350,
            this.textBox355,
            this.label52,
            this.textBox356,
            this.label53,
            this.textBox358,
            this.textBox362,
            this.textBox363,
            this.textBox386,
            this.textBox387});
			this.groupFooterCuentaVenta.Height = 0.402F;
			this.groupFooterCuentaVenta.Name = "groupFooterCuentaVenta";
			this.groupFooterCuentaVenta.Visible = false;
			this.groupFooterCuentaVenta.BeforePrint += new System.EventHandler(this.groupFooterCuentaVenta_BeforePrint);
			// 
			// label51
			// 
			this.label51.Height = 0.15F;
			this.label51.HyperLink = null;
			this.label51.Left = 1.182F;
			this.label51.Name = "label51";
			this.label51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label51.Text = "Total Cuenta Venta.";
			this.label51.Top = 0F;
			this.label51.Width = 1.727F;
			// 
			// textBox346
			// 
			this.textBox346.CanShrink = true;
			this.textBox346.DataField = "EmpresaClave";
			this.textBox346.Height = 0.15F;
			this.textBox346.Left = 0F;
			this.textBox346.Name = "textBox346";
			this.textBox346.OutputFormat = resources.GetString("textBox346.OutputFormat");
			this.textBox346.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox346.Text = "123";
			this.textBox346.Top = 0F;
			this.textBox346.Width = 0.27F;
			// 
			// textBox347
			// 
			this.textBox347.CanShrink = true;
			this.textBox347.DataField = "DocumentoClave";
			this.textBox347.Height = 0.15F;
			this.textBox347.Left = 0.5700001F;
			this.textBox347.Name = "textBox347";
			this.textBox347.OutputFormat = resources.GetString("textBox347.OutputFormat");
			this.textBox347.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox347.Text = "12";
			this.textBox347.Top = 0F;
			this.textBox347.Width = 0.239F;
			// 
			// textBox348
			// 
			this.textBox348.CanShrink = true;
			this.textBox348.DataField = "SucursalClave";
			this.textBox348.Height = 0.15F;
			this.textBox348.Left = 0.3F;
			this.textBox348.Name = "textBox348";
			this.textBox348.OutputFormat = resources.GetString("textBox348.OutputFormat");
			this.textBox348.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox348.Text = "123";
			this.textBox348.Top = 0F;
			this.textBox348.Width = 0.22F;
			// 
			// textBox349
			// 
			this.textBox349.CanShrink = true;
			this.textBox349.DataField = "SubTotal";
			this.textBox349.Height = 0.15F;
			this.textBox349.Left = 4.774F;
			this.textBox349.Name = "textBox349";
			this.textBox349.OutputFormat = resources.GetString("textBox349.OutputFormat");
			this.textBox349.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox349.SummaryGroup = "groupCuentaVenta";
			this.textBox349.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox349.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox349.Text = null;
			this.textBox349.Top = 0F;
			this.textBox349.Width = 1.02F;
			// 
			// textBox350
			// 
			this.textBox350.DataField = "IVA";
			this.textBox350.Height = 0.15F;
			this.textBox350.Left = 5.813001F;
			this.textBox350.Name = "textBox350";
			this.textBox350.OutputFormat = resources.GetString("textBox350.OutputFormat");
			this.textBox350.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox350.SummaryGroup = "groupCuentaVenta";
			this.textBox350.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox350.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox350.Text = null;
			this.textBox350.Top = 0F;
			this.textBox350.Width = 0.88F;
			// 
			// textBox355
			// 
			this.textBox355.CanShrink = true;
			this.textBox355.DataField = "Total";
			this.textBox355.Height = 0.15F;
			this.textBox355.Left = 6.710001F;
			this.textBox355.Name = "textBox355";
			this.textBox355.OutputFormat = resources.GetString("textBox355.OutputFormat");
			this.textBox355.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox355.SummaryGroup = "groupCuentaVenta";
			this.textBox355.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox355.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox355.Text = null;
			this.textBox355.Top = 0F;
			this.textBox355.Width = 1.02F;
			// 
			// label52
			// 
			this.label52.Height = 0.1F;
			this.label52.HyperLink = null;
			this.label52.Left = 0F;
			this.label52.Name = "label52";
			this.label52.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
			this.label52.Text = "";
			this.label52.Top = 0.302F;
			this.label52.Width = 8.427F;
			// 
			// textBox356
			// 
			this.textBox356.CanShrink = true;
			this.textBox356.DataField = "IdVenta";
			this.textBox356.DistinctField = "IdVenta";
			this.textBox356.Height = 0.15F;
			this.textBox356.Left = 3.737F;
			this.textBox356.Name = "textBox356";
			this.textBox356.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox356.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox356.SummaryGroup = "groupCuentaVenta";
			this.textBox356.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox356.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox356.Text = null;
			this.textBox356.Top = 0F;
			this.textBox356.Width = 0.366F;
			// 
			// label53
			// 
			this.label53.Height = 0.15F;
			this.label53.HyperLink = null;
			this.label53.Left = 2.999998F;
			this.label53.Name = "label53";
			this.label53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label53.Text = "Registros: ";
			this.label53.Top = 0F;
			this.label53.Width = 0.7200021F;
			// 
			// textBox358
			// 
			this.textBox358.Height = 0.14F;
			this.textBox358.Left = 5.813001F;
			this.textBox358.Name = "textBox358";
			this.textBox358.OutputFormat = resources.GetString("textBox358.OutputFormat");
			this.textBox358.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox358.Text = "123.55%";
			this.textBox358.Top = 0.152F;
			this.textBox358.Width = 0.88F;
			// 
			// textBox362
			// 
			this.textBox362.DataField = ".";
			this.textBox362.Height = 0.14F;
			this.textBox362.Left = 8.266001F;
			this.textBox362.Name = "textBox362";
			this.textBox362.OutputFormat = resources.GetString("textBox362.OutputFormat");
			this.textBox362.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox362.Text = null;
			this.textBox362.Top = 0.152F;
			this.textBox362.Width = 0.083F;
			// 
			// textBox363
			// 
			this.textBox363.DataField = ".";
			this.textBox363.Height = 0.15F;
			this.textBox363.Left = 8.266001F;
			this.textBox363.Name = "textBox363";
			this.textBox363.OutputFormat = resources.GetString("textBox363.OutputFormat");
			this.textBox363.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox363.Text = null;
			this.textBox363.Top = 0F;
			this.textBox363.Width = 0.083F;
			// 
			// textBox386
			// 
			this.textBox386.CanShrink = true;
			this.textBox386.DataField = "TotalCantidadKilos";
			this.textBox386.Height = 0.14F;
			this.textBox386.Left = 3.687F;
			this.textBox386.Name = "textBox386";
			this.textBox386.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox386.SummaryGroup = "groupCuentaVenta";
			this.textBox386.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox386.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox386.Text = null;
			this.textBox386.Top = 0.152F;
			this.textBox386.Width = 0.763F;
			// 
			// textBox387
			// 
			this.textBox387.CanShrink = true;
			this.textBox387.Height = 0.14F;
			this.textBox387.Left = 2.994002F;
			this.textBox387.Name = "textBox387";
			this.textBox387.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox387.Text = "Total Kilos:";
			this.textBox387.Top = 0.152F;
			this.textBox387.Width = 0.6479999F;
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
			this.textBox262.Left = 5.813F;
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
			// textBox267
			// 
			this.textBox267.CanShrink = true;
			this.textBox267.DataField = "Total";
			this.textBox267.Height = 0.15F;
			this.textBox267.Left = 6.693F;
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
			this.textBox275.Left = 8.267F;
			this.textBox275.Name = "textBox275";
			this.textBox275.OutputFormat = resources.GetString("textBox275.OutputFormat");
			this.textBox275.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox275.Text = null;
			this.textBox275.Top = 0F;
			this.textBox275.Width = 0.083F;
			// 
			// groupFooterGrupoFamiliaCliente
			// 
			this.groupFooterGrupoFamiliaCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label43,
            this.textBox258,
            this.textBox259,
            this.textBox260,
            this.textBox268,
            this.label44,
            this.textBox270,
            this.textBox274,
            this.textBox298,
            this.textBox299,
            this.textBox304,
            this.textBox316,
            this.textBox380,
            this.textBox381});
			this.groupFooterGrupoFamiliaCliente.Height = 0.292F;
			this.groupFooterGrupoFamiliaCliente.Name = "groupFooterGrupoFamiliaCliente";
			this.groupFooterGrupoFamiliaCliente.Visible = false;
			this.groupFooterGrupoFamiliaCliente.BeforePrint += new System.EventHandler(this.groupFooterGrupoFamiliaCliente_BeforePrint);
			// 
			// label43
			// 
			this.label43.Height = 0.15F;
			this.label43.HyperLink = null;
			this.label43.Left = 1.182F;
			this.label43.Name = "label43";
			this.label43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label43.Text = "Total Grupo, Familia del Cliente.";
			this.label43.Top = 0F;
			this.label43.Width = 1.727F;
			// 
			// textBox258
			// 
			this.textBox258.CanShrink = true;
			this.textBox258.DataField = "EmpresaClave";
			this.textBox258.Height = 0.15F;
			this.textBox258.Left = 0F;
			this.textBox258.Name = "textBox258";
			this.textBox258.OutputFormat = resources.GetString("textBox258.OutputFormat");
			this.textBox258.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox258.Text = "123";
			this.textBox258.Top = 0F;
			this.textBox258.Width = 0.27F;
			// 
			// textBox259
			// 
			this.textBox259.CanShrink = true;
			this.textBox259.DataField = "DocumentoClave";
			this.textBox259.Height = 0.15F;
			this.textBox259.Left = 0.5700001F;
			this.textBox259.Name = "textBox259";
			this.textBox259.OutputFormat = resources.GetString("textBox259.OutputFormat");
			this.textBox259.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox259.Text = "12";
			this.textBox259.Top = 0F;
			this.textBox259.Width = 0.239F;
			// 
			// textBox260
			// 
			this.textBox260.CanShrink = true;
			this.textBox260.DataField = "SucursalClave";
			this.textBox260.Height = 0.15F;
			this.textBox260.Left = 0.3F;
			this.textBox260.Name = "textBox260";
			this.textBox260.OutputFormat = resources.GetString("textBox260.OutputFormat");
			this.textBox260.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox260.Text = "123";
			this.textBox260.Top = 0F;
			this.textBox260.Width = 0.22F;
			// 
			// textBox268
			// 
			this.textBox268.CanShrink = true;
			this.textBox268.DataField = "IdVenta";
			this.textBox268.DistinctField = "IdVenta";
			this.textBox268.Height = 0.15F;
			this.textBox268.Left = 3.737F;
			this.textBox268.Name = "textBox268";
			this.textBox268.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox268.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox268.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox268.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox268.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox268.Text = null;
			this.textBox268.Top = 0F;
			this.textBox268.Width = 0.366F;
			// 
			// label44
			// 
			this.label44.Height = 0.15F;
			this.label44.HyperLink = null;
			this.label44.Left = 2.999998F;
			this.label44.Name = "label44";
			this.label44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label44.Text = "Registros: ";
			this.label44.Top = 0F;
			this.label44.Width = 0.7200021F;
			// 
			// textBox270
			// 
			this.textBox270.DataField = "IVA";
			this.textBox270.Height = 0.14F;
			this.textBox270.Left = 5.813001F;
			this.textBox270.Name = "textBox270";
			this.textBox270.OutputFormat = resources.GetString("textBox270.OutputFormat");
			this.textBox270.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox270.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox270.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox270.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox270.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox270.Text = "123.55%";
			this.textBox270.Top = 0.152F;
			this.textBox270.Width = 0.88F;
			// 
			// textBox274
			// 
			this.textBox274.DataField = ".";
			this.textBox274.Height = 0.14F;
			this.textBox274.Left = 8.266001F;
			this.textBox274.Name = "textBox274";
			this.textBox274.OutputFormat = resources.GetString("textBox274.OutputFormat");
			this.textBox274.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox274.Text = null;
			this.textBox274.Top = 0.152F;
			this.textBox274.Width = 0.083F;
			// 
			// textBox298
			// 
			this.textBox298.CanShrink = true;
			this.textBox298.DataField = "SubTotal";
			this.textBox298.Height = 0.15F;
			this.textBox298.Left = 4.783F;
			this.textBox298.Name = "textBox298";
			this.textBox298.OutputFormat = resources.GetString("textBox298.OutputFormat");
			this.textBox298.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox298.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox298.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox298.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox298.Text = null;
			this.textBox298.Top = 0F;
			this.textBox298.Width = 1.02F;
			// 
			// textBox299
			// 
			this.textBox299.DataField = "IVA";
			this.textBox299.Height = 0.15F;
			this.textBox299.Left = 5.813001F;
			this.textBox299.Name = "textBox299";
			this.textBox299.OutputFormat = resources.GetString("textBox299.OutputFormat");
			this.textBox299.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox299.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox299.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox299.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox299.Text = null;
			this.textBox299.Top = 0F;
			this.textBox299.Width = 0.88F;
			// 
			// textBox304
			// 
			this.textBox304.CanShrink = true;
			this.textBox304.DataField = "Total";
			this.textBox304.Height = 0.15F;
			this.textBox304.Left = 6.710001F;
			this.textBox304.Name = "textBox304";
			this.textBox304.OutputFormat = resources.GetString("textBox304.OutputFormat");
			this.textBox304.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox304.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox304.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox304.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox304.Text = null;
			this.textBox304.Top = 0F;
			this.textBox304.Width = 1.02F;
			// 
			// textBox316
			// 
			this.textBox316.DataField = ".";
			this.textBox316.Height = 0.15F;
			this.textBox316.Left = 8.266001F;
			this.textBox316.Name = "textBox316";
			this.textBox316.OutputFormat = resources.GetString("textBox316.OutputFormat");
			this.textBox316.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox316.Text = null;
			this.textBox316.Top = 0F;
			this.textBox316.Width = 0.083F;
			// 
			// textBox380
			// 
			this.textBox380.CanShrink = true;
			this.textBox380.DataField = "TotalCantidadKilos";
			this.textBox380.Height = 0.14F;
			this.textBox380.Left = 3.687F;
			this.textBox380.Name = "textBox380";
			this.textBox380.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox380.SummaryGroup = "groupGrupoFamiliaCliente";
			this.textBox380.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox380.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox380.Text = null;
			this.textBox380.Top = 0.16F;
			this.textBox380.Width = 0.763F;
			// 
			// textBox381
			// 
			this.textBox381.CanShrink = true;
			this.textBox381.Height = 0.14F;
			this.textBox381.Left = 2.994002F;
			this.textBox381.Name = "textBox381";
			this.textBox381.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox381.Text = "Total Kilos:";
			this.textBox381.Top = 0.16F;
			this.textBox381.Width = 0.6479999F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "Descuento";
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 4.47F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox5.SummaryGroup = "groupEmpresa";
			this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox5.Text = "0.00";
			this.textBox5.Top = 0F;
			this.textBox5.Visible = false;
			this.textBox5.Width = 0.3079999F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "Descuento";
			this.textBox6.Height = 0.15F;
			this.textBox6.Left = 4.47F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox6.SummaryGroup = "groupGeneral";
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox6.Text = "0.00";
			this.textBox6.Top = 0F;
			this.textBox6.Visible = false;
			this.textBox6.Width = 0.3079999F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.DataField = "Descuento";
			this.textBox23.Height = 0.15F;
			this.textBox23.Left = 4.47F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox23.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox23.SummaryGroup = "groupSucursal";
			this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox23.Text = "0.00";
			this.textBox23.Top = 0F;
			this.textBox23.Visible = false;
			this.textBox23.Width = 0.3079999F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.DataField = "Descuento";
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 4.47F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox24.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox24.SummaryGroup = "groupCrediContado";
			this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox24.Text = "0.00";
			this.textBox24.Top = 0F;
			this.textBox24.Visible = false;
			this.textBox24.Width = 0.3079999F;
			// 
			// rptDiarioVentasTotalesAnualizado
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.49342F;
			this.Sections.Add(this.reportHeaderReport);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupGeneral);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupCuentaVenta);
			this.Sections.Add(this.groupVendedor);
			this.Sections.Add(this.groupGrupoTipoFamiliaCliente);
			this.Sections.Add(this.groupGrupoFamiliaCliente);
			this.Sections.Add(this.groupTrabajador);
			this.Sections.Add(this.groupUsuarioElabora);
			this.Sections.Add(this.groupCrediContado);
		}
	}
}
