/*
 * Sets position, style, data binding and per-group running totals for the report's folio,
 * payment-type and user footer controls, and hooks their Format handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq.Expressions;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport {
		#region ActiveReport Designer generated code

/// <summary>
/// Summary boxes subtotal or distinct-count within the group named by SummaryGroup, and number
/// formats are read from the report's resources.
/// </summary>
private void InitializeComponentPart8()
		{
System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
// 
// lblFolExento
// 
this.lblFolExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.lblFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.txtFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
this.textBox148.Text = "123";
this.textBox148.Top = 0F;
this.textBox148.Width = 0.263F;
// 
// txtCantidadFol
// 
this.txtCantidadFol.CanShrink = true;
this.txtCantidadFol.DataField = "VentaDetalleCantidad1";
this.txtCantidadFol.Height = 0.14F;
this.txtCantidadFol.Left = 4.985003F;
this.txtCantidadFol.MultiLine = false;
this.txtCantidadFol.Name = "txtCantidadFol";
this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.lblFolTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.lblFolGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
this.lblFolGravadoIVA.Text = "Subtotal Gravado IVA:";
this.lblFolGravadoIVA.Top = 1.024F;
this.lblFolGravadoIVA.Visible = false;
this.lblFolGravadoIVA.Width = 1.242998F;
// 
// textBox3
// 
this.textBox3.DataField = ".";
this.textBox3.Height = 0.14F;
this.textBox3.Left = 8.176001F;
this.textBox3.Name = "textBox3";
this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox3.Text = null;
this.textBox3.Top = 0F;
this.textBox3.Width = 0.03300017F;
// 
// textBox4
// 
this.textBox4.DataField = ".";
this.textBox4.Height = 0.14F;
this.textBox4.Left = 8.176001F;
this.textBox4.Name = "textBox4";
this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox4.Text = null;
this.textBox4.Top = 0.434F;
this.textBox4.Width = 0.03300017F;
// 
// textBox6
// 
this.textBox6.DataField = ".";
this.textBox6.Height = 0.14F;
this.textBox6.Left = 8.176001F;
this.textBox6.Name = "textBox6";
this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox6.Text = null;
this.textBox6.Top = 0.874F;
this.textBox6.Width = 0.03300017F;
// 
// textBox31
// 
this.textBox31.DataField = ".";
this.textBox31.Height = 0.14F;
this.textBox31.Left = 8.176001F;
this.textBox31.Name = "textBox31";
this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox31.Text = null;
this.textBox31.Top = 0.143F;
this.textBox31.Width = 0.03300017F;
// 
// textBox32
// 
this.textBox32.DataField = ".";
this.textBox32.Height = 0.14F;
this.textBox32.Left = 8.176001F;
this.textBox32.Name = "textBox32";
this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox32.Text = null;
this.textBox32.Top = 0.29F;
this.textBox32.Width = 0.03300017F;
// 
// textBox33
// 
this.textBox33.DataField = ".";
this.textBox33.Height = 0.14F;
this.textBox33.Left = 8.176001F;
this.textBox33.Name = "textBox33";
this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox33.Text = null;
this.textBox33.Top = 0.582F;
this.textBox33.Width = 0.03300017F;
// 
// textBox38
// 
this.textBox38.DataField = ".";
this.textBox38.Height = 0.14F;
this.textBox38.Left = 8.176001F;
this.textBox38.Name = "textBox38";
this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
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
            this.textBox288,
            this.textBox318});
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
this.txtPagIVA.Left = 6.902F;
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
this.lblPagExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
this.lblPagExento.Text = "Subtotal Exento IVA:";
this.lblPagExento.Top = 1.024F;
this.lblPagExento.Visible = false;
this.lblPagExento.Width = 1.198F;
// 
// lblPagIVA
// 
this.lblPagIVA.CanShrink = true;
this.lblPagIVA.Height = 0.14F;
this.lblPagIVA.Left = 5.623F;
this.lblPagIVA.Name = "lblPagIVA";
this.lblPagIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblPagIVA.Text = "I.V.A.:";
this.lblPagIVA.Top = 0.434F;
this.lblPagIVA.Width = 0.9810004F;
// 
// txtPagIEPS
// 
this.txtPagIEPS.CanShrink = true;
this.txtPagIEPS.Height = 0.14F;
this.txtPagIEPS.Left = 6.902F;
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
this.txtPagISRRet.Left = 6.902F;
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
this.lblPagIEPS.Left = 5.623F;
this.lblPagIEPS.Name = "lblPagIEPS";
this.lblPagIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblPagIEPS.Text = "I.E.P.S.:";
this.lblPagIEPS.Top = 0.29F;
this.lblPagIEPS.Width = 0.9810004F;
// 
// lblPagISRRet
// 
this.lblPagISRRet.CanShrink = true;
this.lblPagISRRet.Height = 0.14F;
this.lblPagISRRet.Left = 5.623F;
this.lblPagISRRet.Name = "lblPagISRRet";
this.lblPagISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblPagISRRet.Text = "ISR Retenido:";
this.lblPagISRRet.Top = 0.582F;
this.lblPagISRRet.Width = 0.9810004F;
// 
// txtPagIVARet
// 
this.txtPagIVARet.CanShrink = true;
this.txtPagIVARet.Height = 0.14F;
this.txtPagIVARet.Left = 6.902F;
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
this.lblPagIVARet.Left = 5.623F;
this.lblPagIVARet.Name = "lblPagIVARet";
this.lblPagIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblPagIVARet.Text = "IVA Retenido:";
this.lblPagIVARet.Top = 0.724F;
this.lblPagIVARet.Width = 0.9810004F;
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
this.lblTotalGlobalPag.Left = 6.056025F;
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
this.txtPagTotalGlobal.Left = 6.735F;
this.txtPagTotalGlobal.Name = "txtPagTotalGlobal";
this.txtPagTotalGlobal.OutputFormat = resources.GetString("txtPagTotalGlobal.OutputFormat");
this.txtPagTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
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
this.txtSubTotalGlobalPag.Left = 6.735F;
this.txtSubTotalGlobalPag.Name = "txtSubTotalGlobalPag";
this.txtSubTotalGlobalPag.OutputFormat = resources.GetString("txtSubTotalGlobalPag.OutputFormat");
this.txtSubTotalGlobalPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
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
this.lblPagTotalGlobal.Left = 5.623F;
this.lblPagTotalGlobal.Name = "lblPagTotalGlobal";
this.lblPagTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
this.lblPagTotalGlobal.Text = "Total:";
this.lblPagTotalGlobal.Top = 0.874F;
this.lblPagTotalGlobal.Width = 0.9810004F;
// 
// lblPagDescGlobal
// 
this.lblPagDescGlobal.CanShrink = true;
this.lblPagDescGlobal.Height = 0.14F;
this.lblPagDescGlobal.Left = 5.623F;
this.lblPagDescGlobal.Name = "lblPagDescGlobal";
this.lblPagDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
this.lblPagDescGlobal.Text = "Descuento Global:";
this.lblPagDescGlobal.Top = 0.143F;
this.lblPagDescGlobal.Width = 0.9810004F;
// 
// txtPagDescGlobal
// 
this.txtPagDescGlobal.CanShrink = true;
this.txtPagDescGlobal.Height = 0.14F;
this.txtPagDescGlobal.Left = 6.902F;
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
this.txtPagGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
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
this.lblPagIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.txtPagIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.txtCantidadPag.Left = 4.985003F;
this.txtCantidadPag.MultiLine = false;
this.txtCantidadPag.Name = "txtCantidadPag";
this.txtCantidadPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.lblPagTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
this.textBox161.Left = 8.176001F;
this.textBox161.Name = "textBox161";
this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
this.textBox161.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox161.Text = null;
this.textBox161.Top = 0F;
this.textBox161.Width = 0.03300017F;
// 
// textBox162
// 
this.textBox162.DataField = ".";
this.textBox162.Height = 0.14F;
this.textBox162.Left = 8.176001F;
this.textBox162.Name = "textBox162";
this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
this.textBox162.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox162.Text = null;
this.textBox162.Top = 0.434F;
this.textBox162.Width = 0.03300017F;
// 
// textBox163
// 
this.textBox163.DataField = ".";
this.textBox163.Height = 0.14F;
this.textBox163.Left = 8.176001F;
this.textBox163.Name = "textBox163";
this.textBox163.OutputFormat = resources.GetString("textBox163.OutputFormat");
this.textBox163.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox163.Text = null;
this.textBox163.Top = 0.874F;
this.textBox163.Width = 0.03300017F;
// 
// textBox164
// 
this.textBox164.DataField = ".";
this.textBox164.Height = 0.14F;
this.textBox164.Left = 8.176001F;
this.textBox164.Name = "textBox164";
this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
this.textBox164.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox164.Text = null;
this.textBox164.Top = 0.143F;
this.textBox164.Width = 0.03300017F;
// 
// textBox165
// 
this.textBox165.DataField = ".";
this.textBox165.Height = 0.14F;
this.textBox165.Left = 8.176001F;
this.textBox165.Name = "textBox165";
this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
this.textBox165.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox165.Text = null;
this.textBox165.Top = 0.29F;
this.textBox165.Width = 0.03300017F;
// 
// textBox166
// 
this.textBox166.DataField = ".";
this.textBox166.Height = 0.14F;
this.textBox166.Left = 8.176001F;
this.textBox166.Name = "textBox166";
this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
this.textBox166.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox166.Text = null;
this.textBox166.Top = 0.582F;
this.textBox166.Width = 0.03300017F;
// 
// textBox167
// 
this.textBox167.DataField = ".";
this.textBox167.Height = 0.14F;
this.textBox167.Left = 8.176001F;
this.textBox167.Name = "textBox167";
this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
this.textBox167.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
this.textBox167.Text = null;
this.textBox167.Top = 0.724F;
this.textBox167.Width = 0.03300017F;
// 
// textBox287
// 
this.textBox287.CanShrink = true;
this.textBox287.DataField = "TotalKilosDetalle";
this.textBox287.Height = 0.14F;
this.textBox287.Left = 1.415F;
this.textBox287.Name = "textBox287";
this.textBox287.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
this.textBox287.SummaryGroup = "groupCrediContado";
this.textBox287.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox287.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox287.Text = null;
this.textBox287.Top = 0.202F;
this.textBox287.Width = 0.813F;
// 
// textBox288
// 
this.textBox288.CanShrink = true;
this.textBox288.Height = 0.14F;
this.textBox288.Left = 0.7440001F;
this.textBox288.Name = "textBox288";
this.textBox288.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
this.textBox288.Text = "Total Kilos:";
this.textBox288.Top = 0.202F;
this.textBox288.Width = 0.6479999F;
// 
// groupHeaderUsuarioElabora
// 
this.groupHeaderUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox118});
this.groupHeaderUsuarioElabora.Height = 0.14F;
this.groupHeaderUsuarioElabora.Name = "groupHeaderUsuarioElabora";
this.groupHeaderUsuarioElabora.Visible = false;
// 
// textBox115
// 
this.textBox115.DataField = "EmpresaClave";
this.textBox115.Height = 0.14F;
this.textBox115.Left = 0F;
this.textBox115.MultiLine = false;
this.textBox115.Name = "textBox115";
this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox115.Text = null;
this.textBox115.Top = 0F;
this.textBox115.Width = 0.28F;
// 
// textBox116
// 
this.textBox116.DataField = "SucursalClave";
this.textBox116.Height = 0.14F;
this.textBox116.Left = 0.29F;
this.textBox116.Name = "textBox116";
this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
this.textBox116.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox116.Text = null;
this.textBox116.Top = 0F;
this.textBox116.Width = 0.24F;
// 
// textBox117
// 
this.textBox117.DataField = "UsuarioElaboraClave";
this.textBox117.Height = 0.14F;
this.textBox117.Left = 0.854F;
this.textBox117.Name = "textBox117";
this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
this.textBox117.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
this.textBox117.Text = null;
this.textBox117.Top = 0F;
this.textBox117.Width = 0.443F;
// 
// textBox118
// 
this.textBox118.DataField = "UsuarioElaboraNombre";
this.textBox118.Height = 0.14F;
this.textBox118.Left = 1.362F;
this.textBox118.Name = "textBox118";
this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
this.textBox118.Text = null;
this.textBox118.Top = 0F;
this.textBox118.Width = 6.98F;
// 
// groupFooterUsuarioElabora
// 
this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox124,
            this.txtUsuIVA,
            this.lblUsuExento,
            this.lblUsuIVA,
            this.txtUsuIEPS,
            this.txtUsuISRRet,
            this.lblUsuIEPS,
            this.lblUsuISRRet,
            this.txtUsuIVARet,
            this.lblUsuIVARet,
            this.textBox141,
            this.txtUsuExento,
            this.txtUsuTasa0,
            this.textBox144,
            this.txtUsuTotalGlobal,
            this.txtRegistrosUsu,
            this.txtSubTotalGlobalUsu,
            this.lblUsuTotalGlobal,
            this.lblUsuDescGlobal,
            this.txtUsuDescGlobal,
            this.txtUsuGravado,
            this.lblUsuIEPSesp,
            this.txtUsuIEPSesp,
            this.txtCantidadUsu,
            this.textBox160,
            this.txtComprobantesUsu,
            this.lblUsuTasa0,
            this.lblUsuGravadoIVA,
            this.textBox171,
            this.textBox172,
            this.textBox173,
            this.textBox174,
            this.textBox175,
            this.textBox176,
            this.textBox177,
            this.textBox295,
            this.textBox296,
            this.textBox314});
this.groupFooterUsuarioElabora.Height = 1.164F;
this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
this.groupFooterUsuarioElabora.Visible = false;
this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
// 
// textBox124
// 
this.textBox124.CanShrink = true;
this.textBox124.Height = 0.14F;
this.textBox124.Left = 0.829F;
this.textBox124.Name = "textBox124";
this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.textBox124.Text = "Total Usuario Elab.";
this.textBox124.Top = 0F;
this.textBox124.Width = 1.087F;
// 
// txtUsuIVA
// 
this.txtUsuIVA.CanShrink = true;
this.txtUsuIVA.Height = 0.14F;
this.txtUsuIVA.Left = 6.902F;
this.txtUsuIVA.Name = "txtUsuIVA";
this.txtUsuIVA.OutputFormat = resources.GetString("txtUsuIVA.OutputFormat");
this.txtUsuIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuIVA.Text = null;
this.txtUsuIVA.Top = 0.434F;
this.txtUsuIVA.Width = 0.851F;
// 
// lblUsuExento
// 
this.lblUsuExento.CanShrink = true;
this.lblUsuExento.Height = 0.14F;
this.lblUsuExento.Left = 0F;
this.lblUsuExento.Name = "lblUsuExento";
this.lblUsuExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
this.lblUsuExento.Text = "Subtotal Exento IVA:";
this.lblUsuExento.Top = 1.024F;
this.lblUsuExento.Visible = false;
this.lblUsuExento.Width = 1.198F;
// 
// lblUsuIVA
// 
this.lblUsuIVA.CanShrink = true;
this.lblUsuIVA.Height = 0.14F;
this.lblUsuIVA.Left = 5.623F;
this.lblUsuIVA.Name = "lblUsuIVA";
this.lblUsuIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblUsuIVA.Text = "I.V.A.:";
this.lblUsuIVA.Top = 0.434F;
this.lblUsuIVA.Width = 0.9810004F;
// 
// txtUsuIEPS
// 
this.txtUsuIEPS.CanShrink = true;
this.txtUsuIEPS.Height = 0.14F;
this.txtUsuIEPS.Left = 6.902F;
this.txtUsuIEPS.Name = "txtUsuIEPS";
this.txtUsuIEPS.OutputFormat = resources.GetString("txtUsuIEPS.OutputFormat");
this.txtUsuIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuIEPS.Text = null;
this.txtUsuIEPS.Top = 0.29F;
this.txtUsuIEPS.Width = 0.851F;
// 
// txtUsuISRRet
// 
this.txtUsuISRRet.CanShrink = true;
this.txtUsuISRRet.Height = 0.14F;
this.txtUsuISRRet.Left = 6.902F;
this.txtUsuISRRet.Name = "txtUsuISRRet";
this.txtUsuISRRet.OutputFormat = resources.GetString("txtUsuISRRet.OutputFormat");
this.txtUsuISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuISRRet.Text = null;
this.txtUsuISRRet.Top = 0.582F;
this.txtUsuISRRet.Width = 0.851F;
// 
// lblUsuIEPS
// 
this.lblUsuIEPS.CanShrink = true;
this.lblUsuIEPS.Height = 0.14F;
this.lblUsuIEPS.Left = 5.623F;
this.lblUsuIEPS.Name = "lblUsuIEPS";
this.lblUsuIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblUsuIEPS.Text = "I.E.P.S.:";
this.lblUsuIEPS.Top = 0.29F;
this.lblUsuIEPS.Width = 0.9810004F;
// 
// lblUsuISRRet
// 
this.lblUsuISRRet.CanShrink = true;
this.lblUsuISRRet.Height = 0.14F;
this.lblUsuISRRet.Left = 5.623F;
this.lblUsuISRRet.Name = "lblUsuISRRet";
this.lblUsuISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblUsuISRRet.Text = "ISR Retenido:";
this.lblUsuISRRet.Top = 0.582F;
this.lblUsuISRRet.Width = 0.9810004F;
// 
// txtUsuIVARet
// 
this.txtUsuIVARet.CanShrink = true;
this.txtUsuIVARet.Height = 0.14F;
this.txtUsuIVARet.Left = 6.902F;
this.txtUsuIVARet.Name = "txtUsuIVARet";
this.txtUsuIVARet.OutputFormat = resources.GetString("txtUsuIVARet.OutputFormat");
this.txtUsuIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuIVARet.Text = null;
this.txtUsuIVARet.Top = 0.724F;
this.txtUsuIVARet.Width = 0.851F;
// 
// lblUsuIVARet
// 
this.lblUsuIVARet.CanShrink = true;
this.lblUsuIVARet.Height = 0.14F;
this.lblUsuIVARet.Left = 5.623F;
this.lblUsuIVARet.Name = "lblUsuIVARet";
this.lblUsuIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.lblUsuIVARet.Text = "IVA Retenido:";
this.lblUsuIVARet.Top = 0.724F;
this.lblUsuIVARet.Width = 0.9810004F;
// 
// textBox141
// 
this.textBox141.CanShrink = true;
this.textBox141.Height = 0.14F;
this.textBox141.Left = 3.163F;
this.textBox141.Name = "textBox141";
this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
this.textBox141.Text = "Renglones:";
this.textBox141.Top = 0F;
this.textBox141.Width = 0.6080002F;
// 
// txtUsuExento
// 
this.txtUsuExento.CanShrink = true;
this.txtUsuExento.Height = 0.14F;
this.txtUsuExento.Left = 1.206F;
this.txtUsuExento.Name = "txtUsuExento";
this.txtUsuExento.OutputFormat = resources.GetString("txtUsuExento.OutputFormat");
this.txtUsuExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuExento.Text = null;
this.txtUsuExento.Top = 1.024F;
this.txtUsuExento.Width = 1.02F;
// 
// txtUsuTasa0
// 
this.txtUsuTasa0.CanShrink = true;
this.txtUsuTasa0.Height = 0.14F;
this.txtUsuTasa0.Left = 3.443F;
this.txtUsuTasa0.Name = "txtUsuTasa0";
this.txtUsuTasa0.OutputFormat = resources.GetString("txtUsuTasa0.OutputFormat");
this.txtUsuTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
this.txtUsuTasa0.Text = null;
this.txtUsuTasa0.Top = 1.024F;
this.txtUsuTasa0.Width = 1.02F;
// 
// textBox144
// 
this.textBox144.CanShrink = true;
this.textBox144.Height = 0.14F;
this.textBox144.Left = 6.056025F;
this.textBox144.Name = "textBox144";
this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
this.textBox144.Text = "SubTotal:";
this.textBox144.Top = 0F;
this.textBox144.Width = 0.5529999F;
// 
// txtUsuTotalGlobal
// 
this.txtUsuTotalGlobal.CanShrink = true;
this.txtUsuTotalGlobal.DataField = "VentadetalleTotal";
		}

		#endregion
}
}
