/*
 * Lays out, styles and binds hidden report group sections and their subtotal boxes.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioComprasSQLFechaFactProv : ActiveReport
	{ 
		/// <summary>
		/// Each box subtotals its DataField within its SummaryGroup; DCount counts distinct Id
		/// values.
		/// </summary>
		private void InitializeComponentPart4()
		{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioComprasSQLFechaFactProv));
		this.textBox119.DistinctField = "Id";
		this.textBox119.Height = 0.15F;
		this.textBox119.Left = 3.677F;
		this.textBox119.Name = "textBox119";
		this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			"r-set: 1";
		this.textBox119.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
		this.textBox119.SummaryGroup = "groupCrediContado";
		this.textBox119.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox119.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox119.Text = null;
		this.textBox119.Top = 0F;
		this.textBox119.Width = 0.386F;
		// 
		// label3
		// 
		this.label3.Height = 0.15F;
		this.label3.HyperLink = null;
		this.label3.Left = 3F;
		this.label3.Name = "label3";
		this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
			"-set: 1";
		this.label3.Text = "Registros: ";
		this.label3.Top = 0F;
		this.label3.Width = 0.67F;
		// 
		// textBox120
		// 
		this.textBox120.CanShrink = true;
		this.textBox120.DataField = "ClienteClave";
		this.textBox120.Height = 0.15F;
		this.textBox120.Left = 0.55F;
		this.textBox120.Name = "textBox120";
		this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
		this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			"har-set: 1";
		this.textBox120.Text = "12";
		this.textBox120.Top = 0F;
		this.textBox120.Width = 0.249F;
		// 
		// textBox121
		// 
		this.textBox121.CanShrink = true;
		this.textBox121.DataField = "SucursalClave";
		this.textBox121.Height = 0.15F;
		this.textBox121.Left = 0.29F;
		this.textBox121.Name = "textBox121";
		this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
		this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			"har-set: 1";
		this.textBox121.Text = "123";
		this.textBox121.Top = 0F;
		this.textBox121.Width = 0.24F;
		// 
		// textBox122
		// 
		this.textBox122.CanShrink = true;
		this.textBox122.DataField = "Total";
		this.textBox122.Height = 0.15F;
		this.textBox122.Left = 9.740001F;
		this.textBox122.Name = "textBox122";
		this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
		this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			"har-set: 1";
		this.textBox122.SummaryGroup = "groupCrediContado";
		this.textBox122.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox122.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox122.Text = null;
		this.textBox122.Top = 0F;
		this.textBox122.Width = 0.8400016F;
		// 
		// label14
		// 
		this.label14.Height = 0.1F;
		this.label14.HyperLink = null;
		this.label14.Left = 0F;
		this.label14.Name = "label14";
		this.label14.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
			"; ddo-char-set: 1";
		this.label14.Text = "";
		this.label14.Top = 0.302F;
		this.label14.Width = 10.2F;
		// 
		// textBox123
		// 
		this.textBox123.Height = 0.15F;
		this.textBox123.Left = 10.93F;
		this.textBox123.Name = "textBox123";
		this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
		this.textBox123.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox123.Text = ".";
		this.textBox123.Top = 0F;
		this.textBox123.Width = 0.08300021F;
		// 
		// textBox124
		// 
		this.textBox124.Height = 0.14F;
		this.textBox124.Left = 10.93F;
		this.textBox124.Name = "textBox124";
		this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
		this.textBox124.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox124.Text = ".";
		this.textBox124.Top = 0.152F;
		this.textBox124.Width = 0.08300021F;
		// 
		// label15
		// 
		this.label15.Height = 0.15F;
		this.label15.HyperLink = null;
		this.label15.Left = 1.182F;
		this.label15.Name = "label15";
		this.label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			"r-set: 1";
		this.label15.Text = "Total Forma de pago.";
		this.label15.Top = 0F;
		this.label15.Width = 1.68F;
		// 
		// textBox174
		// 
		this.textBox174.CanShrink = true;
		this.textBox174.DataField = "DescuentoGlobalPorImporte";
		this.textBox174.Height = 0.15F;
		this.textBox174.Left = 5.611F;
		this.textBox174.Name = "textBox174";
		this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
		this.textBox174.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
			"char-set: 1";
		this.textBox174.SummaryGroup = "groupCrediContado";
		this.textBox174.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox174.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox174.Text = "1234567";
		this.textBox174.Top = 0F;
		this.textBox174.Width = 0.545F;
		// 
		// textBox182
		// 
		this.textBox182.CanShrink = true;
		this.textBox182.DataField = "TotalCantidadKilos";
		this.textBox182.Height = 0.15F;
		this.textBox182.Left = 1.934F;
		this.textBox182.Name = "textBox182";
		this.textBox182.OutputFormat = resources.GetString("textBox182.OutputFormat");
		this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
			"o-char-set: 1";
		this.textBox182.SummaryGroup = "groupCrediContado";
		this.textBox182.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox182.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox182.Text = "1234567";
		this.textBox182.Top = 0.15F;
		this.textBox182.Width = 0.918F;
		// 
		// label27
		// 
		this.label27.Height = 0.15F;
		this.label27.HyperLink = null;
		this.label27.Left = 1.182F;
		this.label27.Name = "label27";
		this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			"r-set: 1";
		this.label27.Text = "Total Kilos:";
		this.label27.Top = 0.15F;
		this.label27.Width = 0.739F;
		// 
		// groupHeaderComprador
		// 
		this.groupHeaderComprador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox126,
            this.textBox127,
            this.textBox128,
            this.textBox129});
		this.groupHeaderComprador.Height = 0.14F;
		this.groupHeaderComprador.Name = "groupHeaderComprador";
		this.groupHeaderComprador.Visible = false;
		// 
		// textBox126
		// 
		this.textBox126.DataField = "CompradorNombre";
		this.textBox126.Height = 0.14F;
		this.textBox126.Left = 1.411F;
		this.textBox126.Name = "textBox126";
		this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox126.Text = null;
		this.textBox126.Top = 0F;
		this.textBox126.Width = 7.016F;
		// 
		// textBox127
		// 
		this.textBox127.DataField = "CompradorClave";
		this.textBox127.Height = 0.14F;
		this.textBox127.Left = 0.9299999F;
		this.textBox127.Name = "textBox127";
		this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
		this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox127.Text = null;
		this.textBox127.Top = 0F;
		this.textBox127.Width = 0.443F;
		// 
		// textBox128
		// 
		this.textBox128.DataField = "SucursalClave";
		this.textBox128.Height = 0.14F;
		this.textBox128.Left = 0.29F;
		this.textBox128.Name = "textBox128";
		this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
		this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox128.Text = null;
		this.textBox128.Top = 0F;
		this.textBox128.Width = 0.24F;
		// 
		// textBox129
		// 
		this.textBox129.DataField = "EmpresaClave";
		this.textBox129.Height = 0.14F;
		this.textBox129.Left = 0F;
		this.textBox129.MultiLine = false;
		this.textBox129.Name = "textBox129";
		this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
		this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox129.Text = null;
		this.textBox129.Top = 0F;
		this.textBox129.Width = 0.28F;
		// 
		// groupFooterComprador
		// 
		this.groupFooterComprador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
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
            this.textBox141,
            this.textBox142,
            this.label13,
            this.label19,
            this.textBox143,
            this.textBox144,
            this.textBox145,
            this.label20,
            this.textBox146,
            this.textBox147,
            this.textBox175,
            this.textBox183,
            this.label28});
		this.groupFooterComprador.Height = 0.402F;
		this.groupFooterComprador.Name = "groupFooterComprador";
		this.groupFooterComprador.Visible = false;
		this.groupFooterComprador.BeforePrint += new System.EventHandler(this.groupFooterComprador_BeforePrint);
		// 
		// textBox130
		// 
		this.textBox130.CanShrink = true;
		this.textBox130.DataField = "Total";
		this.textBox130.Height = 0.15F;
		this.textBox130.Left = 9.740001F;
		this.textBox130.Name = "textBox130";
		this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
		this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox130.SummaryGroup = "groupHeaderComprador";
		this.textBox130.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox130.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox130.Text = null;
		this.textBox130.Top = 0F;
		this.textBox130.Width = 0.8400016F;
		// 
		// textBox131
		// 
		this.textBox131.Height = 0.14F;
		this.textBox131.Left = 9.014001F;
		this.textBox131.Name = "textBox131";
		this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
		this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox131.Text = "123.5%";
		this.textBox131.Top = 0.152F;
		this.textBox131.Width = 0.66F;
		// 
		// textBox132
		// 
		this.textBox132.DataField = "IVARetenido";
		this.textBox132.Height = 0.15F;
		this.textBox132.Left = 9.014001F;
		this.textBox132.Name = "textBox132";
		this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
		this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox132.SummaryGroup = "groupHeaderComprador";
		this.textBox132.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox132.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox132.Text = "123456789012345";
		this.textBox132.Top = 0F;
		this.textBox132.Width = 0.66F;
		// 
		// textBox133
		// 
		this.textBox133.Height = 0.14F;
		this.textBox133.Left = 8.282001F;
		this.textBox133.Name = "textBox133";
		this.textBox133.OutputFormat = resources.GetString("textBox133.OutputFormat");
		this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox133.Text = "123.5%";
		this.textBox133.Top = 0.152F;
		this.textBox133.Width = 0.66F;
		// 
		// textBox134
		// 
		this.textBox134.DataField = "ISRRetenido";
		this.textBox134.Height = 0.15F;
		this.textBox134.Left = 8.282001F;
		this.textBox134.Name = "textBox134";
		this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
		this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox134.SummaryGroup = "groupHeaderComprador";
		this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox134.Text = "123456789012345";
		this.textBox134.Top = 0F;
		this.textBox134.Width = 0.66F;
		// 
		// textBox135
		// 
		this.textBox135.Height = 0.14F;
		this.textBox135.Left = 7.582F;
		this.textBox135.Name = "textBox135";
		this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
		this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox135.Text = "123.5%";
		this.textBox135.Top = 0.152F;
		this.textBox135.Width = 0.66F;
		// 
		// textBox136
		// 
		this.textBox136.DataField = "ImpuestoLocal";
		this.textBox136.Height = 0.15F;
		this.textBox136.Left = 7.582F;
		this.textBox136.Name = "textBox136";
		this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
		this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox136.SummaryGroup = "groupHeaderComprador";
		this.textBox136.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox136.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox136.Text = "123456789012345";
		this.textBox136.Top = 0F;
		this.textBox136.Width = 0.66F;
		// 
		// textBox137
		// 
		this.textBox137.DataField = "IVA";
		this.textBox137.Height = 0.15F;
		this.textBox137.Left = 6.882F;
		this.textBox137.Name = "textBox137";
		this.textBox137.OutputFormat = resources.GetString("textBox137.OutputFormat");
		this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox137.SummaryGroup = "groupHeaderComprador";
		this.textBox137.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox137.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox137.Text = "123456789012345\r\n";
		this.textBox137.Top = 0F;
		this.textBox137.Width = 0.66F;
		// 
		// textBox138
		// 
		this.textBox138.Height = 0.14F;
		this.textBox138.Left = 6.882F;
		this.textBox138.Name = "textBox138";
		this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
		this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox138.Text = "123.5%";
		this.textBox138.Top = 0.152F;
		this.textBox138.Width = 0.66F;
		// 
		// textBox139
		// 
		this.textBox139.Height = 0.14F;
		this.textBox139.Left = 6.19F;
		this.textBox139.Name = "textBox139";
		this.textBox139.OutputFormat = resources.GetString("textBox139.OutputFormat");
		this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox139.Text = "123.5%";
		this.textBox139.Top = 0.152F;
		this.textBox139.Width = 0.6600001F;
		// 
		// textBox140
		// 
		this.textBox140.DataField = "IEPSTrasladado";
		this.textBox140.Height = 0.15F;
		this.textBox140.Left = 6.19F;
		this.textBox140.Name = "textBox140";
		this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
		this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox140.SummaryGroup = "groupHeaderComprador";
		this.textBox140.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox140.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox140.Text = "123456789012345";
		this.textBox140.Top = 0F;
		this.textBox140.Width = 0.6600001F;
		// 
		// textBox141
		// 
		this.textBox141.CanShrink = true;
		this.textBox141.DataField = "SubTotal";
		this.textBox141.Height = 0.15F;
		this.textBox141.Left = 4.827F;
		this.textBox141.Name = "textBox141";
		this.textBox141.OutputFormat = resources.GetString("textBox141.OutputFormat");
		this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox141.SummaryGroup = "groupHeaderComprador";
		this.textBox141.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox141.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox141.Text = null;
		this.textBox141.Top = 0F;
		this.textBox141.Width = 0.7700001F;
		// 
		// textBox142
		// 
		this.textBox142.CanShrink = true;
		this.textBox142.DataField = "Id";
		this.textBox142.DistinctField = "Id";
		this.textBox142.Height = 0.15F;
		this.textBox142.Left = 3.677F;
		this.textBox142.Name = "textBox142";
		this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
			"har-set: 1";
		this.textBox142.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
		this.textBox142.SummaryGroup = "groupHeaderComprador";
		this.textBox142.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox142.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox142.Text = null;
		this.textBox142.Top = 0F;
		this.textBox142.Width = 0.386F;
		// 
		// label13
		// 
		this.label13.Height = 0.15F;
		this.label13.HyperLink = null;
		this.label13.Left = 3F;
		this.label13.Name = "label13";
		this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label13.Text = "Registros: ";
		this.label13.Top = 0F;
		this.label13.Width = 0.67F;
		// 
		// label19
		// 
		this.label19.Height = 0.15F;
		this.label19.HyperLink = null;
		this.label19.Left = 1.182F;
		this.label19.Name = "label19";
		this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label19.Text = "Total Comprador.";
		this.label19.Top = 0F;
		this.label19.Width = 1.68F;
		// 
		// textBox143
		// 
		this.textBox143.CanShrink = true;
		this.textBox143.DataField = "ClienteClave";
		this.textBox143.Height = 0.15F;
		this.textBox143.Left = 0.55F;
		this.textBox143.Name = "textBox143";
		this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
		this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox143.Text = "12";
		this.textBox143.Top = 0F;
		this.textBox143.Width = 0.249F;
		// 
		// textBox144
		// 
		this.textBox144.CanShrink = true;
		this.textBox144.DataField = "SucursalClave";
		this.textBox144.Height = 0.15F;
		this.textBox144.Left = 0.29F;
		this.textBox144.Name = "textBox144";
		this.textBox144.OutputFormat = resources.GetString("textBox144.OutputFormat");
		this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox144.Text = "123";
		this.textBox144.Top = 0F;
		this.textBox144.Width = 0.24F;
		// 
		// textBox145
		// 
		this.textBox145.CanShrink = true;
		this.textBox145.DataField = "EmpresaClave";
		this.textBox145.Height = 0.15F;
		this.textBox145.Left = 0F;
		this.textBox145.Name = "textBox145";
		this.textBox145.OutputFormat = resources.GetString("textBox145.OutputFormat");
		this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox145.Text = "123";
		this.textBox145.Top = 0F;
		this.textBox145.Width = 0.28F;
		// 
		// label20
		// 
		this.label20.Height = 0.1F;
		this.label20.HyperLink = null;
		this.label20.Left = 0F;
		this.label20.Name = "label20";
		this.label20.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
			"; ddo-char-set: 1";
		this.label20.Text = "";
		this.label20.Top = 0.302F;
		this.label20.Width = 10.2F;
		// 
		// textBox146
		// 
		this.textBox146.Height = 0.15F;
		this.textBox146.Left = 10.93F;
		this.textBox146.Name = "textBox146";
		this.textBox146.OutputFormat = resources.GetString("textBox146.OutputFormat");
		this.textBox146.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox146.Text = ".";
		this.textBox146.Top = 0F;
		this.textBox146.Width = 0.08300021F;
		// 
		// textBox147
		// 
		this.textBox147.Height = 0.14F;
		this.textBox147.Left = 10.93F;
		this.textBox147.Name = "textBox147";
		this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
		this.textBox147.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox147.Text = ".";
		this.textBox147.Top = 0.152F;
		this.textBox147.Width = 0.08300021F;
		// 
		// textBox175
		// 
		this.textBox175.CanShrink = true;
		this.textBox175.DataField = "DescuentoGlobalPorImporte";
		this.textBox175.Height = 0.15F;
		this.textBox175.Left = 5.611F;
		this.textBox175.Name = "textBox175";
		this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
		this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox175.SummaryGroup = "groupHeaderComprador";
		this.textBox175.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox175.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox175.Text = "1234567";
		this.textBox175.Top = 0F;
		this.textBox175.Width = 0.545F;
		// 
		// textBox183
		// 
		this.textBox183.CanShrink = true;
		this.textBox183.DataField = "TotalCantidadKilos";
		this.textBox183.Height = 0.15F;
		this.textBox183.Left = 1.934F;
		this.textBox183.Name = "textBox183";
		this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
		this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
			"o-char-set: 1";
		this.textBox183.SummaryGroup = "groupHeaderComprador";
		this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox183.Text = "1234567";
		this.textBox183.Top = 0.152F;
		this.textBox183.Width = 0.918F;
		// 
		// label28
		// 
		this.label28.Height = 0.15F;
		this.label28.HyperLink = null;
		this.label28.Left = 1.182F;
		this.label28.Name = "label28";
		this.label28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label28.Text = "Total Kilos:";
		this.label28.Top = 0.152F;
		this.label28.Width = 0.739F;
		// 
		// groupCuenta
		// 
		this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox125,
            this.textBox148,
            this.textBox149,
            this.textBox150});
		this.groupCuenta.Height = 0.14F;
		this.groupCuenta.Name = "groupCuenta";
		this.groupCuenta.Visible = false;
		// 
		// textBox125
		// 
		this.textBox125.DataField = "EmpresaClave";
		this.textBox125.Height = 0.14F;
		this.textBox125.Left = 0F;
		this.textBox125.MultiLine = false;
		this.textBox125.Name = "textBox125";
		this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
		this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox125.Text = null;
		this.textBox125.Top = 0F;
		this.textBox125.Width = 0.28F;
		// 
		// textBox148
		// 
		this.textBox148.DataField = "SucursalClave";
		this.textBox148.Height = 0.14F;
		this.textBox148.Left = 0.29F;
		this.textBox148.Name = "textBox148";
		this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
		this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox148.Text = null;
		this.textBox148.Top = 0F;
		this.textBox148.Width = 0.24F;
		// 
		// textBox149
		// 
		this.textBox149.DataField = "CuentaCompraClave";
		this.textBox149.Height = 0.14F;
		this.textBox149.Left = 0.9300001F;
		this.textBox149.Name = "textBox149";
		this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
		this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox149.Text = null;
		this.textBox149.Top = 0F;
		this.textBox149.Width = 0.4429999F;
		// 
		// textBox150
		// 
		this.textBox150.DataField = "CuentaCompraNombre";
		this.textBox150.Height = 0.14F;
		this.textBox150.Left = 1.411F;
		this.textBox150.Name = "textBox150";
		this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox150.Text = null;
		this.textBox150.Top = 0F;
		this.textBox150.Width = 7.016F;
		// 
		// groupFooterCuenta
		// 
		this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox156,
            this.textBox157,
            this.textBox158,
            this.textBox159,
            this.textBox160,
            this.textBox161,
            this.textBox162,
            this.textBox163,
            this.label21,
            this.label22,
            this.label23,
            this.textBox164,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox168,
            this.textBox173,
            this.textBox181,
            this.label26});
		this.groupFooterCuenta.Height = 0.402F;
		this.groupFooterCuenta.Name = "groupFooterCuenta";
		this.groupFooterCuenta.Visible = false;
		this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
		// 
		// textBox151
		// 
		this.textBox151.CanShrink = true;
		this.textBox151.DataField = "Total";
		this.textBox151.Height = 0.15F;
		this.textBox151.Left = 9.74F;
		this.textBox151.Name = "textBox151";
		this.textBox151.OutputFormat = resources.GetString("textBox151.OutputFormat");
		this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox151.SummaryGroup = "groupCuenta";
		this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox151.Text = null;
		this.textBox151.Top = 0F;
		this.textBox151.Width = 0.8400014F;
		// 
		// textBox152
		// 
		this.textBox152.Height = 0.14F;
		this.textBox152.Left = 9.014001F;
		this.textBox152.Name = "textBox152";
		this.textBox152.OutputFormat = resources.GetString("textBox152.OutputFormat");
		this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox152.Text = "123.5%";
		this.textBox152.Top = 0.152F;
		this.textBox152.Width = 0.66F;
		// 
		// textBox153
		// 
		this.textBox153.DataField = "IVARetenido";
		this.textBox153.Height = 0.15F;
		this.textBox153.Left = 9.014001F;
		this.textBox153.Name = "textBox153";
		this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
		this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox153.SummaryGroup = "groupCuenta";
		this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox153.Text = "123456789012345";
		this.textBox153.Top = 0F;
		this.textBox153.Width = 0.66F;
		// 
		// textBox154
		// 
		this.textBox154.Height = 0.14F;
		this.textBox154.Left = 8.282001F;
		this.textBox154.Name = "textBox154";
		this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
		this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox154.Text = "123.5%";
		this.textBox154.Top = 0.152F;
		this.textBox154.Width = 0.66F;
		// 
		// textBox155
		// 
		this.textBox155.DataField = "ISRRetenido";
		this.textBox155.Height = 0.15F;
		this.textBox155.Left = 8.282001F;
		this.textBox155.Name = "textBox155";
		this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
		this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox155.SummaryGroup = "groupCuenta";
		this.textBox155.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox155.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox155.Text = "123456789012345";
		this.textBox155.Top = 0F;
		this.textBox155.Width = 0.66F;
		// 
		// textBox156
		// 
		this.textBox156.Height = 0.14F;
		this.textBox156.Left = 7.582F;
		this.textBox156.Name = "textBox156";
		this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
		this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox156.Text = "123.5%";
		this.textBox156.Top = 0.152F;
		this.textBox156.Width = 0.66F;
		// 
		// textBox157
		// 
		this.textBox157.DataField = "ImpuestoLocal";
		this.textBox157.Height = 0.15F;
		this.textBox157.Left = 7.582F;
		this.textBox157.Name = "textBox157";
		this.textBox157.OutputFormat = resources.GetString("textBox157.OutputFormat");
		this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox157.SummaryGroup = "groupCuenta";
		this.textBox157.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox157.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox157.Text = "123456789012345";
		this.textBox157.Top = 0F;
		this.textBox157.Width = 0.66F;
		// 
		// textBox158
		// 
		this.textBox158.DataField = "IVA";
		this.textBox158.Height = 0.15F;
		this.textBox158.Left = 6.882F;
		this.textBox158.Name = "textBox158";
		this.textBox158.OutputFormat = resources.GetString("textBox158.OutputFormat");
		this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox158.SummaryGroup = "groupCuenta";
		this.textBox158.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox158.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox158.Text = "123456789012345\r\n";
		this.textBox158.Top = 0F;
		this.textBox158.Width = 0.66F;
		// 
		// textBox159
		// 
		this.textBox159.Height = 0.14F;
		this.textBox159.Left = 6.882F;
		this.textBox159.Name = "textBox159";
		this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
		this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox159.Text = "123.5%";
		this.textBox159.Top = 0.152F;
		this.textBox159.Width = 0.66F;
		// 
		// textBox160
		// 
		this.textBox160.Height = 0.14F;
		this.textBox160.Left = 6.19F;
		this.textBox160.Name = "textBox160";
		this.textBox160.OutputFormat = resources.GetString("textBox160.OutputFormat");
		this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox160.Text = "123.5%";
		this.textBox160.Top = 0.152F;
		this.textBox160.Width = 0.6600001F;
		// 
		// textBox161
		// 
		this.textBox161.DataField = "IEPSTrasladado";
		this.textBox161.Height = 0.15F;
		this.textBox161.Left = 6.19F;
		this.textBox161.Name = "textBox161";
		this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
		this.textBox161.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox161.SummaryGroup = "groupCuenta";
		this.textBox161.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox161.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox161.Text = "123456789012345";
		this.textBox161.Top = 0F;
		this.textBox161.Width = 0.6600001F;
		// 
		// textBox162
		// 
		this.textBox162.CanShrink = true;
		this.textBox162.DataField = "SubTotal";
		this.textBox162.Height = 0.15F;
		this.textBox162.Left = 4.827F;
		this.textBox162.Name = "textBox162";
		this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
		this.textBox162.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox162.SummaryGroup = "groupCuenta";
		this.textBox162.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox162.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox162.Text = null;
		this.textBox162.Top = 0F;
		this.textBox162.Width = 0.7700001F;
		// 
		// textBox163
		// 
		this.textBox163.CanShrink = true;
		this.textBox163.DataField = "Id";
		this.textBox163.DistinctField = "Id";
		this.textBox163.Height = 0.15F;
		this.textBox163.Left = 3.677F;
		this.textBox163.Name = "textBox163";
		this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
			"har-set: 1";
		this.textBox163.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
		this.textBox163.SummaryGroup = "groupCuenta";
		this.textBox163.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox163.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox163.Text = null;
		this.textBox163.Top = 0F;
		this.textBox163.Width = 0.386F;
		// 
		// label21
		// 
		this.label21.Height = 0.15F;
		this.label21.HyperLink = null;
		this.label21.Left = 3F;
		this.label21.Name = "label21";
		this.label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label21.Text = "Registros: ";
		this.label21.Top = 0F;
		this.label21.Width = 0.67F;
		// 
		// label22
		// 
		this.label22.Height = 0.15F;
		this.label22.HyperLink = null;
		this.label22.Left = 1.182F;
		this.label22.Name = "label22";
		this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label22.Text = "Total Cuenta.";
		this.label22.Top = 0F;
		this.label22.Width = 1.68F;
		// 
		// label23
		// 
		this.label23.Height = 0.1F;
		this.label23.HyperLink = null;
		this.label23.Left = 0F;
		this.label23.Name = "label23";
		this.label23.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: lef" +
			"t; ddo-char-set: 1";
		this.label23.Text = "";
		this.label23.Top = 0.302F;
		this.label23.Width = 10.2F;
		// 
		// textBox164
		// 
		this.textBox164.Height = 0.15F;
		this.textBox164.Left = 10.93F;
		this.textBox164.Name = "textBox164";
		this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
		this.textBox164.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox164.Text = ".";
		this.textBox164.Top = 0F;
		this.textBox164.Width = 0.08300021F;
		// 
		// textBox165
		// 
		this.textBox165.Height = 0.14F;
		this.textBox165.Left = 10.93F;
		this.textBox165.Name = "textBox165";
		this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
		this.textBox165.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-al" +
			"ign: left; ddo-char-set: 1";
		this.textBox165.Text = ".";
		this.textBox165.Top = 0.152F;
		this.textBox165.Width = 0.08300021F;
		// 
		// textBox166
		// 
		this.textBox166.CanShrink = true;
		this.textBox166.DataField = "ClienteClave";
		this.textBox166.Height = 0.15F;
		this.textBox166.Left = 0.55F;
		this.textBox166.Name = "textBox166";
		this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
		this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox166.Text = "12";
		this.textBox166.Top = 0F;
		this.textBox166.Width = 0.249F;
		// 
		// textBox167
		// 
		this.textBox167.CanShrink = true;
		this.textBox167.DataField = "SucursalClave";
		this.textBox167.Height = 0.15F;
		this.textBox167.Left = 0.29F;
		this.textBox167.Name = "textBox167";
		this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
		this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox167.Text = "123";
		this.textBox167.Top = 0F;
		this.textBox167.Width = 0.24F;
		// 
		// textBox168
		// 
		this.textBox168.CanShrink = true;
		this.textBox168.DataField = "EmpresaClave";
		this.textBox168.Height = 0.15F;
		this.textBox168.Left = 0F;
		this.textBox168.Name = "textBox168";
		this.textBox168.OutputFormat = resources.GetString("textBox168.OutputFormat");
		this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox168.Text = "123";
		this.textBox168.Top = 0F;
		this.textBox168.Width = 0.28F;
		// 
		// textBox173
		// 
		this.textBox173.CanShrink = true;
		this.textBox173.DataField = "DescuentoGlobalPorImporte";
		this.textBox173.Height = 0.15F;
		this.textBox173.Left = 5.611F;
		this.textBox173.Name = "textBox173";
		this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
		this.textBox173.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox173.SummaryGroup = "groupCuenta";
		this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox173.Text = "1234567";
		this.textBox173.Top = 0F;
		this.textBox173.Width = 0.545F;
		// 
		// textBox181
		// 
		this.textBox181.CanShrink = true;
		this.textBox181.DataField = "TotalCantidadKilos";
		this.textBox181.Height = 0.15F;
		this.textBox181.Left = 1.934F;
		this.textBox181.Name = "textBox181";
		this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
		this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
			"o-char-set: 1";
		this.textBox181.SummaryGroup = "groupCuenta";
		this.textBox181.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox181.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox181.Text = "1234567";
		this.textBox181.Top = 0.152F;
		this.textBox181.Width = 0.918F;
		// 
		// label26
		// 
		this.label26.Height = 0.15F;
		this.label26.HyperLink = null;
		this.label26.Left = 1.182F;
		this.label26.Name = "label26";
		this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
			"ar-set: 1";
		this.label26.Text = "Total Kilos:";
		this.label26.Top = 0.152F;
		this.label26.Width = 0.739F;
		// 
		// groupVehiculo
		// 
		this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox188,
            this.textBox189,
            this.textBox190,
            this.textBox191});
		this.groupVehiculo.Height = 0.1458333F;
		this.groupVehiculo.Name = "groupVehiculo";
		this.groupVehiculo.Visible = false;
		// 
		// textBox188
		// 
		this.textBox188.DataField = "EmpresaClave";
		this.textBox188.Height = 0.14F;
		this.textBox188.Left = 0F;
		this.textBox188.MultiLine = false;
		this.textBox188.Name = "textBox188";
		this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
		this.textBox188.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox188.Text = null;
		this.textBox188.Top = 0F;
		this.textBox188.Width = 0.28F;
		// 
		// textBox189
		// 
		this.textBox189.DataField = "SucursalClave";
		this.textBox189.Height = 0.14F;
		this.textBox189.Left = 0.29F;
		this.textBox189.Name = "textBox189";
		this.textBox189.OutputFormat = resources.GetString("textBox189.OutputFormat");
		this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
			"-char-set: 1";
		this.textBox189.Text = null;
		this.textBox189.Top = 0F;
		this.textBox189.Width = 0.24F;
		// 
		// textBox190
		// 
		this.textBox190.DataField = "VehiculoClave";
		this.textBox190.Height = 0.14F;
		this.textBox190.Left = 0.9299999F;
		this.textBox190.Name = "textBox190";
		this.textBox190.OutputFormat = resources.GetString("textBox190.OutputFormat");
		this.textBox190.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox190.Text = null;
		this.textBox190.Top = 0F;
		this.textBox190.Width = 0.443F;
		// 
		// textBox191
		// 
		this.textBox191.DataField = "VehiculoNombre";
		this.textBox191.Height = 0.14F;
		this.textBox191.Left = 1.411F;
		this.textBox191.Name = "textBox191";
		this.textBox191.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
		this.textBox191.Text = null;
		this.textBox191.Top = 0F;
		this.textBox191.Width = 7.016F;
		// 
		// groupFooterVehiculo
		// 
		this.groupFooterVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox192,
            this.textBox193,
            this.textBox194,
            this.textBox195,
            this.textBox196,
            this.textBox197,
            this.textBox198,
            this.textBox199,
            this.label33,
            this.label34,
            this.textBox200,
            this.textBox201,
            this.textBox202,
            this.textBox203,
            this.textBox204,
            this.label35});
		this.groupFooterVehiculo.Height = 0.25F;
		this.groupFooterVehiculo.Name = "groupFooterVehiculo";
		this.groupFooterVehiculo.Visible = false;
		this.groupFooterVehiculo.BeforePrint += new System.EventHandler(this.groupFooterVehiculo_BeforePrint);
		// 
		// textBox192
		// 
		this.textBox192.CanShrink = true;
		this.textBox192.DataField = "Total";
		this.textBox192.Height = 0.15F;
		this.textBox192.Left = 9.740001F;
		this.textBox192.Name = "textBox192";
		this.textBox192.OutputFormat = resources.GetString("textBox192.OutputFormat");
		this.textBox192.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox192.SummaryGroup = "groupVehiculo";
		this.textBox192.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox192.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox192.Text = null;
		this.textBox192.Top = 0F;
		this.textBox192.Width = 0.8400014F;
		// 
		// textBox193
		// 
		this.textBox193.DataField = "IVARetenido";
		this.textBox193.Height = 0.15F;
		this.textBox193.Left = 9.014F;
		this.textBox193.Name = "textBox193";
		this.textBox193.OutputFormat = resources.GetString("textBox193.OutputFormat");
		this.textBox193.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
			"char-set: 1";
		this.textBox193.SummaryGroup = "groupVehiculo";
		this.textBox193.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		this.textBox193.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
		this.textBox193.Text = "123456789012345";
		this.textBox193.Top = 0F;
		this.textBox193.Width = 0.66F;
		// 
		// textBox194
		// 
		this.textBox194.DataField = "ISRRetenido";
		this.textBox194.Height = 0.15F;
		this.textBox194.Left = 8.282F;
		}
	}
}
