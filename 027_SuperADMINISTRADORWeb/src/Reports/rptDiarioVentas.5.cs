/*
 * Sets the layout, bound data fields and per-group running subtotals of the report's controls.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Output formats come from this report's resources, keyed by control name.
        /// </summary>
        private void InitializeComponentPart5()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));

            this.textBox341.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox341.Text = null;
			this.textBox341.Top = 0.61F;
            this.textBox341.Visible = false;
            this.textBox341.Width = 0.88F;
			// 
			// textBox342
			// 
			this.textBox342.DataField = "IvaAnticipo";
			this.textBox342.Height = 0.15F;
			this.textBox342.Left = 5.795F;
			this.textBox342.Name = "textBox342";
			this.textBox342.OutputFormat = resources.GetString("textBox342.OutputFormat");
			this.textBox342.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox342.SummaryGroup = "groupGeneral";
			this.textBox342.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox342.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox342.Text = "123456789012345";
			this.textBox342.Top = 0.4580001F;
            this.textBox342.Visible = false;
            this.textBox342.Width = 0.88F;
			// 
			// textBox343
			// 
			this.textBox343.CanShrink = true;
			this.textBox343.DataField = "SubTotalAnticipo";
			this.textBox343.Height = 0.15F;
			this.textBox343.Left = 4.785001F;
			this.textBox343.Name = "textBox343";
			this.textBox343.OutputFormat = resources.GetString("textBox343.OutputFormat");
			this.textBox343.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox343.SummaryGroup = "groupGeneral";
			this.textBox343.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox343.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox343.Text = null;
			this.textBox343.Top = 0.4580001F;
            this.textBox343.Visible = false;
            this.textBox343.Width = 1.02F;
			// 
			// textBox344
			// 
			this.textBox344.CanShrink = true;
			this.textBox344.DataField = "SubTotalAnticipoFacturado";
			this.textBox344.Height = 0.15F;
			this.textBox344.Left = 4.780001F;
			this.textBox344.Name = "textBox344";
			this.textBox344.OutputFormat = resources.GetString("textBox344.OutputFormat");
			this.textBox344.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox344.SummaryGroup = "groupGeneral";
			this.textBox344.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox344.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox344.Text = null;
			this.textBox344.Top = 0.2980001F;
            this.textBox344.Visible = false;
            this.textBox344.Width = 1.02F;
			// 
			// textBox345
			// 
			this.textBox345.CanShrink = true;
			this.textBox345.Height = 0.15F;
			this.textBox345.Left = 4.785001F;
			this.textBox345.Name = "textBox345";
			this.textBox345.OutputFormat = resources.GetString("textBox345.OutputFormat");
			this.textBox345.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox345.Text = null;
			this.textBox345.Top = 0.61F;
            this.textBox345.Visible = false;
			this.textBox345.Width = 1.02F;
			// 
			// label48
			// 
			this.label48.Height = 0.15F;
			this.label48.HyperLink = null;
			this.label48.Left = 3.000003F;
			this.label48.Name = "label48";
			this.label48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label48.Text = "Ventas Netas";
			this.label48.Top = 0.61F;
            this.label48.Width = 1.103F;
			// 
			// label49
			// 
			this.label49.Height = 0.15F;
			this.label49.HyperLink = null;
			this.label49.Left = 3.000003F;
			this.label49.Name = "label49";
			this.label49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label49.Text = "- Anticipos Aplicado";
			this.label49.Top = 0.4580001F;
            this.label49.Visible = false;
            this.label49.Width = 1.103F;
			// 
			// label50
			// 
			this.label50.Height = 0.15F;
			this.label50.HyperLink = null;
			this.label50.Left = 3.000001F;
			this.label50.Name = "label50";
			this.label50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
				"r-set: 1";
			this.label50.Text = " Anticipos Facturado";
			this.label50.Top = 0.2980001F;
            this.label50.Visible = false;
            this.label50.Width = 1.103F;
			// 
			// textBox392
			// 
			this.textBox392.CanShrink = true;
			this.textBox392.DataField = "TotalCantidadKilos";
			this.textBox392.Height = 0.14F;
			this.textBox392.Left = 3.687F;
			this.textBox392.Name = "textBox392";
			this.textBox392.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox392.SummaryGroup = "groupGeneral";
			this.textBox392.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox392.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox392.Text = null;
			this.textBox392.Top = 0.17F;
            this.textBox392.Width = 0.763F;
			// 
			// textBox393
			// 
			this.textBox393.CanShrink = true;
			this.textBox393.Height = 0.14F;
			this.textBox393.Left = 2.994002F;
			this.textBox393.Name = "textBox393";
			this.textBox393.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 0";
			this.textBox393.Text = "Total Kilos:";
			this.textBox393.Top = 0.17F;
            this.textBox393.Width = 0.6479999F;
			// 
			// groupGeneral
			// 
			this.groupGeneral.Height = 0F;
			this.groupGeneral.Name = "groupGeneral";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptPeriodo,
            this.subReport1,
            this.textBox107,
            this.textBox110});
			this.groupFooter1.Height = 0.5157471F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// subRptPeriodo
			// 
			this.subRptPeriodo.CloseBorder = false;
            this.subRptPeriodo.Height = 0.23F;
			this.subRptPeriodo.Left = 0F;
			this.subRptPeriodo.Name = "subRptPeriodo";
			this.subRptPeriodo.Report = null;
			this.subRptPeriodo.ReportName = "Reporte Totales Periodo";
			this.subRptPeriodo.Top = 0F;
			this.subRptPeriodo.Width = 11.75F;
			// 
			// subReport1
			// 
			this.subReport1.CloseBorder = false;
            this.subReport1.Height = 0.23F;
			this.subReport1.Left = 0F;
			this.subReport1.Name = "subReport1";
			this.subReport1.Report = null;
			this.subReport1.ReportName = "Reporte Totales Periodo";
            this.subReport1.Top = 0.275F;
			this.subReport1.Width = 11.75F;
			// 
			// textBox107
			// 
			this.textBox107.DataField = ".";
            this.textBox107.Height = 0.23F;
			this.textBox107.Left = 11.77F;
			this.textBox107.Name = "textBox107";
			this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
			this.textBox107.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox107.Text = null;
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.083F;
			// 
			// textBox110
			// 
			this.textBox110.DataField = ".";
            this.textBox110.Height = 0.23F;
			this.textBox110.Left = 11.77F;
			this.textBox110.Name = "textBox110";
			this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
			this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0.275F;
			this.textBox110.Width = 0.083F;
			// 
			// lblFolioFalt
			// 
			this.lblFolioFalt.Height = 0.15F;
			this.lblFolioFalt.HyperLink = null;
			this.lblFolioFalt.Left = 0F;
			this.lblFolioFalt.Name = "lblFolioFalt";
			this.lblFolioFalt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.lblFolioFalt.Text = "Faltan Consecutivos:";
			this.lblFolioFalt.Top = 0.6990001F;
            this.lblFolioFalt.Width = 1.414F;
			// 
			// txtFolioFalt
			// 
			this.txtFolioFalt.CanShrink = true;
			this.txtFolioFalt.Height = 0.15F;
			this.txtFolioFalt.Left = 1.43F;
			this.txtFolioFalt.Name = "txtFolioFalt";
			this.txtFolioFalt.OutputFormat = resources.GetString("txtFolioFalt.OutputFormat");
			this.txtFolioFalt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.txtFolioFalt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtFolioFalt.SummaryGroup = "groupGeneral";
			this.txtFolioFalt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolioFalt.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtFolioFalt.Text = null;
			this.txtFolioFalt.Top = 0.7009999F;
			this.txtFolioFalt.Width = 10.32F;
			// 
			// subRptAcumulado
			// 
			this.subRptAcumulado.CloseBorder = false;
            this.subRptAcumulado.Height = 0.23F;
			this.subRptAcumulado.Left = 0F;
			this.subRptAcumulado.Name = "subRptAcumulado";
			this.subRptAcumulado.Report = null;
			this.subRptAcumulado.ReportName = "Reporte Totales Periodo";
            this.subRptAcumulado.Top = 0.18F;
			this.subRptAcumulado.Width = 11.75F;
			// 
			// subRptTotalPeriodo
			// 
			this.subRptTotalPeriodo.CloseBorder = false;
            this.subRptTotalPeriodo.Height = 0.219F;
			this.subRptTotalPeriodo.Left = 0F;
			this.subRptTotalPeriodo.Name = "subRptTotalPeriodo";
			this.subRptTotalPeriodo.Report = null;
			this.subRptTotalPeriodo.ReportName = "Reporte Totales Periodo";
			this.subRptTotalPeriodo.Top = 0.19F;
			this.subRptTotalPeriodo.Width = 11.75F;
			// 
			// subReport2
			// 
			this.subReport2.CloseBorder = false;
			this.subReport2.Height = 0.23F;
			this.subReport2.Left = 0F;
			this.subReport2.Name = "subReport2";
			this.subReport2.Report = null;
			this.subReport2.ReportName = "Reporte Totales Periodo";
			this.subReport2.Top = 0.4429996F;
			this.subReport2.Width = 11.75F;
			// 
			// subReport3
			// 
			this.subReport3.CloseBorder = false;
			this.subReport3.Height = 0.228F;
			this.subReport3.Left = 0F;
			this.subReport3.Name = "subReport3";
			this.subReport3.Report = null;
			this.subReport3.ReportName = "Reporte Totales Periodo";
			this.subReport3.Top = 0.4399998F;
            this.subReport3.Width = 11.75F;
			// 
			// textBox108
			// 
			this.textBox108.DataField = ".";
			this.textBox108.Height = 0.23F;
			this.textBox108.Left = 11.77F;
			this.textBox108.Name = "textBox108";
			this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
			this.textBox108.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox108.Text = null;
			this.textBox108.Top = 0.18F;
			this.textBox108.Width = 0.083F;
			// 
			// textBox109
			// 
			this.textBox109.DataField = ".";
			this.textBox109.Height = 0.219F;
			this.textBox109.Left = 11.77F;
			this.textBox109.Name = "textBox109";
			this.textBox109.OutputFormat = resources.GetString("textBox109.OutputFormat");
			this.textBox109.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox109.Text = null;
			this.textBox109.Top = 0.19F;
			this.textBox109.Width = 0.083F;
			// 
			// textBox111
			// 
			this.textBox111.DataField = ".";
			this.textBox111.Height = 0.2299998F;
			this.textBox111.Left = 11.77F;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = 0.4429998F;
			this.textBox111.Width = 0.08300021F;
			// 
			// textBox112
			// 
			this.textBox112.DataField = ".";
			this.textBox112.Height = 0.228F;
			this.textBox112.Left = 11.77F;
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox112.Text = null;
			this.textBox112.Top = 0.4399998F;
			this.textBox112.Width = 0.08300021F;
			// 
			// textBox113
			// 
			this.textBox113.DataField = ".";
			this.textBox113.Height = 0.148F;
			this.textBox113.Left = 11.77F;
			this.textBox113.Name = "textBox113";
			this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
			this.textBox113.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox113.Text = null;
			this.textBox113.Top = 0.7009999F;
			this.textBox113.Width = 0.08300018F;
			// 
			// groupCliente
			// 
			this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox46,
            this.textBox53,
            this.textBox80,
            this.textBox81,
            this.textBox320,
            this.textBox324,
            this.textBox327,
            this.textBox328,
            this.textBox332,
            this.textBox333,
            this.textBox334,
            this.textBox335,
            this.textBox336});
			this.groupCliente.Height = 0.16F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
			// 
			// textBox46
			// 
			this.textBox46.DataField = "ClienteNombre";
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 1.362F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
            this.textBox46.Width = 7.065F;
			// 
			// textBox53
			// 
			this.textBox53.DataField = "ClienteClave";
			this.textBox53.Height = 0.14F;
			this.textBox53.Left = 0.854F;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.443F;
			// 
			// textBox80
			// 
			this.textBox80.DataField = "SucursalClave";
			this.textBox80.Height = 0.14F;
			this.textBox80.Left = 0.3F;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox80.Text = null;
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.22F;
			// 
			// textBox81
			// 
			this.textBox81.DataField = "EmpresaClave";
			this.textBox81.Height = 0.14F;
			this.textBox81.Left = 0F;
			this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
			this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox81.Text = null;
			this.textBox81.Top = 0F;
			this.textBox81.Width = 0.27F;
			// 
			// textBox320
			// 
			this.textBox320.DataField = "PlazoCliente";
			this.textBox320.Height = 0.14F;
			this.textBox320.Left = 8.477F;
			this.textBox320.Name = "textBox320";
			this.textBox320.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox320.Text = null;
			this.textBox320.Top = 0F;
            this.textBox320.Width = 1.237F;
			// 
			// textBox324
			// 
			this.textBox324.CanShrink = true;
			this.textBox324.DataField = "SubTotal";
			this.textBox324.Height = 0.15F;
			this.textBox324.Left = 4.784F;
			this.textBox324.Name = "textBox324";
			this.textBox324.OutputFormat = resources.GetString("textBox324.OutputFormat");
			this.textBox324.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox324.SummaryGroup = "groupCliente";
			this.textBox324.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox324.Text = null;
			this.textBox324.Top = 0F;
            this.textBox324.Visible = false;
            this.textBox324.Width = 1.02F;
			// 
			// textBox327
			// 
			this.textBox327.DataField = "IEPSTrasladado";
			this.textBox327.Height = 0.15F;
			this.textBox327.Left = 5.794F;
			this.textBox327.Name = "textBox327";
			this.textBox327.OutputFormat = resources.GetString("textBox327.OutputFormat");
			this.textBox327.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox327.SummaryGroup = "groupCliente";
			this.textBox327.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox327.Text = null;
			this.textBox327.Top = 0F;
            this.textBox327.Visible = false;
			this.textBox327.Width = 0.88F;
			// 
			// textBox328
			// 
			this.textBox328.DataField = "IVA";
			this.textBox328.Height = 0.15F;
			this.textBox328.Left = 6.663F;
			this.textBox328.Name = "textBox328";
			this.textBox328.OutputFormat = resources.GetString("textBox328.OutputFormat");
			this.textBox328.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox328.SummaryGroup = "groupCliente";
			this.textBox328.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox328.Text = null;
			this.textBox328.Top = 0F;
            this.textBox328.Visible = false;
			this.textBox328.Width = 0.88F;
			// 
			// textBox332
			// 
			this.textBox332.DataField = "ImpuestoLocal";
			this.textBox332.Height = 0.15F;
			this.textBox332.Left = 7.520002F;
			this.textBox332.Name = "textBox332";
			this.textBox332.OutputFormat = resources.GetString("textBox332.OutputFormat");
			this.textBox332.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox332.SummaryGroup = "groupCliente";
			this.textBox332.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox332.Text = null;
			this.textBox332.Top = 0F;
            this.textBox332.Visible = false;
			this.textBox332.Width = 0.88F;
			// 
			// textBox333
			// 
			this.textBox333.DataField = "ISRRetenido";
			this.textBox333.Height = 0.15F;
			this.textBox333.Left = 8.389997F;
			this.textBox333.Name = "textBox333";
			this.textBox333.OutputFormat = resources.GetString("textBox333.OutputFormat");
			this.textBox333.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox333.SummaryGroup = "groupCliente";
			this.textBox333.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox333.Text = null;
			this.textBox333.Top = 0F;
            this.textBox333.Visible = false;
			this.textBox333.Width = 0.88F;
			// 
			// textBox334
			// 
			this.textBox334.DataField = "IVARetenido";
			this.textBox334.Height = 0.15F;
			this.textBox334.Left = 9.252993F;
			this.textBox334.Name = "textBox334";
			this.textBox334.OutputFormat = resources.GetString("textBox334.OutputFormat");
			this.textBox334.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox334.SummaryGroup = "groupCliente";
			this.textBox334.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox334.Text = null;
			this.textBox334.Top = 0F;
            this.textBox334.Visible = false;
			this.textBox334.Width = 0.88F;
			// 
			// textBox335
			// 
			this.textBox335.CanShrink = true;
			this.textBox335.DataField = "Total";
			this.textBox335.Height = 0.15F;
			this.textBox335.Left = 10.12F;
			this.textBox335.Name = "textBox335";
			this.textBox335.OutputFormat = resources.GetString("textBox335.OutputFormat");
			this.textBox335.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox335.SummaryGroup = "groupCliente";
			this.textBox335.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox335.Text = null;
			this.textBox335.Top = 0F;
            this.textBox335.Visible = false;
            this.textBox335.Width = 1.02F;
			// 
			// textBox336
			// 
			this.textBox336.DataField = ".";
			this.textBox336.Height = 0.15F;
			this.textBox336.Left = 11.19F;
			this.textBox336.Name = "textBox336";
			this.textBox336.OutputFormat = resources.GetString("textBox336.OutputFormat");
			this.textBox336.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox336.Text = null;
			this.textBox336.Top = 0F;
            this.textBox336.Visible = false;
            this.textBox336.Width = 0.083F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label16,
            this.textBox82,
            this.textBox83,
            this.textBox84,
            this.textBox85,
            this.textBox86,
            this.textBox87,
            this.textBox88,
            this.textBox89,
            this.textBox90,
            this.textBox91,
            this.label17,
            this.textBox92,
            this.label18,
            this.textBox93,
            this.textBox94,
            this.textBox95,
            this.textBox96,
            this.textBox97,
            this.linSubCli,
            this.linIepsCli,
            this.linIvaCli,
            this.linImpCli,
            this.linIsrCli,
            this.linIvaRetCli,
            this.linTotCli,
            this.textBox100,
            this.textBox115});
			this.groupFooterCliente.Height = 0.402F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.BeforePrint += new System.EventHandler(this.groupFooterCliente_BeforePrint);
			// 
			// label16
			// 
			this.label16.Height = 0.15F;
			this.label16.HyperLink = null;
			this.label16.Left = 1.182F;
			this.label16.Name = "label16";
			this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label16.Text = "Total Cliente.";
			this.label16.Top = 0F;
            this.label16.Width = 1.727F;
			// 
			// textBox82
			// 
			this.textBox82.CanShrink = true;
			this.textBox82.DataField = "EmpresaClave";
			this.textBox82.Height = 0.15F;
			this.textBox82.Left = 0F;
			this.textBox82.Name = "textBox82";
			this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
			this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox82.Text = "123";
			this.textBox82.Top = 0F;
			this.textBox82.Width = 0.27F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.DataField = "DocumentoClave";
			this.textBox83.Height = 0.15F;
			this.textBox83.Left = 0.5700001F;
			this.textBox83.Name = "textBox83";
			this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.textBox83.Text = "12";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.239F;
			// 
			// textBox84
			// 
			this.textBox84.CanShrink = true;
			this.textBox84.DataField = "SucursalClave";
			this.textBox84.Height = 0.15F;
			this.textBox84.Left = 0.3F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox84.Text = "123";
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.22F;
			// 
			// textBox85
			// 
			this.textBox85.CanShrink = true;
			this.textBox85.DataField = "SubTotal";
			this.textBox85.Height = 0.15F;
			this.textBox85.Left = 4.774F;
			this.textBox85.Name = "textBox85";
			this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
			this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox85.SummaryGroup = "groupCliente";
			this.textBox85.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox85.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox85.Text = null;
			this.textBox85.Top = 0F;
			this.textBox85.Width = 1.02F;
			// 
			// textBox86
			// 
			this.textBox86.DataField = "IVA";
			this.textBox86.Height = 0.15F;
			this.textBox86.Left = 6.653F;
			this.textBox86.Name = "textBox86";
			this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox86.SummaryGroup = "groupCliente";
			this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox86.Text = null;
			this.textBox86.Top = 0F;
			this.textBox86.Width = 0.88F;
			// 
			// textBox87
			// 
			this.textBox87.DataField = "IEPSTrasladado";
			this.textBox87.Height = 0.15F;
			this.textBox87.Left = 5.784F;
			this.textBox87.Name = "textBox87";
			this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox87.SummaryGroup = "groupCliente";
			this.textBox87.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox87.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox87.Text = null;
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.88F;
			// 
			// textBox88
			// 
			this.textBox88.DataField = "ImpuestoLocal";
			this.textBox88.Height = 0.15F;
			this.textBox88.Left = 7.51F;
			this.textBox88.Name = "textBox88";
			this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
			this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox88.SummaryGroup = "groupCliente";
			this.textBox88.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox88.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox88.Text = null;
			this.textBox88.Top = 0F;
			this.textBox88.Width = 0.88F;
			// 
			// textBox89
			// 
			this.textBox89.DataField = "ISRRetenidoTot";
			this.textBox89.Height = 0.15F;
			this.textBox89.Left = 8.379999F;
			this.textBox89.Name = "textBox89";
			this.textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");
			this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox89.SummaryGroup = "groupCliente";
			this.textBox89.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox89.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox89.Text = null;
			this.textBox89.Top = 0F;
			this.textBox89.Width = 0.88F;
			// 
			// textBox90
			// 
			this.textBox90.DataField = "IVARetenidoTot";
			this.textBox90.Height = 0.15F;
			this.textBox90.Left = 9.243F;
			this.textBox90.Name = "textBox90";
			this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
			this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox90.SummaryGroup = "groupCliente";
			this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox90.Text = null;
			this.textBox90.Top = 0F;
			this.textBox90.Width = 0.88F;
			// 
			// textBox91
			// 
			this.textBox91.CanShrink = true;
			this.textBox91.DataField = "Total";
			this.textBox91.Height = 0.15F;
			this.textBox91.Left = 10.11F;
			this.textBox91.Name = "textBox91";
			this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox91.SummaryGroup = "groupCliente";
			this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox91.Text = null;
			this.textBox91.Top = 0F;
			this.textBox91.Width = 1.02F;
			// 
			// label17
			// 
			this.label17.Height = 0.1F;
			this.label17.HyperLink = null;
			this.label17.Left = 0F;
			this.label17.Name = "label17";
			this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
				"ddo-char-set: 1";
			this.label17.Text = "";
			this.label17.Top = 0.302F;
            this.label17.Width = 10.2F;
			// 
			// textBox92
			// 
			this.textBox92.CanShrink = true;
			this.textBox92.DataField = "IdVenta";
			this.textBox92.DistinctField = "IdVenta";
			this.textBox92.Height = 0.15F;
			this.textBox92.Left = 3.737F;
			this.textBox92.Name = "textBox92";
			this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox92.SummaryGroup = "groupCliente";
			this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox92.Text = null;
			this.textBox92.Top = 0F;
            this.textBox92.Width = 0.366F;
			// 
			// label18
			// 
			this.label18.Height = 0.15F;
			this.label18.HyperLink = null;
			this.label18.Left = 2.999998F;
			this.label18.Name = "label18";
			this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label18.Text = "Registros: ";
			this.label18.Top = 0F;
            this.label18.Width = 0.7200021F;
			// 
			// textBox93
			// 
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 5.784F;
			this.textBox93.Name = "textBox93";
			this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox93.Text = "123.55%";
			this.textBox93.Top = 0.152F;
			this.textBox93.Width = 0.88F;
			// 
			// textBox94
			// 
			this.textBox94.Height = 0.14F;
			this.textBox94.Left = 6.653001F;
			this.textBox94.Name = "textBox94";
			this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox94.Text = "123.55%";
			this.textBox94.Top = 0.152F;
			this.textBox94.Width = 0.88F;
			// 
			// textBox95
			// 
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 7.513F;
			this.textBox95.Name = "textBox95";
			this.textBox95.OutputFormat = resources.GetString("textBox95.OutputFormat");
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox95.Text = "123.55%";
			this.textBox95.Top = 0.152F;
			this.textBox95.Width = 0.88F;
			// 
			// textBox96
			// 
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 8.379999F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox96.Text = "123.55%";
			this.textBox96.Top = 0.152F;
			this.textBox96.Width = 0.88F;
			// 
			// textBox97
			// 
			this.textBox97.Height = 0.14F;
			this.textBox97.Left = 9.247002F;
			this.textBox97.Name = "textBox97";
			this.textBox97.OutputFormat = resources.GetString("textBox97.OutputFormat");
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox97.Text = "123.55%";
			this.textBox97.Top = 0.152F;
			this.textBox97.Width = 0.88F;
			// 
			// linSubCli
			// 
			this.linSubCli.Height = 0F;
			this.linSubCli.Left = 4.784F;
			this.linSubCli.LineWeight = 1F;
			this.linSubCli.Name = "linSubCli";
			this.linSubCli.Top = 0F;
            this.linSubCli.Width = 1.019F;
			this.linSubCli.X1 = 4.784F;
			this.linSubCli.X2 = 5.803F;
			this.linSubCli.Y1 = 0F;
			this.linSubCli.Y2 = 0F;
			// 
			// linIepsCli
			// 
			this.linIepsCli.Height = 0F;
			this.linIepsCli.Left = 5.820002F;
			this.linIepsCli.LineWeight = 1F;
			this.linIepsCli.Name = "linIepsCli";
			this.linIepsCli.Top = 2.328306E-10F;
			this.linIepsCli.Width = 0.8429999F;
			this.linIepsCli.X1 = 5.820002F;
			this.linIepsCli.X2 = 6.663002F;
			this.linIepsCli.Y1 = 2.328306E-10F;
			this.linIepsCli.Y2 = 2.328306E-10F;
			// 
			// linIvaCli
			// 
			this.linIvaCli.Height = 0F;
			this.linIvaCli.Left = 6.697001F;
			this.linIvaCli.LineWeight = 1F;
			this.linIvaCli.Name = "linIvaCli";
			this.linIvaCli.Top = 2.328306E-10F;
			this.linIvaCli.Width = 0.842999F;
			this.linIvaCli.X1 = 6.697001F;
			this.linIvaCli.X2 = 7.54F;
			this.linIvaCli.Y1 = 2.328306E-10F;
			this.linIvaCli.Y2 = 2.328306E-10F;
			// 
			// linImpCli
			// 
			this.linImpCli.Height = 0F;
			this.linImpCli.Left = 7.557002F;
			this.linImpCli.LineWeight = 1F;
			this.linImpCli.Name = "linImpCli";
			this.linImpCli.Top = 2.328306E-10F;
			this.linImpCli.Width = 0.8430071F;
			this.linImpCli.X1 = 7.557002F;
			this.linImpCli.X2 = 8.400009F;
			this.linImpCli.Y1 = 2.328306E-10F;
			this.linImpCli.Y2 = 2.328306E-10F;
			// 
			// linIsrCli
			// 
			this.linIsrCli.Height = 0F;
			this.linIsrCli.Left = 8.426996F;
			this.linIsrCli.LineWeight = 1F;
			this.linIsrCli.Name = "linIsrCli";
			this.linIsrCli.Top = 2.328306E-10F;
			this.linIsrCli.Width = 0.8430214F;
			this.linIsrCli.X1 = 8.426996F;
			this.linIsrCli.X2 = 9.270018F;
			this.linIsrCli.Y1 = 2.328306E-10F;
			this.linIsrCli.Y2 = 2.328306E-10F;
			// 
			// linIvaRetCli
			// 
			this.linIvaRetCli.Height = 0F;
			this.linIvaRetCli.Left = 9.296997F;
			this.linIvaRetCli.LineWeight = 1F;
			this.linIvaRetCli.Name = "linIvaRetCli";
			this.linIvaRetCli.Top = 2.328306E-10F;
			this.linIvaRetCli.Width = 0.8430233F;
			this.linIvaRetCli.X1 = 9.296997F;
			this.linIvaRetCli.X2 = 10.14002F;
			this.linIvaRetCli.Y1 = 2.328306E-10F;
			this.linIvaRetCli.Y2 = 2.328306E-10F;
			// 
			// linTotCli
			// 
			this.linTotCli.Height = 0F;
			this.linTotCli.Left = 10.153F;
			this.linTotCli.LineWeight = 1F;
			this.linTotCli.Name = "linTotCli";
			this.linTotCli.Top = 0F;
			this.linTotCli.Width = 1.024F;
			this.linTotCli.X1 = 10.153F;
			this.linTotCli.X2 = 11.177F;
			this.linTotCli.Y1 = 0F;
			this.linTotCli.Y2 = 0F;
			// 
			// textBox100
			// 
			this.textBox100.DataField = ".";
			this.textBox100.Height = 0.15F;
			this.textBox100.Left = 11.18F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox100.Text = null;
			this.textBox100.Top = 0F;
			this.textBox100.Width = 0.083F;
			// 
			// textBox115
			// 
			this.textBox115.DataField = ".";
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 11.18F;
			this.textBox115.Name = "textBox115";
			this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
			this.textBox115.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
				"-align: left; ddo-char-set: 1";
			this.textBox115.Text = null;
			this.textBox115.Top = 0.152F;
			this.textBox115.Width = 0.083F;
			// 
			// reportHeaderReport
			// 
			this.reportHeaderReport.Height = 0F;
			this.reportHeaderReport.Name = "reportHeaderReport";
			// 
			// reportFooterGeneral
			// 
			this.reportFooterGeneral.Height = 0F;
			this.reportFooterGeneral.Name = "reportFooterGeneral";
			// 
			// groupCrediContado
			// 
			this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
			this.groupCrediContado.DataField = "PagoA";
			this.groupCrediContado.Height = 0.16F;
			this.groupCrediContado.Name = "groupCrediContado";
            this.groupCrediContado.Visible = false;
			// 
			// txtCrediContado
			// 
			this.txtCrediContado.DataField = "RenderPagoA";
			this.txtCrediContado.Height = 0.14F;
			this.txtCrediContado.Left = 0F;
			this.txtCrediContado.Name = "txtCrediContado";
			this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCrediContado.Text = null;
			this.txtCrediContado.Top = 0F;
            this.txtCrediContado.Width = 8.427F;
			// 
			// groupFooterCrediContado
			// 
			this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.textBox131,
            this.textBox132,
            this.textBox133,
            this.textBox134,
            this.textBox135,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140,
            this.label4,
            this.textBox141,
            this.label13,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox145,
            this.textBox146,
            this.textBox195,
            this.textBox196,
            this.textBox209,
            this.textBox210,
            this.textBox211,
            this.textBox212,
            this.textBox213,
            this.textBox214,
            this.label28,
            this.label29,
            this.label38,
            this.textBox248,
            this.textBox249,
            this.textBox250,
            this.textBox374,
            this.textBox375});
			this.groupFooterCrediContado.Height = 0.862F;
			this.groupFooterCrediContado.Name = "groupFooterCrediContado";
            this.groupFooterCrediContado.Visible = false;
			this.groupFooterCrediContado.Format += new System.EventHandler(this.groupFooterCrediContado_Format);
			this.groupFooterCrediContado.BeforePrint += new System.EventHandler(this.groupFooterCrediContado_BeforePrint);
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 1.182F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.label3.Text = "Total Forma de pago.";
			this.label3.Top = 0F;
            this.label3.Width = 1.727F;
			// 
			// textBox131
			// 
			this.textBox131.CanShrink = true;
			this.textBox131.DataField = "EmpresaClave";
			this.textBox131.Height = 0.15F;
			this.textBox131.Left = 0F;
			this.textBox131.Name = "textBox131";
			this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
			this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox131.Text = "123";
			this.textBox131.Top = 0F;
			this.textBox131.Width = 0.27F;
			// 
			// textBox132
			// 
			this.textBox132.CanShrink = true;
			this.textBox132.DataField = "DocumentoClave";
			this.textBox132.Height = 0.15F;
			this.textBox132.Left = 0.5700001F;
			this.textBox132.Name = "textBox132";
			this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
				"-set: 1";
			this.textBox132.Text = "12";
			this.textBox132.Top = 0F;
			this.textBox132.Width = 0.239F;
			// 
			// textBox133
			// 
			this.textBox133.CanShrink = true;
			this.textBox133.DataField = "SucursalClave";
			this.textBox133.Height = 0.15F;
			this.textBox133.Left = 0.3F;
			this.textBox133.Name = "textBox133";
			this.textBox133.OutputFormat = resources.GetString("textBox133.OutputFormat");
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox133.Text = "123";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.22F;
			// 
			// textBox134
			// 
			this.textBox134.CanShrink = true;
			this.textBox134.DataField = "SubTotal";
			this.textBox134.Height = 0.15F;
			this.textBox134.Left = 4.774F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox134.SummaryGroup = "groupCrediContado";
			this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 1.02F;
			// 
			// textBox135
			// 
			this.textBox135.DataField = "IVA";
			this.textBox135.Height = 0.15F;
			this.textBox135.Left = 6.653F;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox135.SummaryGroup = "groupCrediContado";
			this.textBox135.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox135.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.88F;
			// 
			// textBox136
			// 
			this.textBox136.DataField = "IEPSTrasladado";
			this.textBox136.Height = 0.15F;
			this.textBox136.Left = 5.784F;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox136.SummaryGroup = "groupCrediContado";
			this.textBox136.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox136.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox136.Text = null;
			this.textBox136.Top = 0F;
			this.textBox136.Width = 0.88F;
			// 
			// textBox137
			// 
			this.textBox137.DataField = "ImpuestoLocal";
			this.textBox137.Height = 0.15F;
			this.textBox137.Left = 7.51F;
			this.textBox137.Name = "textBox137";
			this.textBox137.OutputFormat = resources.GetString("textBox137.OutputFormat");
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox137.SummaryGroup = "groupCrediContado";
			this.textBox137.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox137.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox137.Text = null;
			this.textBox137.Top = 0F;
			this.textBox137.Width = 0.88F;
			// 
			// textBox138
			// 
			this.textBox138.DataField = "ISRRetenidoTot";
			this.textBox138.Height = 0.15F;
			this.textBox138.Left = 8.38F;
			this.textBox138.Name = "textBox138";
			this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
		}
	}
}
