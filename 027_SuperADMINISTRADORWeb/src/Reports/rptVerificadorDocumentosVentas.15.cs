/*
 * Lays out report group sections whose boxes subtotal detail fields per folio or per payment-type
 * group.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{
		#region Designer code
		
		/// <summary>
		/// Only assigns properties, so every referenced control must be constructed before this
		/// runs.
		/// </summary>
		private void InitializeComponentPart8()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.03300017F;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.525001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.434F;
            this.textBox13.Width = 0.03300017F;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.525001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.874F;
            this.textBox14.Width = 0.03300017F;
            this.textBox63.DataField = ".";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 7.525001F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox63.Text = null;
            this.textBox63.Top = 0.143F;
            this.textBox63.Width = 0.03300017F;
            this.textBox64.DataField = ".";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 7.525001F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox64.Text = null;
            this.textBox64.Top = 0.29F;
            this.textBox64.Width = 0.03300017F;
            this.textBox66.DataField = ".";
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 7.525001F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox66.Text = null;
            this.textBox66.Top = 0.582F;
            this.textBox66.Width = 0.03300017F;
            this.textBox68.DataField = ".";
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 7.525001F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox68.Text = null;
            this.textBox68.Top = 0.724F;
            this.textBox68.Width = 0.03300017F;
            this.textBox293.CanShrink = true;
            this.textBox293.DataField = "TotalKilosDetalle";
            this.textBox293.Height = 0.14F;
            this.textBox293.Left = 1.415F;
            this.textBox293.Name = "textBox293";
            this.textBox293.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox293.SummaryGroup = "groupHeaderTrabajador";
            this.textBox293.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox293.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox293.Text = null;
            this.textBox293.Top = 0.202F;
            this.textBox293.Width = 0.813F;
            this.textBox294.CanShrink = true;
            this.textBox294.Height = 0.14F;
            this.textBox294.Left = 0.7440002F;
            this.textBox294.Name = "textBox294";
            this.textBox294.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox294.Text = "Total Kilos:";
            this.textBox294.Top = 0.202F;
            this.textBox294.Width = 0.6479999F;
            this.groupHeaderFolio.DataField = "VentaFolio";
            this.groupHeaderFolio.Height = 0F;
            this.groupHeaderFolio.Name = "groupHeaderFolio";
            this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFolIVA,
            this.lblFolIVA,
            this.txtFolIEPS,
            this.txtFolISRRet,
            this.lblFolIEPS,
            this.lblFolISRRet,
            this.txtFolIVARet,
            this.lblFolIVARet,
            this.textBox130,
            this.lblFolTotalGlobal,
            this.txtFolTotalGlobal,
            this.txtRegistrosFol,
            this.txtSubTotalGlobalFol,
            this.lblFolDescGlobal,
            this.txtFolDescGlobal,
            this.textBox139,
            this.lblFolExento,
            this.txtFolExento,
            this.txtFolTasa0,
            this.txtFolGravado,
            this.lblFolIEPSesp,
            this.txtFolIEPSesp,
            this.textBox148,
            this.txtCantidadFol,
            this.lblFolTasa0,
            this.lblFolGravadoIVA,
            this.textBox3,
            this.textBox4,
            this.textBox6,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox38,
            this.textBox195,
            this.textBox281,
            this.textBox282});
            this.groupFooterFolio.Height = 1.32025F;
            this.groupFooterFolio.Name = "groupFooterFolio";
            this.groupFooterFolio.Visible = false;
            this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
            // 
            // txtFolIVA
            // 
            this.txtFolIVA.CanShrink = true;
            this.txtFolIVA.Height = 0.14F;
            this.txtFolIVA.Left = 6.66F;
            this.txtFolIVA.Name = "txtFolIVA";
            this.txtFolIVA.OutputFormat = resources.GetString("txtFolIVA.OutputFormat");
            this.txtFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolIVA.Text = null;
            this.txtFolIVA.Top = 0.434F;
            this.txtFolIVA.Width = 0.851F;
            // 
            // lblFolIVA
            // 
            this.lblFolIVA.CanShrink = true;
            this.lblFolIVA.Height = 0.14F;
            this.lblFolIVA.Left = 2.258F;
            this.lblFolIVA.Name = "lblFolIVA";
            this.lblFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolIVA.Text = "I.V.A.:";
            this.lblFolIVA.Top = 0.434F;
            this.lblFolIVA.Width = 2.516F;
            // 
            // txtFolIEPS
            // 
            this.txtFolIEPS.CanShrink = true;
            this.txtFolIEPS.Height = 0.14F;
            this.txtFolIEPS.Left = 6.66F;
            this.txtFolIEPS.Name = "txtFolIEPS";
            this.txtFolIEPS.OutputFormat = resources.GetString("txtFolIEPS.OutputFormat");
            this.txtFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolIEPS.Text = null;
            this.txtFolIEPS.Top = 0.29F;
            this.txtFolIEPS.Width = 0.851F;
            // 
            // txtFolISRRet
            // 
            this.txtFolISRRet.CanShrink = true;
            this.txtFolISRRet.Height = 0.14F;
            this.txtFolISRRet.Left = 6.66F;
            this.txtFolISRRet.Name = "txtFolISRRet";
            this.txtFolISRRet.OutputFormat = resources.GetString("txtFolISRRet.OutputFormat");
            this.txtFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolISRRet.Text = null;
            this.txtFolISRRet.Top = 0.582F;
            this.txtFolISRRet.Width = 0.851F;
            // 
            // lblFolIEPS
            // 
            this.lblFolIEPS.CanShrink = true;
            this.lblFolIEPS.Height = 0.14F;
            this.lblFolIEPS.Left = 2.258F;
            this.lblFolIEPS.Name = "lblFolIEPS";
            this.lblFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolIEPS.Text = "I.E.P.S.:";
            this.lblFolIEPS.Top = 0.29F;
            this.lblFolIEPS.Width = 2.516F;
            // 
            // lblFolISRRet
            // 
            this.lblFolISRRet.CanShrink = true;
            this.lblFolISRRet.Height = 0.14F;
            this.lblFolISRRet.Left = 2.258F;
            this.lblFolISRRet.Name = "lblFolISRRet";
            this.lblFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolISRRet.Text = "ISR Retenido:";
            this.lblFolISRRet.Top = 0.582F;
            this.lblFolISRRet.Width = 2.516F;
            // 
            // txtFolIVARet
            // 
            this.txtFolIVARet.CanShrink = true;
            this.txtFolIVARet.Height = 0.14F;
            this.txtFolIVARet.Left = 6.66F;
            this.txtFolIVARet.Name = "txtFolIVARet";
            this.txtFolIVARet.OutputFormat = resources.GetString("txtFolIVARet.OutputFormat");
            this.txtFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolIVARet.Text = null;
            this.txtFolIVARet.Top = 0.724F;
            this.txtFolIVARet.Width = 0.851F;
            // 
            // lblFolIVARet
            // 
            this.lblFolIVARet.CanShrink = true;
            this.lblFolIVARet.Height = 0.14F;
            this.lblFolIVARet.Left = 2.258F;
            this.lblFolIVARet.Name = "lblFolIVARet";
            this.lblFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolIVARet.Text = "IVA Retenido:";
            this.lblFolIVARet.Top = 0.724F;
            this.lblFolIVARet.Width = 2.516F;
            // 
            // textBox130
            // 
            this.textBox130.CanShrink = true;
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 3.163F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox130.Text = "Renglones:";
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.6080002F;
            // 
            // lblFolTotalGlobal
            // 
            this.lblFolTotalGlobal.CanShrink = true;
            this.lblFolTotalGlobal.Height = 0.14F;
            this.lblFolTotalGlobal.Left = 2.258F;
            this.lblFolTotalGlobal.Name = "lblFolTotalGlobal";
            this.lblFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolTotalGlobal.Text = "Total:";
            this.lblFolTotalGlobal.Top = 0.874F;
            this.lblFolTotalGlobal.Width = 2.516F;
            // 
            // txtFolTotalGlobal
            // 
            this.txtFolTotalGlobal.CanShrink = true;
            this.txtFolTotalGlobal.DataField = "VentadetalleTotal";
            this.txtFolTotalGlobal.Height = 0.14F;
            this.txtFolTotalGlobal.Left = 6.49F;
            this.txtFolTotalGlobal.Name = "txtFolTotalGlobal";
            this.txtFolTotalGlobal.OutputFormat = resources.GetString("txtFolTotalGlobal.OutputFormat");
            this.txtFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolTotalGlobal.SummaryGroup = "groupHeaderFolio";
            this.txtFolTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolTotalGlobal.Text = null;
            this.txtFolTotalGlobal.Top = 0.874F;
            this.txtFolTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosFol
            // 
            this.txtRegistrosFol.CanShrink = true;
            this.txtRegistrosFol.DataField = "IdDetalle";
            this.txtRegistrosFol.DistinctField = "IdDetalle";
            this.txtRegistrosFol.Height = 0.14F;
            this.txtRegistrosFol.Left = 3.787F;
            this.txtRegistrosFol.Name = "txtRegistrosFol";
            this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
            this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFol.Text = null;
            this.txtRegistrosFol.Top = 0F;
            this.txtRegistrosFol.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalFol
            // 
            this.txtSubTotalGlobalFol.CanShrink = true;
            this.txtSubTotalGlobalFol.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalFol.Height = 0.14F;
            this.txtSubTotalGlobalFol.Left = 6.49F;
            this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
            this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
            this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
            this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFol.Text = null;
            this.txtSubTotalGlobalFol.Top = 0F;
            this.txtSubTotalGlobalFol.Width = 1.018F;
            // 
            // lblFolDescGlobal
            // 
            this.lblFolDescGlobal.CanShrink = true;
            this.lblFolDescGlobal.Height = 0.14F;
            this.lblFolDescGlobal.Left = 2.258F;
            this.lblFolDescGlobal.Name = "lblFolDescGlobal";
            this.lblFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolDescGlobal.Text = "Descuento Global:";
            this.lblFolDescGlobal.Top = 0.143F;
            this.lblFolDescGlobal.Width = 2.516F;
            // 
            // txtFolDescGlobal
            // 
            this.txtFolDescGlobal.CanShrink = true;
            this.txtFolDescGlobal.Height = 0.14F;
            this.txtFolDescGlobal.Left = 6.66F;
            this.txtFolDescGlobal.Name = "txtFolDescGlobal";
            this.txtFolDescGlobal.OutputFormat = resources.GetString("txtFolDescGlobal.OutputFormat");
            this.txtFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolDescGlobal.Text = null;
            this.txtFolDescGlobal.Top = 0.143F;
            this.txtFolDescGlobal.Width = 0.851F;
            // 
            // textBox139
            // 
            this.textBox139.CanShrink = true;
            this.textBox139.Height = 0.14F;
            this.textBox139.Left = 4.2159886F;
            this.textBox139.Name = "textBox139";
            this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox139.Text = "Subtotal:";
            this.textBox139.Top = 0F;
            this.textBox139.Width = 0.553F;
            // 
            // lblFolExento
            // 
            this.lblFolExento.CanShrink = true;
            this.lblFolExento.Height = 0.14F;
            this.lblFolExento.Left = 0F;
            this.lblFolExento.Name = "lblFolExento";
            this.lblFolExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolExento.Text = "Subtotal Exento IVA:";
            this.lblFolExento.Top = 1.024F;
            this.lblFolExento.Visible = false;
            this.lblFolExento.Width = 1.188F;
            // 
            // txtFolExento
            // 
            this.txtFolExento.CanShrink = true;
            this.txtFolExento.Height = 0.14F;
            this.txtFolExento.Left = 1.206F;
            this.txtFolExento.Name = "txtFolExento";
            this.txtFolExento.OutputFormat = resources.GetString("txtFolExento.OutputFormat");
            this.txtFolExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolExento.Text = "12345678901234567";
            this.txtFolExento.Top = 1.024F;
            this.txtFolExento.Visible = false;
            this.txtFolExento.Width = 1.02F;
            // 
            // txtFolTasa0
            // 
            this.txtFolTasa0.CanShrink = true;
            this.txtFolTasa0.Height = 0.14F;
            this.txtFolTasa0.Left = 3.443F;
            this.txtFolTasa0.Name = "txtFolTasa0";
            this.txtFolTasa0.OutputFormat = resources.GetString("txtFolTasa0.OutputFormat");
            this.txtFolTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolTasa0.Text = null;
            this.txtFolTasa0.Top = 1.024F;
            this.txtFolTasa0.Visible = false;
            this.txtFolTasa0.Width = 1.02F;
            // 
            // txtFolGravado
            // 
            this.txtFolGravado.CanShrink = true;
            this.txtFolGravado.Height = 0.14F;
            this.txtFolGravado.Left = 5.781F;
            this.txtFolGravado.Name = "txtFolGravado";
            this.txtFolGravado.OutputFormat = resources.GetString("txtFolGravado.OutputFormat");
            this.txtFolGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolGravado.Text = null;
            this.txtFolGravado.Top = 1.024F;
            this.txtFolGravado.Visible = false;
            this.txtFolGravado.Width = 1.02F;
            // 
            // lblFolIEPSesp
            // 
            this.lblFolIEPSesp.CanShrink = true;
            this.lblFolIEPSesp.Height = 0.14F;
            this.lblFolIEPSesp.Left = 6.834F;
            this.lblFolIEPSesp.Name = "lblFolIEPSesp";
            this.lblFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolIEPSesp.Text = "IEPS:";
            this.lblFolIEPSesp.Top = 1.024F;
            this.lblFolIEPSesp.Visible = false;
            this.lblFolIEPSesp.Width = 0.3100002F;
            // 
            // txtFolIEPSesp
            // 
            this.txtFolIEPSesp.CanShrink = true;
            this.txtFolIEPSesp.Height = 0.14F;
            this.txtFolIEPSesp.Left = 7.169F;
            this.txtFolIEPSesp.Name = "txtFolIEPSesp";
            this.txtFolIEPSesp.OutputFormat = resources.GetString("txtFolIEPSesp.OutputFormat");
            this.txtFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtFolIEPSesp.Text = null;
            this.txtFolIEPSesp.Top = 1.024F;
            this.txtFolIEPSesp.Visible = false;
            this.txtFolIEPSesp.Width = 1.02F;
            // 
            // textBox148
            // 
            this.textBox148.CanShrink = true;
            this.textBox148.DataField = "Empresa.Clave";
            this.textBox148.Height = 0.14F;
            this.textBox148.Left = 0F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox148.Text = "123";
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.263F;
            // 
            // txtCantidadFol
            // 
            this.txtCantidadFol.CanShrink = true;
            this.txtCantidadFol.DataField = "VentaDetalleCantidad1";
            this.txtCantidadFol.Height = 0.14F;
            this.txtCantidadFol.Left = 4.875F;
            this.txtCantidadFol.MultiLine = false;
            this.txtCantidadFol.Name = "txtCantidadFol";
            this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
            this.txtCantidadFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadFol.Text = "123456789012";
            this.txtCantidadFol.Top = 0F;
            this.txtCantidadFol.Width = 0.728F;
            // 
            // lblFolTasa0
            // 
            this.lblFolTasa0.CanShrink = true;
            this.lblFolTasa0.Height = 0.14F;
            this.lblFolTasa0.Left = 2.258F;
            this.lblFolTasa0.Name = "lblFolTasa0";
            this.lblFolTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblFolTasa0.Top = 1.024F;
            this.lblFolTasa0.Visible = false;
            this.lblFolTasa0.Width = 1.17F;
            // 
            // lblFolGravadoIVA
            // 
            this.lblFolGravadoIVA.CanShrink = true;
            this.lblFolGravadoIVA.Height = 0.14F;
            this.lblFolGravadoIVA.Left = 4.525002F;
            this.lblFolGravadoIVA.Name = "lblFolGravadoIVA";
            this.lblFolGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblFolGravadoIVA.Top = 1.024F;
            this.lblFolGravadoIVA.Visible = false;
            this.lblFolGravadoIVA.Width = 1.242998F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = ".";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 7.525001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.03300017F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = ".";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 7.525001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.434F;
            this.textBox4.Width = 0.03300017F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = ".";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.525001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.874F;
            this.textBox6.Width = 0.03300017F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = ".";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 7.525001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0.143F;
            this.textBox31.Width = 0.03300017F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = ".";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 7.525001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0.29F;
            this.textBox32.Width = 0.03300017F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = ".";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 7.525001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0.582F;
            this.textBox33.Width = 0.03300017F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = ".";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 7.525001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
                "align: center; ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0.724F;
            this.textBox38.Width = 0.03300017F;
            // 
            // textBox195
            // 
            this.textBox195.CanGrow = false;
            this.textBox195.Height = 0.144F;
            this.textBox195.Left = 0F;
            this.textBox195.Name = "textBox195";
            this.textBox195.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox195.Text = null;
            this.textBox195.Top = 1.166F;
            this.textBox195.Width = 8.176001F;
            // 
            // textBox281
            // 
            this.textBox281.CanShrink = true;
            this.textBox281.Height = 0.14F;
            this.textBox281.Left = 0.744F;
            this.textBox281.Name = "textBox281";
            this.textBox281.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox281.Text = "Total Kilos:";
            this.textBox281.Top = 0.003F;
            this.textBox281.Width = 0.6479999F;
            // 
            // textBox282
            // 
            this.textBox282.CanShrink = true;
            this.textBox282.DataField = "TotalKilosDetalle";
            this.textBox282.Height = 0.14F;
            this.textBox282.Left = 1.415F;
            this.textBox282.Name = "textBox282";
            this.textBox282.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox282.SummaryGroup = "groupHeaderFolio";
            this.textBox282.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox282.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox282.Text = null;
            this.textBox282.Top = 0.003F;
            this.textBox282.Width = 0.8130001F;
            // 
            // groupHeaderSerie
            // 
            this.groupHeaderSerie.Height = 0F;
            this.groupHeaderSerie.Name = "groupHeaderSerie";
            // 
            // groupFooterSerie
            // 
            this.groupFooterSerie.Height = 0F;
            this.groupFooterSerie.Name = "groupFooterSerie";
            // 
            // groupCrediContado
            // 
            this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
            this.groupCrediContado.Height = 0.14F;
            this.groupCrediContado.Name = "groupCrediContado";
            this.groupCrediContado.Visible = false;
            // 
            // txtCrediContado
            // 
            this.txtCrediContado.DataField = "PagoA";
            this.txtCrediContado.Height = 0.14F;
            this.txtCrediContado.Left = 0F;
            this.txtCrediContado.Name = "txtCrediContado";
            this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtCrediContado.Text = null;
            this.txtCrediContado.Top = 0F;
            this.txtCrediContado.Width = 8.342F;
            // 
            // groupFooterCrediContado
            // 
            this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.txtPagIVA,
            this.lblPagExento,
            this.lblPagIVA,
            this.txtPagIEPS,
            this.txtPagISRRet,
            this.lblPagIEPS,
            this.lblPagISRRet,
            this.txtPagIVARet,
            this.lblPagIVARet,
            this.textBox138,
            this.txtPagExento,
            this.txtPagTasa0,
            this.lblTotalGlobalPag,
            this.txtPagTotalGlobal,
            this.txtRegistrosPag,
            this.txtSubTotalGlobalPag,
            this.lblPagTotalGlobal,
            this.lblPagDescGlobal,
            this.txtPagDescGlobal,
            this.txtPagGravado,
            this.lblPagIEPSesp,
            this.txtPagIEPSesp,
            this.txtCantidadPag,
            this.textBox156,
            this.txtComprobantesPag,
            this.lblPagTasa0,
            this.lblPagGravadoIVA,
            this.textBox161,
            this.textBox162,
            this.textBox163,
            this.textBox164,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox287,
            this.textBox288});
            this.groupFooterCrediContado.Height = 1.164F;
            this.groupFooterCrediContado.Name = "groupFooterCrediContado";
            this.groupFooterCrediContado.Visible = false;
            this.groupFooterCrediContado.Format += new System.EventHandler(this.groupFooterCrediContado_Format);
            // 
            // textBox123
            // 
            this.textBox123.CanShrink = true;
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 0.829F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox123.Text = "Total Forma Pago.";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 1.087F;
            // 
            // txtPagIVA
            // 
            this.txtPagIVA.CanShrink = true;
            this.txtPagIVA.Height = 0.14F;
            this.txtPagIVA.Left = 6.659999F;
            this.txtPagIVA.Name = "txtPagIVA";
            this.txtPagIVA.OutputFormat = resources.GetString("txtPagIVA.OutputFormat");
            this.txtPagIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagIVA.Text = null;
            this.txtPagIVA.Top = 0.434F;
            this.txtPagIVA.Width = 0.851F;
            // 
            // lblPagExento
            // 
            this.lblPagExento.CanShrink = true;
            this.lblPagExento.Height = 0.14F;
            this.lblPagExento.Left = 0F;
            this.lblPagExento.Name = "lblPagExento";
            this.lblPagExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblPagExento.Text = "Subtotal Exento IVA:";
            this.lblPagExento.Top = 1.024F;
            this.lblPagExento.Visible = false;
            this.lblPagExento.Width = 1.198F;
            // 
            // lblPagIVA
            // 
            this.lblPagIVA.CanShrink = true;
            this.lblPagIVA.Height = 0.14F;
            this.lblPagIVA.Left = 2.258F;
            this.lblPagIVA.Name = "lblPagIVA";
            this.lblPagIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblPagIVA.Text = "I.V.A.:";
            this.lblPagIVA.Top = 0.434F;
            this.lblPagIVA.Width = 2.516F;
            // 
            // txtPagIEPS
            // 
            this.txtPagIEPS.CanShrink = true;
            this.txtPagIEPS.Height = 0.14F;
            this.txtPagIEPS.Left = 6.659999F;
            this.txtPagIEPS.Name = "txtPagIEPS";
            this.txtPagIEPS.OutputFormat = resources.GetString("txtPagIEPS.OutputFormat");
            this.txtPagIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagIEPS.Text = null;
            this.txtPagIEPS.Top = 0.29F;
            this.txtPagIEPS.Width = 0.851F;
            // 
            // txtPagISRRet
            // 
            this.txtPagISRRet.CanShrink = true;
            this.txtPagISRRet.Height = 0.14F;
            this.txtPagISRRet.Left = 6.659999F;
            this.txtPagISRRet.Name = "txtPagISRRet";
            this.txtPagISRRet.OutputFormat = resources.GetString("txtPagISRRet.OutputFormat");
            this.txtPagISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagISRRet.Text = null;
            this.txtPagISRRet.Top = 0.582F;
            this.txtPagISRRet.Width = 0.851F;
            // 
            // lblPagIEPS
            // 
            this.lblPagIEPS.CanShrink = true;
            this.lblPagIEPS.Height = 0.14F;
            this.lblPagIEPS.Left = 2.258F;
            this.lblPagIEPS.Name = "lblPagIEPS";
            this.lblPagIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblPagIEPS.Text = "I.E.P.S.:";
            this.lblPagIEPS.Top = 0.29F;
            this.lblPagIEPS.Width = 2.516F;
            // 
            // lblPagISRRet
            // 
            this.lblPagISRRet.CanShrink = true;
            this.lblPagISRRet.Height = 0.14F;
            this.lblPagISRRet.Left = 2.258F;
            this.lblPagISRRet.Name = "lblPagISRRet";
            this.lblPagISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblPagISRRet.Text = "ISR Retenido:";
            this.lblPagISRRet.Top = 0.582F;
            this.lblPagISRRet.Width = 2.516F;
            // 
            // txtPagIVARet
            // 
            this.txtPagIVARet.CanShrink = true;
            this.txtPagIVARet.Height = 0.14F;
            this.txtPagIVARet.Left = 6.659999F;
            this.txtPagIVARet.Name = "txtPagIVARet";
            this.txtPagIVARet.OutputFormat = resources.GetString("txtPagIVARet.OutputFormat");
            this.txtPagIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagIVARet.Text = null;
            this.txtPagIVARet.Top = 0.724F;
            this.txtPagIVARet.Width = 0.851F;
            // 
            // lblPagIVARet
            // 
            this.lblPagIVARet.CanShrink = true;
            this.lblPagIVARet.Height = 0.14F;
            this.lblPagIVARet.Left = 2.258F;
            this.lblPagIVARet.Name = "lblPagIVARet";
            this.lblPagIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblPagIVARet.Text = "IVA Retenido:";
            this.lblPagIVARet.Top = 0.724F;
            this.lblPagIVARet.Width = 2.516F;
            // 
            // textBox138
            // 
            this.textBox138.CanShrink = true;
            this.textBox138.Height = 0.14F;
            this.textBox138.Left = 3.163F;
            this.textBox138.Name = "textBox138";
            this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox138.Text = "Renglones:";
            this.textBox138.Top = 0F;
            this.textBox138.Width = 0.6080002F;
            // 
            // txtPagExento
            // 
            this.txtPagExento.CanShrink = true;
            this.txtPagExento.Height = 0.14F;
            this.txtPagExento.Left = 1.206F;
            this.txtPagExento.Name = "txtPagExento";
            this.txtPagExento.OutputFormat = resources.GetString("txtPagExento.OutputFormat");
            this.txtPagExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagExento.Text = null;
            this.txtPagExento.Top = 1.024F;
            this.txtPagExento.Width = 1.02F;
            // 
            // txtPagTasa0
            // 
            this.txtPagTasa0.CanShrink = true;
            this.txtPagTasa0.Height = 0.14F;
            this.txtPagTasa0.Left = 3.443F;
            this.txtPagTasa0.Name = "txtPagTasa0";
            this.txtPagTasa0.OutputFormat = resources.GetString("txtPagTasa0.OutputFormat");
            this.txtPagTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagTasa0.Text = null;
            this.txtPagTasa0.Top = 1.024F;
            this.txtPagTasa0.Width = 1.02F;
            // 
            // lblTotalGlobalPag
            // 
            this.lblTotalGlobalPag.CanShrink = true;
            this.lblTotalGlobalPag.Height = 0.14F;
            this.lblTotalGlobalPag.Left = 4.2159886F;
            this.lblTotalGlobalPag.Name = "lblTotalGlobalPag";
            this.lblTotalGlobalPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTotalGlobalPag.Text = "SubTotal:";
            this.lblTotalGlobalPag.Top = 0F;
            this.lblTotalGlobalPag.Width = 0.5529999F;
            // 
            // txtPagTotalGlobal
            // 
            this.txtPagTotalGlobal.CanShrink = true;
            this.txtPagTotalGlobal.DataField = "VentadetalleTotal";
            this.txtPagTotalGlobal.Height = 0.14F;
            this.txtPagTotalGlobal.Left = 6.49F;
            this.txtPagTotalGlobal.Name = "txtPagTotalGlobal";
            this.txtPagTotalGlobal.OutputFormat = resources.GetString("txtPagTotalGlobal.OutputFormat");
            this.txtPagTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPagTotalGlobal.SummaryGroup = "groupCrediContado";
            this.txtPagTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPagTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPagTotalGlobal.Text = null;
            this.txtPagTotalGlobal.Top = 0.874F;
            this.txtPagTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosPag
            // 
            this.txtRegistrosPag.CanShrink = true;
            this.txtRegistrosPag.DataField = "IdDetalle";
            this.txtRegistrosPag.DistinctField = "IdDetalle";
            this.txtRegistrosPag.Height = 0.14F;
            this.txtRegistrosPag.Left = 3.787F;
            this.txtRegistrosPag.Name = "txtRegistrosPag";
            this.txtRegistrosPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosPag.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosPag.SummaryGroup = "groupHeaderArticulo";
            this.txtRegistrosPag.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosPag.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosPag.Text = null;
            this.txtRegistrosPag.Top = 0F;
            this.txtRegistrosPag.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalPag
            // 
            this.txtSubTotalGlobalPag.CanShrink = true;
            this.txtSubTotalGlobalPag.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalPag.Height = 0.14F;
            this.txtSubTotalGlobalPag.Left = 6.49F;
            this.txtSubTotalGlobalPag.Name = "txtSubTotalGlobalPag";
            this.txtSubTotalGlobalPag.OutputFormat = resources.GetString("txtSubTotalGlobalPag.OutputFormat");
            this.txtSubTotalGlobalPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubTotalGlobalPag.SummaryGroup = "groupCrediContado";
            this.txtSubTotalGlobalPag.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalPag.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalPag.Text = null;
            this.txtSubTotalGlobalPag.Top = 0F;
            this.txtSubTotalGlobalPag.Width = 1.018F;
            // 
            // lblPagTotalGlobal
            // 
            this.lblPagTotalGlobal.CanShrink = true;
            this.lblPagTotalGlobal.Height = 0.14F;
            this.lblPagTotalGlobal.Left = 2.258F;
            this.lblPagTotalGlobal.Name = "lblPagTotalGlobal";
            this.lblPagTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblPagTotalGlobal.Text = "Total:";
            this.lblPagTotalGlobal.Top = 0.874F;
            this.lblPagTotalGlobal.Width = 2.516F;
            // 
            // lblPagDescGlobal
            // 
            this.lblPagDescGlobal.CanShrink = true;
            this.lblPagDescGlobal.Height = 0.14F;
            this.lblPagDescGlobal.Left = 2.258F;
            this.lblPagDescGlobal.Name = "lblPagDescGlobal";
            this.lblPagDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblPagDescGlobal.Text = "Descuento Global:";
            this.lblPagDescGlobal.Top = 0.143F;
            this.lblPagDescGlobal.Width = 2.516F;
            // 
            // txtPagDescGlobal
            // 
            this.txtPagDescGlobal.CanShrink = true;
            this.txtPagDescGlobal.Height = 0.14F;
            this.txtPagDescGlobal.Left = 6.659999F;
            this.txtPagDescGlobal.Name = "txtPagDescGlobal";
            this.txtPagDescGlobal.OutputFormat = resources.GetString("txtPagDescGlobal.OutputFormat");
            this.txtPagDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPagDescGlobal.Text = null;
            this.txtPagDescGlobal.Top = 0.143F;
            this.txtPagDescGlobal.Width = 0.851F;
            // 
            // txtPagGravado
            // 
            this.txtPagGravado.CanShrink = true;
            this.txtPagGravado.Height = 0.14F;
            this.txtPagGravado.Left = 5.781001F;
            this.txtPagGravado.Name = "txtPagGravado";
            this.txtPagGravado.OutputFormat = resources.GetString("txtPagGravado.OutputFormat");
            this.txtPagGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPagGravado.Text = null;
            this.txtPagGravado.Top = 1.024F;
            this.txtPagGravado.Width = 1.02F;
            // 
            // lblPagIEPSesp
            // 
            this.lblPagIEPSesp.CanShrink = true;
            this.lblPagIEPSesp.Height = 0.14F;
            this.lblPagIEPSesp.Left = 6.834F;
            this.lblPagIEPSesp.Name = "lblPagIEPSesp";
            this.lblPagIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblPagIEPSesp.Text = "IEPS:";
            this.lblPagIEPSesp.Top = 1.024F;
            this.lblPagIEPSesp.Visible = false;
            this.lblPagIEPSesp.Width = 0.32F;
            // 
            // txtPagIEPSesp
            // 
            this.txtPagIEPSesp.CanShrink = true;
            this.txtPagIEPSesp.Height = 0.14F;
            this.txtPagIEPSesp.Left = 7.169F;
            this.txtPagIEPSesp.Name = "txtPagIEPSesp";
            this.txtPagIEPSesp.OutputFormat = resources.GetString("txtPagIEPSesp.OutputFormat");
            this.txtPagIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtPagIEPSesp.Text = null;
            this.txtPagIEPSesp.Top = 1.024F;
            this.txtPagIEPSesp.Visible = false;
            this.txtPagIEPSesp.Width = 1.02F;
            // 
            // txtCantidadPag
            // 
            this.txtCantidadPag.CanShrink = true;
            this.txtCantidadPag.DataField = "VentaDetalleCantidad1";
            this.txtCantidadPag.Height = 0.14F;
            this.txtCantidadPag.Left = 4.875F;
            this.txtCantidadPag.MultiLine = false;
            this.txtCantidadPag.Name = "txtCantidadPag";
            this.txtCantidadPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadPag.SummaryGroup = "groupCrediContado";
            this.txtCantidadPag.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPag.Text = "123456789012";
            this.txtCantidadPag.Top = 0F;
            this.txtCantidadPag.Width = 0.728F;
            // 
            // textBox156
            // 
            this.textBox156.CanShrink = true;
            this.textBox156.Height = 0.14F;
            this.textBox156.Left = 1.951F;
            this.textBox156.Name = "textBox156";
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox156.Text = "Comprobantes:";
            this.textBox156.Top = 0F;
            this.textBox156.Width = 0.7970001F;
            // 
            // txtComprobantesPag
            // 
            this.txtComprobantesPag.CanShrink = true;
            this.txtComprobantesPag.DataField = "IdVenta";
            this.txtComprobantesPag.DistinctField = "IdVenta";
            this.txtComprobantesPag.Height = 0.14F;
            this.txtComprobantesPag.Left = 2.774F;
            this.txtComprobantesPag.Name = "txtComprobantesPag";
            this.txtComprobantesPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesPag.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesPag.SummaryGroup = "groupCrediContado";
            this.txtComprobantesPag.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesPag.Text = null;
            this.txtComprobantesPag.Top = 0F;
            this.txtComprobantesPag.Width = 0.373F;
            // 
            // lblPagTasa0
            // 
            this.lblPagTasa0.CanShrink = true;
            this.lblPagTasa0.Height = 0.14F;
            this.lblPagTasa0.Left = 2.258F;
            this.lblPagTasa0.Name = "lblPagTasa0";
            this.lblPagTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblPagTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblPagTasa0.Top = 1.024F;
            this.lblPagTasa0.Visible = false;
            this.lblPagTasa0.Width = 1.17F;
            // 
            // lblPagGravadoIVA
            // 
            this.lblPagGravadoIVA.CanShrink = true;
            this.lblPagGravadoIVA.Height = 0.14F;
            this.lblPagGravadoIVA.Left = 4.525F;
            this.lblPagGravadoIVA.Name = "lblPagGravadoIVA";
            this.lblPagGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblPagGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblPagGravadoIVA.Top = 1.024F;
            this.lblPagGravadoIVA.Visible = false;
            this.lblPagGravadoIVA.Width = 1.253F;
            // 
            // textBox161
            // 
            this.textBox161.DataField = ".";
            this.textBox161.Height = 0.14F;
            this.textBox161.Left = 7.525F;
            this.textBox161.Name = "textBox161";
            this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
            this.textBox161.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox161.Text = null;
            this.textBox161.Top = 0F;
            this.textBox161.Width = 0.03300017F;
            // 
            // textBox162
            // 
            this.textBox162.DataField = ".";
            this.textBox162.Height = 0.14F;
            this.textBox162.Left = 7.525F;
            this.textBox162.Name = "textBox162";
        }
		#endregion
	}
}
