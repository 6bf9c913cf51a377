/*
 * Lays out the detail fields and the company and branch group headers and footers of a sales
 * report, with per-group sums.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure;
using NHibernate;
using log4net;
using DataDynamics.ActiveReports.Export.Pdf;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptDiarioVentasImp : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Anticipo and net-sales footer rows start hidden, and both footers attach Format and
		/// BeforePrint handlers.
		/// </summary>
		private void InitializeComponentPart2() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasImp));
			this.txtSerieFolioEst.DataField = "=Serie + Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.125F;
			this.txtSerieFolioEst.Left = 0.809F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; ddo-char-set: 0";
			this.txtSerieFolioEst.Text = "123456789c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.75F;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "=ClienteNombre=\"\"?\"\":SucursalClave";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 0.29F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
			    "char-set: 1";
			this.textBox17.Text = "123";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.24F;
			this.textBox18.CanShrink = true;
			this.textBox18.DataField = "Fecha";
			this.textBox18.Height = 0.125F;
			this.textBox18.Left = 1.594F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
			    "ar-set: 1";
			this.textBox18.Text = "121220";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.46F;
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "=ClienteNombre=\"\"?\"\":ClienteClave";
			this.txtClienteClave.Height = 0.125F;
			this.txtClienteClave.Left = 2.08F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			    "char-set: 1";
			this.txtClienteClave.Text = "1234567";
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 0.525F;
			this.txtClienteNombre.CanShrink = true;
			this.txtClienteNombre.DataField = "ClienteNombre";
			this.txtClienteNombre.Height = 0.125F;
			this.txtClienteNombre.Left = 2.649F;
			this.txtClienteNombre.MultiLine = false;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			    "har-set: 1";
			this.txtClienteNombre.Text = "1234567890123456789012345678901234";
			this.txtClienteNombre.Top = 0F;
			this.txtClienteNombre.Width = 2.089F;
			this.txtSubtotalEnc.CanShrink = true;
			this.txtSubtotalEnc.DataField = "SubTotal";
			this.txtSubtotalEnc.Height = 0.125F;
			this.txtSubtotalEnc.Left = 4.774F;
			this.txtSubtotalEnc.Name = "txtSubtotalEnc";
			this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
			this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			    "char-set: 1";
			this.txtSubtotalEnc.Text = "12345678901234";
			this.txtSubtotalEnc.Top = 0F;
			this.txtSubtotalEnc.Width = 1.02F;
			this.txtTotalEnc.CanShrink = true;
			this.txtTotalEnc.DataField = "Total";
			this.txtTotalEnc.Height = 0.125F;
			this.txtTotalEnc.Left = 8.512F;
			this.txtTotalEnc.Name = "txtTotalEnc";
			this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
			this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
			    "-justify: auto; white-space: inherit; ddo-char-set: 1";
			this.txtTotalEnc.Text = "12345678901234";
			this.txtTotalEnc.Top = 0F;
			this.txtTotalEnc.Width = 1.02F;
			this.txtIVA.DataField = "IVA";
			this.txtIVA.Height = 0.125F;
			this.txtIVA.Left = 5.813F;
			this.txtIVA.Name = "txtIVA";
			this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
			this.txtIVA.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIVA.Text = "1234567890123";
			this.txtIVA.Top = 0F;
			this.txtIVA.Width = 0.88F;
			this.textBox98.Height = 0.12F;
			this.textBox98.Left = 9.565998F;
			this.textBox98.Name = "textBox98";
			this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
			this.textBox98.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
			    "t-align: left; ddo-char-set: 1";
			this.textBox98.Text = ".";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.08300035F;
			this.txtIVARet.DataField = "IsrRetenido";
			this.txtIVARet.Height = 0.125F;
			this.txtIVARet.Left = 6.717F;
			this.txtIVARet.Name = "txtIVARet";
			this.txtIVARet.OutputFormat = resources.GetString("txtIVARet.OutputFormat");
			this.txtIVARet.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIVARet.Text = "1234567890123";
			this.txtIVARet.Top = 0F;
			this.txtIVARet.Width = 0.88F;
			this.textBox6.DataField = "IvaRetenido";
			this.textBox6.Height = 0.125F;
			this.textBox6.Left = 7.617001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox6.Text = "1234567890123";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.88F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			    "har-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.28F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0.854F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 7.313001F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox31,
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox75,
            this.textBox77,
            this.textBox104,
            this.textBox117,
            this.txtEmpresaSubTotalAnticipo,
            this.txtEmpresaIvaAnticipo,
            this.txtEmpresaTotalAnticipo,
            this.txtEmpresaVentasNetasSubtotal,
            this.txtEmpresaVentasNetasIVA,
            this.txtEmpresaVentasNetasTotal,
            this.lblEmpresaVentasNetas,
            this.lblEmpresaAnticiposAplicado,
            this.txtEmpresaSubTotalAnticipoFacturado,
            this.txtEmpresaIvaAnticipoFacturado,
            this.txtEmpresaTotalAnticipoFacturado,
            this.lblEmpresaAnticiposFacturado,
            this.textBox111,
            this.textBox112,
            this.textBox113,
            this.textBox114});
			this.groupFooterEmpresa.Height = 0.8641666F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "SubTotal";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 4.774F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox7.SummaryGroup = "groupEmpresa";
			this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 1.02F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "IVA";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 5.814001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox9.SummaryGroup = "groupEmpresa";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.88F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "Total";
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 8.512F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox31.SummaryGroup = "groupEmpresa";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 1.02F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.DataField = "EmpresaClave";
			this.textBox41.Height = 0.15F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			    "har-set: 1";
			this.textBox41.Text = "123";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.27F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.182F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			    "r-set: 1";
			this.label1.Text = "Total Empresa.";
			this.label1.Top = -2.328306E-10F;
			this.label1.Width = 1.68F;
			// 
			// label7
			// 
			this.label7.Height = 0.1F;
			this.label7.HyperLink = null;
			this.label7.Left = 0F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
			    "; ddo-char-set: 1";
			this.label7.Text = "";
			this.label7.Top = 0.754F;
			this.label7.Width = 8.167001F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "Id";
			this.txtRegistrosEmp.DistinctField = "Id";
			this.txtRegistrosEmp.Height = 0.15F;
			this.txtRegistrosEmp.Left = 3.737F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.366F;
			// 
			// label11
			// 
			this.label11.Height = 0.15F;
			this.label11.HyperLink = null;
			this.label11.Left = 2.999998F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			    "r-set: 1";
			this.label11.Text = "Registros: ";
			this.label11.Top = 0F;
			this.label11.Width = 0.7200021F;
			// 
			// textBox75
			// 
			this.textBox75.DataField = "IVAPorc";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 5.814001F;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox75.Text = "123.55%";
			this.textBox75.Top = 0.152F;
			this.textBox75.Width = 0.88F;
			// 
			// textBox77
			// 
			this.textBox77.CanShrink = true;
			this.textBox77.Height = 0.15F;
			this.textBox77.Left = 0.25F;
			this.textBox77.Name = "textBox77";
			this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			    "har-set: 1";
			this.textBox77.Text = null;
			this.textBox77.Top = 0F;
			this.textBox77.Width = 0.27F;
			// 
			// textBox104
			// 
			this.textBox104.DataField = ".";
			this.textBox104.Height = 0.15F;
			this.textBox104.Left = 9.566F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
			    "xt-align: left; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0F;
			this.textBox104.Width = 0.08300035F;
			// 
			// textBox117
			// 
			this.textBox117.DataField = ".";
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 9.566F;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
			    "xt-align: left; ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0.152F;
			this.textBox117.Width = 0.08300035F;
			// 
			// txtEmpresaSubTotalAnticipo
			// 
			this.txtEmpresaSubTotalAnticipo.CanShrink = true;
			this.txtEmpresaSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtEmpresaSubTotalAnticipo.Height = 0.15F;
			this.txtEmpresaSubTotalAnticipo.Left = 4.776999F;
			this.txtEmpresaSubTotalAnticipo.Name = "txtEmpresaSubTotalAnticipo";
			this.txtEmpresaSubTotalAnticipo.OutputFormat = resources.GetString("txtEmpresaSubTotalAnticipo.OutputFormat");
			this.txtEmpresaSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
			    "-char-set: 1";
			this.txtEmpresaSubTotalAnticipo.SummaryGroup = "groupEmpresa";
			this.txtEmpresaSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaSubTotalAnticipo.Text = null;
			this.txtEmpresaSubTotalAnticipo.Top = 0.4420001F;
			this.txtEmpresaSubTotalAnticipo.Visible = false;
			this.txtEmpresaSubTotalAnticipo.Width = 1.017F;
			// 
			// txtEmpresaIvaAnticipo
			// 
			this.txtEmpresaIvaAnticipo.DataField = "IvaAnticipo";
			this.txtEmpresaIvaAnticipo.Height = 0.15F;
			this.txtEmpresaIvaAnticipo.Left = 5.817998F;
			this.txtEmpresaIvaAnticipo.Name = "txtEmpresaIvaAnticipo";
			this.txtEmpresaIvaAnticipo.OutputFormat = resources.GetString("txtEmpresaIvaAnticipo.OutputFormat");
			this.txtEmpresaIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaIvaAnticipo.SummaryGroup = "groupEmpresa";
			this.txtEmpresaIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaIvaAnticipo.Text = null;
			this.txtEmpresaIvaAnticipo.Top = 0.4520002F;
			this.txtEmpresaIvaAnticipo.Visible = false;
			this.txtEmpresaIvaAnticipo.Width = 0.8660001F;
			// 
			// txtEmpresaTotalAnticipo
			// 
			this.txtEmpresaTotalAnticipo.CanShrink = true;
			this.txtEmpresaTotalAnticipo.DataField = "TotalAnticipo";
			this.txtEmpresaTotalAnticipo.Height = 0.15F;
			this.txtEmpresaTotalAnticipo.Left = 8.512F;
			this.txtEmpresaTotalAnticipo.Name = "txtEmpresaTotalAnticipo";
			this.txtEmpresaTotalAnticipo.OutputFormat = resources.GetString("txtEmpresaTotalAnticipo.OutputFormat");
			this.txtEmpresaTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaTotalAnticipo.SummaryGroup = "groupEmpresa";
			this.txtEmpresaTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaTotalAnticipo.Text = null;
			this.txtEmpresaTotalAnticipo.Top = 0.4520002F;
			this.txtEmpresaTotalAnticipo.Visible = false;
			this.txtEmpresaTotalAnticipo.Width = 1.02F;
			// 
			// txtEmpresaVentasNetasSubtotal
			// 
			this.txtEmpresaVentasNetasSubtotal.CanShrink = true;
			this.txtEmpresaVentasNetasSubtotal.Height = 0.15F;
			this.txtEmpresaVentasNetasSubtotal.Left = 4.776999F;
			this.txtEmpresaVentasNetasSubtotal.Name = "txtEmpresaVentasNetasSubtotal";
			this.txtEmpresaVentasNetasSubtotal.OutputFormat = resources.GetString("txtEmpresaVentasNetasSubtotal.OutputFormat");
			this.txtEmpresaVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaVentasNetasSubtotal.Text = null;
			this.txtEmpresaVentasNetasSubtotal.Top = 0.5920002F;
			this.txtEmpresaVentasNetasSubtotal.Visible = false;
			this.txtEmpresaVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtEmpresaVentasNetasIVA
			// 
			this.txtEmpresaVentasNetasIVA.CanShrink = true;
			this.txtEmpresaVentasNetasIVA.Height = 0.15F;
			this.txtEmpresaVentasNetasIVA.Left = 5.817998F;
			this.txtEmpresaVentasNetasIVA.Name = "txtEmpresaVentasNetasIVA";
			this.txtEmpresaVentasNetasIVA.OutputFormat = resources.GetString("txtEmpresaVentasNetasIVA.OutputFormat");
			this.txtEmpresaVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaVentasNetasIVA.Text = null;
			this.txtEmpresaVentasNetasIVA.Top = 0.5920002F;
			this.txtEmpresaVentasNetasIVA.Visible = false;
			this.txtEmpresaVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtEmpresaVentasNetasTotal
			// 
			this.txtEmpresaVentasNetasTotal.CanShrink = true;
			this.txtEmpresaVentasNetasTotal.Height = 0.15F;
			this.txtEmpresaVentasNetasTotal.Left = 8.512F;
			this.txtEmpresaVentasNetasTotal.Name = "txtEmpresaVentasNetasTotal";
			this.txtEmpresaVentasNetasTotal.OutputFormat = resources.GetString("txtEmpresaVentasNetasTotal.OutputFormat");
			this.txtEmpresaVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaVentasNetasTotal.Text = null;
			this.txtEmpresaVentasNetasTotal.Top = 0.5920001F;
			this.txtEmpresaVentasNetasTotal.Visible = false;
			this.txtEmpresaVentasNetasTotal.Width = 1.02F;
			// 
			// lblEmpresaVentasNetas
			// 
			this.lblEmpresaVentasNetas.Height = 0.15F;
			this.lblEmpresaVentasNetas.HyperLink = null;
			this.lblEmpresaVentasNetas.Left = 3.02F;
			this.lblEmpresaVentasNetas.Name = "lblEmpresaVentasNetas";
			this.lblEmpresaVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
			    "-char-set: 1";
			this.lblEmpresaVentasNetas.Text = "Ventas Netas";
			this.lblEmpresaVentasNetas.Top = 0.6040004F;
			this.lblEmpresaVentasNetas.Visible = false;
			this.lblEmpresaVentasNetas.Width = 1.103F;
			// 
			// lblEmpresaAnticiposAplicado
			// 
			this.lblEmpresaAnticiposAplicado.Height = 0.15F;
			this.lblEmpresaAnticiposAplicado.HyperLink = null;
			this.lblEmpresaAnticiposAplicado.Left = 3.02F;
			this.lblEmpresaAnticiposAplicado.Name = "lblEmpresaAnticiposAplicado";
			this.lblEmpresaAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			    "char-set: 1";
			this.lblEmpresaAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblEmpresaAnticiposAplicado.Top = 0.452F;
			this.lblEmpresaAnticiposAplicado.Visible = false;
			this.lblEmpresaAnticiposAplicado.Width = 1.103F;
			// 
			// txtEmpresaSubTotalAnticipoFacturado
			// 
			this.txtEmpresaSubTotalAnticipoFacturado.CanShrink = true;
			this.txtEmpresaSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtEmpresaSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtEmpresaSubTotalAnticipoFacturado.Left = 4.776999F;
			this.txtEmpresaSubTotalAnticipoFacturado.Name = "txtEmpresaSubTotalAnticipoFacturado";
			this.txtEmpresaSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtEmpresaSubTotalAnticipoFacturado.OutputFormat");
			this.txtEmpresaSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
			    "-char-set: 1";
			this.txtEmpresaSubTotalAnticipoFacturado.SummaryGroup = "groupEmpresa";
			this.txtEmpresaSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaSubTotalAnticipoFacturado.Text = null;
			this.txtEmpresaSubTotalAnticipoFacturado.Top = 0.2920001F;
			this.txtEmpresaSubTotalAnticipoFacturado.Visible = false;
			this.txtEmpresaSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtEmpresaIvaAnticipoFacturado
			// 
			this.txtEmpresaIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtEmpresaIvaAnticipoFacturado.Height = 0.15F;
			this.txtEmpresaIvaAnticipoFacturado.Left = 5.817998F;
			this.txtEmpresaIvaAnticipoFacturado.Name = "txtEmpresaIvaAnticipoFacturado";
			this.txtEmpresaIvaAnticipoFacturado.OutputFormat = resources.GetString("txtEmpresaIvaAnticipoFacturado.OutputFormat");
			this.txtEmpresaIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaIvaAnticipoFacturado.SummaryGroup = "groupEmpresa";
			this.txtEmpresaIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaIvaAnticipoFacturado.Text = null;
			this.txtEmpresaIvaAnticipoFacturado.Top = 0.2920001F;
			this.txtEmpresaIvaAnticipoFacturado.Visible = false;
			this.txtEmpresaIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtEmpresaTotalAnticipoFacturado
			// 
			this.txtEmpresaTotalAnticipoFacturado.CanShrink = true;
			this.txtEmpresaTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtEmpresaTotalAnticipoFacturado.Height = 0.15F;
			this.txtEmpresaTotalAnticipoFacturado.Left = 8.512F;
			this.txtEmpresaTotalAnticipoFacturado.Name = "txtEmpresaTotalAnticipoFacturado";
			this.txtEmpresaTotalAnticipoFacturado.OutputFormat = resources.GetString("txtEmpresaTotalAnticipoFacturado.OutputFormat");
			this.txtEmpresaTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtEmpresaTotalAnticipoFacturado.SummaryGroup = "groupEmpresa";
			this.txtEmpresaTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpresaTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpresaTotalAnticipoFacturado.Text = null;
			this.txtEmpresaTotalAnticipoFacturado.Top = 0.2920001F;
			this.txtEmpresaTotalAnticipoFacturado.Visible = false;
			this.txtEmpresaTotalAnticipoFacturado.Width = 1.02F;
			// 
			// lblEmpresaAnticiposFacturado
			// 
			this.lblEmpresaAnticiposFacturado.Height = 0.15F;
			this.lblEmpresaAnticiposFacturado.HyperLink = null;
			this.lblEmpresaAnticiposFacturado.Left = 3.019997F;
			this.lblEmpresaAnticiposFacturado.Name = "lblEmpresaAnticiposFacturado";
			this.lblEmpresaAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			    "char-set: 1";
			this.lblEmpresaAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblEmpresaAnticiposFacturado.Top = 0.2920001F;
			this.lblEmpresaAnticiposFacturado.Visible = false;
			this.lblEmpresaAnticiposFacturado.Width = 1.103F;
			// 
			// textBox111
			// 
			this.textBox111.Height = 0.14F;
			this.textBox111.Left = 6.697001F;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.textBox111.Text = "123.55%";
			this.textBox111.Top = 0.159F;
			this.textBox111.Width = 0.88F;
			// 
			// textBox112
			// 
			this.textBox112.DataField = "IsrRetenido";
			this.textBox112.Height = 0.15F;
			this.textBox112.Left = 6.697001F;
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.textBox112.SummaryGroup = "groupEmpresa";
			this.textBox112.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox112.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox112.Text = "123456789012345";
			this.textBox112.Top = 0F;
			this.textBox112.Width = 0.88F;
			// 
			// textBox113
			// 
			this.textBox113.Height = 0.14F;
			this.textBox113.Left = 7.597001F;
			this.textBox113.Name = "textBox113";
			this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
			this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.textBox113.Text = "123.55%";
			this.textBox113.Top = 0.149F;
			this.textBox113.Width = 0.88F;
			// 
			// textBox114
			// 
			this.textBox114.DataField = "IvaRetenido";
			this.textBox114.Height = 0.15F;
			this.textBox114.Left = 7.597001F;
			this.textBox114.Name = "textBox114";
			this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
			this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.textBox114.SummaryGroup = "groupEmpresa";
			this.textBox114.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox114.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox114.Text = "123456789012345";
			this.textBox114.Top = 0F;
			this.textBox114.Width = 0.88F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox54});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// txtHeaderSucursal
			// 
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.29F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
			    "char-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.24F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalNombre";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.854F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 7.313001F;
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
			    "char-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.28F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.textBox8,
            this.textBox32,
            this.textBox37,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox65,
            this.textBox103,
            this.textBox116,
            this.txtSucursalSubTotalAnticipo,
            this.txtSucursalIvaAnticipo,
            this.txtSucursalTotalAnticipo,
            this.txtSucursalVentasNetasSubtotal,
            this.txtSucursalVentasNetasIVA,
            this.txtSucursalVentasNetasTotal,
            this.lblSucursalVentasNetas,
            this.lblSucursalAnticiposAplicado,
            this.txtSucursalSubTotalAnticipoFacturado,
            this.txtSucursalIvaAnticipoFacturado,
            this.txtSucursalTotalAnticipoFacturado,
            this.lblSucursalAnticiposFacturado,
            this.textBox99,
            this.textBox108,
            this.textBox109,
            this.textBox110});
			this.groupFooterSucursal.Height = 0.8640001F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.DataField = "SucursalClave";
			this.textBox38.Height = 0.15F;
			this.textBox38.Left = 0.28F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
			    "har-set: 1";
			this.textBox38.Text = "123";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.27F;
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
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			    "r-set: 1";
			this.label2.Text = "Total Sucursal.";
			this.label2.Top = -2.328306E-10F;
			this.label2.Width = 1.68F;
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
			this.textBox32.Left = 5.814001F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox32.SummaryGroup = "groupSucursal";
			this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0.01F;
			this.textBox32.Width = 0.88F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.DataField = "Total";
			this.textBox37.Height = 0.15F;
			this.textBox37.Left = 8.512F;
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
			this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
			    "; ddo-char-set: 1";
			this.label6.Text = "";
			this.label6.Top = 0.7640001F;
			this.label6.Width = 8.167001F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "Id";
			this.txtRegistrosSuc.DistinctField = "Id";
			this.txtRegistrosSuc.Height = 0.15F;
			this.txtRegistrosSuc.Left = 3.737F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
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
			this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
			    "r-set: 1";
			this.label10.Text = "Registros: ";
			this.label10.Top = 0F;
			this.label10.Width = 0.7200021F;
			// 
			// textBox65
			// 
			this.textBox65.DataField = "IVAPorc";
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 5.814001F;
			this.textBox65.Name = "textBox65";
			this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
			    "ar-set: 1";
			this.textBox65.Text = "123.55%";
			this.textBox65.Top = 0.162F;
			this.textBox65.Width = 0.88F;
			// 
			// textBox103
			// 
			this.textBox103.DataField = ".";
			this.textBox103.Height = 0.15F;
			this.textBox103.Left = 9.566F;
			this.textBox103.Name = "textBox103";
			this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
			this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
			    "xt-align: left; ddo-char-set: 1";
			this.textBox103.Text = null;
			this.textBox103.Top = 0F;
			this.textBox103.Width = 0.08300035F;
			// 
			// textBox116
			// 
			this.textBox116.DataField = ".";
			this.textBox116.Height = 0.14F;
			this.textBox116.Left = 9.566F;
			this.textBox116.Name = "textBox116";
			this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
			this.textBox116.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
			    "xt-align: left; ddo-char-set: 1";
			this.textBox116.Text = null;
			this.textBox116.Top = 0.152F;
			this.textBox116.Width = 0.08300035F;
			// 
			// txtSucursalSubTotalAnticipo
			// 
			this.txtSucursalSubTotalAnticipo.CanShrink = true;
			this.txtSucursalSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtSucursalSubTotalAnticipo.Height = 0.15F;
			this.txtSucursalSubTotalAnticipo.Left = 4.776999F;
			this.txtSucursalSubTotalAnticipo.Name = "txtSucursalSubTotalAnticipo";
			this.txtSucursalSubTotalAnticipo.OutputFormat = resources.GetString("txtSucursalSubTotalAnticipo.OutputFormat");
			this.txtSucursalSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
			    "-char-set: 1";
			this.txtSucursalSubTotalAnticipo.SummaryGroup = "groupSucursal";
			this.txtSucursalSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalSubTotalAnticipo.Text = null;
			this.txtSucursalSubTotalAnticipo.Top = 0.4520001F;
			this.txtSucursalSubTotalAnticipo.Visible = false;
			this.txtSucursalSubTotalAnticipo.Width = 1.017F;
			// 
			// txtSucursalIvaAnticipo
			// 
			this.txtSucursalIvaAnticipo.DataField = "IvaAnticipo";
			this.txtSucursalIvaAnticipo.Height = 0.15F;
			this.txtSucursalIvaAnticipo.Left = 5.817998F;
			this.txtSucursalIvaAnticipo.Name = "txtSucursalIvaAnticipo";
			this.txtSucursalIvaAnticipo.OutputFormat = resources.GetString("txtSucursalIvaAnticipo.OutputFormat");
			this.txtSucursalIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtSucursalIvaAnticipo.SummaryGroup = "groupSucursal";
			this.txtSucursalIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalIvaAnticipo.Text = null;
			this.txtSucursalIvaAnticipo.Top = 0.4620002F;
			this.txtSucursalIvaAnticipo.Visible = false;
			this.txtSucursalIvaAnticipo.Width = 0.8660001F;
			// 
			// txtSucursalTotalAnticipo
			// 
			this.txtSucursalTotalAnticipo.CanShrink = true;
			this.txtSucursalTotalAnticipo.DataField = "TotalAnticipo";
			this.txtSucursalTotalAnticipo.Height = 0.15F;
			this.txtSucursalTotalAnticipo.Left = 8.512F;
			this.txtSucursalTotalAnticipo.Name = "txtSucursalTotalAnticipo";
			this.txtSucursalTotalAnticipo.OutputFormat = resources.GetString("txtSucursalTotalAnticipo.OutputFormat");
			this.txtSucursalTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtSucursalTotalAnticipo.SummaryGroup = "groupSucursal";
			this.txtSucursalTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucursalTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucursalTotalAnticipo.Text = null;
			this.txtSucursalTotalAnticipo.Top = 0.4620002F;
			this.txtSucursalTotalAnticipo.Visible = false;
			this.txtSucursalTotalAnticipo.Width = 1.02F;
			// 
			// txtSucursalVentasNetasSubtotal
			// 
			this.txtSucursalVentasNetasSubtotal.CanShrink = true;
			this.txtSucursalVentasNetasSubtotal.Height = 0.15F;
			this.txtSucursalVentasNetasSubtotal.Left = 4.776999F;
			this.txtSucursalVentasNetasSubtotal.Name = "txtSucursalVentasNetasSubtotal";
			this.txtSucursalVentasNetasSubtotal.OutputFormat = resources.GetString("txtSucursalVentasNetasSubtotal.OutputFormat");
			this.txtSucursalVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtSucursalVentasNetasSubtotal.Text = null;
			this.txtSucursalVentasNetasSubtotal.Top = 0.6020002F;
			this.txtSucursalVentasNetasSubtotal.Visible = false;
			this.txtSucursalVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtSucursalVentasNetasIVA
			// 
			this.txtSucursalVentasNetasIVA.CanShrink = true;
			this.txtSucursalVentasNetasIVA.Height = 0.15F;
			this.txtSucursalVentasNetasIVA.Left = 5.817998F;
			this.txtSucursalVentasNetasIVA.Name = "txtSucursalVentasNetasIVA";
			this.txtSucursalVentasNetasIVA.OutputFormat = resources.GetString("txtSucursalVentasNetasIVA.OutputFormat");
			this.txtSucursalVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtSucursalVentasNetasIVA.Text = null;
			this.txtSucursalVentasNetasIVA.Top = 0.6020002F;
			this.txtSucursalVentasNetasIVA.Visible = false;
			this.txtSucursalVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtSucursalVentasNetasTotal
			// 
			this.txtSucursalVentasNetasTotal.CanShrink = true;
			this.txtSucursalVentasNetasTotal.Height = 0.15F;
			this.txtSucursalVentasNetasTotal.Left = 8.512F;
			this.txtSucursalVentasNetasTotal.Name = "txtSucursalVentasNetasTotal";
			this.txtSucursalVentasNetasTotal.OutputFormat = resources.GetString("txtSucursalVentasNetasTotal.OutputFormat");
			this.txtSucursalVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
			    "har-set: 1";
			this.txtSucursalVentasNetasTotal.Text = null;
			this.txtSucursalVentasNetasTotal.Top = 0.6020001F;
			this.txtSucursalVentasNetasTotal.Visible = false;
			this.txtSucursalVentasNetasTotal.Width = 1.02F;
			// 
			// lblSucursalVentasNetas
			// 
			this.lblSucursalVentasNetas.Height = 0.15F;
			this.lblSucursalVentasNetas.HyperLink = null;
			this.lblSucursalVentasNetas.Left = 3.02F;
			this.lblSucursalVentasNetas.Name = "lblSucursalVentasNetas";
			this.lblSucursalVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
			    "-char-set: 1";
			this.lblSucursalVentasNetas.Text = "Ventas Netas";
			this.lblSucursalVentasNetas.Top = 0.6140003F;
			this.lblSucursalVentasNetas.Visible = false;
			this.lblSucursalVentasNetas.Width = 1.103F;
			// 
			// lblSucursalAnticiposAplicado
			// 
			this.lblSucursalAnticiposAplicado.Height = 0.15F;
			this.lblSucursalAnticiposAplicado.HyperLink = null;
			this.lblSucursalAnticiposAplicado.Left = 3.02F;
			this.lblSucursalAnticiposAplicado.Name = "lblSucursalAnticiposAplicado";
			this.lblSucursalAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			    "char-set: 1";
			this.lblSucursalAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblSucursalAnticiposAplicado.Top = 0.462F;
			this.lblSucursalAnticiposAplicado.Visible = false;
			this.lblSucursalAnticiposAplicado.Width = 1.103F;
			// 
			// txtSucursalSubTotalAnticipoFacturado
			// 
			this.txtSucursalSubTotalAnticipoFacturado.CanShrink = true;
		}
	}
}
