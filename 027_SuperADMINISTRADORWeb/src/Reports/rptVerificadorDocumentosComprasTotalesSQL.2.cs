/*
 * Lays out the report's column headings, invoice group rows, branch header and the branch and
 * grand-total footers by setting each control's position, style, bound field and summary settings,
 * and wires the section event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using System.Web.Routing;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
    {

        #region ActiveReports Designer generated code

        /// <summary>
        /// Footer counts use DCount over distinct IdCompra or IdDetalle values, so repeated rows
        /// for one document are counted once.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosComprasTotalesSQL));
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "N o m b r e";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 2.089F;
            // 
            // lblClaseInv
            // 
            this.lblClaseInv.CanShrink = true;
            this.lblClaseInv.Height = 0.14F;
            this.lblClaseInv.Left = 7.285F;
            this.lblClaseInv.Name = "lblClaseInv";
            this.lblClaseInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblClaseInv.Text = "CInv";
            this.lblClaseInv.Top = 0F;
            this.lblClaseInv.Width = 0.2800001F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.799F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "SerieFolio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.729F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 1.98F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox46.Text = "Hora";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.3100002F;
            // 
            // lblMoneda
            // 
            this.lblMoneda.CanShrink = true;
            this.lblMoneda.Height = 0.14F;
            this.lblMoneda.Left = 6.427F;
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblMoneda.Text = "MonedaTC";
            this.lblMoneda.Top = 0F;
            this.lblMoneda.Width = 0.6600005F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 7.585001F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox57.Text = "Venci";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.5910001F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 5.818F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox44.Text = "FactProv";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.58F;
            // 
            // textBox115
            // 
            this.textBox115.CanShrink = true;
            this.textBox115.Height = 0.14F;
            this.textBox115.Left = 5.076F;
            this.textBox115.Name = "textBox115";
            this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox115.Text = "SerFolioOrig.";
            this.textBox115.Top = 0F;
            this.textBox115.Width = 0.6919999F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.lblGenTotalGlobal,
            this.txtGenTotalGlobal,
            this.lblGenIVA,
            this.lblGenIEPS,
            this.lblGenISRRet,
            this.lblGenIVARet,
            this.txtGenIVA,
            this.txtGenIEPS,
            this.txtGenISRRet,
            this.txtGenIVARet,
            this.txtSubTotalGlobalGen,
            this.lblGenDescGlobal,
            this.txtGenDescGlobal,
            this.textBox158,
            this.textBox98,
            this.txtComprobantesGen,
            this.txtCantidadGen,
            this.textBox105,
            this.textBox106,
            this.textBox110,
            this.textBox111,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox129,
            this.textBox131});
            this.footerEncabezados.Height = 1.164F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.829F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.127F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 3.163F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.628F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.14F;
            this.txtRegistrosGen.Left = 3.817F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.386F;
            // 
            // lblGenTotalGlobal
            // 
            this.lblGenTotalGlobal.CanShrink = true;
            this.lblGenTotalGlobal.Height = 0.14F;
            this.lblGenTotalGlobal.Left = 3.393F;
            this.lblGenTotalGlobal.Name = "lblGenTotalGlobal";
            this.lblGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenTotalGlobal.Text = "Total:";
            this.lblGenTotalGlobal.Top = 0.874F;
            this.lblGenTotalGlobal.Width = 1.376F;
            // 
            // txtGenTotalGlobal
            // 
            this.txtGenTotalGlobal.CanShrink = true;
            this.txtGenTotalGlobal.DataField = "TotalProrra";
            this.txtGenTotalGlobal.Height = 0.14F;
            this.txtGenTotalGlobal.Left = 6.49F;
            this.txtGenTotalGlobal.Name = "txtGenTotalGlobal";
            this.txtGenTotalGlobal.OutputFormat = resources.GetString("txtGenTotalGlobal.OutputFormat");
            this.txtGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenTotalGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenTotalGlobal.Text = null;
            this.txtGenTotalGlobal.Top = 0.874F;
            this.txtGenTotalGlobal.Width = 1.018F;
            // 
            // lblGenIVA
            // 
            this.lblGenIVA.CanShrink = true;
            this.lblGenIVA.Height = 0.14F;
            this.lblGenIVA.Left = 3.397F;
            this.lblGenIVA.Name = "lblGenIVA";
            this.lblGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenIVA.Text = "I.V.A.:";
            this.lblGenIVA.Top = 0.434F;
            this.lblGenIVA.Width = 1.376F;
            // 
            // lblGenIEPS
            // 
            this.lblGenIEPS.CanShrink = true;
            this.lblGenIEPS.Height = 0.14F;
            this.lblGenIEPS.Left = 3.397F;
            this.lblGenIEPS.Name = "lblGenIEPS";
            this.lblGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenIEPS.Text = "I.E.P.S.:";
            this.lblGenIEPS.Top = 0.29F;
            this.lblGenIEPS.Width = 1.376F;
            // 
            // lblGenISRRet
            // 
            this.lblGenISRRet.CanShrink = true;
            this.lblGenISRRet.Height = 0.14F;
            this.lblGenISRRet.Left = 3.397F;
            this.lblGenISRRet.Name = "lblGenISRRet";
            this.lblGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenISRRet.Text = "ISR Retenido:";
            this.lblGenISRRet.Top = 0.582F;
            this.lblGenISRRet.Width = 1.376F;
            // 
            // lblGenIVARet
            // 
            this.lblGenIVARet.CanShrink = true;
            this.lblGenIVARet.Height = 0.14F;
            this.lblGenIVARet.Left = 3.397F;
            this.lblGenIVARet.Name = "lblGenIVARet";
            this.lblGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenIVARet.Text = "IVA Retenido:";
            this.lblGenIVARet.Top = 0.724F;
            this.lblGenIVARet.Width = 1.376F;
            // 
            // txtGenIVA
            // 
            this.txtGenIVA.CanShrink = true;
            this.txtGenIVA.Height = 0.14F;
            this.txtGenIVA.Left = 6.66F;
            this.txtGenIVA.Name = "txtGenIVA";
            this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
            this.txtGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIVA.SummaryGroup = "groupEncabezados";
            this.txtGenIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenIVA.Text = null;
            this.txtGenIVA.Top = 0.434F;
            this.txtGenIVA.Width = 0.851F;
            // 
            // txtGenIEPS
            // 
            this.txtGenIEPS.CanShrink = true;
            this.txtGenIEPS.Height = 0.14F;
            this.txtGenIEPS.Left = 6.66F;
            this.txtGenIEPS.Name = "txtGenIEPS";
            this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
            this.txtGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIEPS.Text = null;
            this.txtGenIEPS.Top = 0.29F;
            this.txtGenIEPS.Width = 0.851F;
            // 
            // txtGenISRRet
            // 
            this.txtGenISRRet.CanShrink = true;
            this.txtGenISRRet.Height = 0.14F;
            this.txtGenISRRet.Left = 6.66F;
            this.txtGenISRRet.Name = "txtGenISRRet";
            this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
            this.txtGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenISRRet.Text = null;
            this.txtGenISRRet.Top = 0.582F;
            this.txtGenISRRet.Width = 0.851F;
            // 
            // txtGenIVARet
            // 
            this.txtGenIVARet.CanShrink = true;
            this.txtGenIVARet.Height = 0.14F;
            this.txtGenIVARet.Left = 6.66F;
            this.txtGenIVARet.Name = "txtGenIVARet";
            this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
            this.txtGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIVARet.Text = null;
            this.txtGenIVARet.Top = 0.724F;
            this.txtGenIVARet.Width = 0.851F;
            // 
            // txtSubTotalGlobalGen
            // 
            this.txtSubTotalGlobalGen.CanShrink = true;
            this.txtSubTotalGlobalGen.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalGen.Height = 0.14F;
            this.txtSubTotalGlobalGen.Left = 6.49F;
            this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
            this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
            this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
            this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalGen.Text = null;
            this.txtSubTotalGlobalGen.Top = 0F;
            this.txtSubTotalGlobalGen.Width = 1.018F;
            // 
            // lblGenDescGlobal
            // 
            this.lblGenDescGlobal.CanShrink = true;
            this.lblGenDescGlobal.Height = 0.14F;
            this.lblGenDescGlobal.Left = 3.397F;
            this.lblGenDescGlobal.Name = "lblGenDescGlobal";
            this.lblGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenDescGlobal.Text = "Descuento Global:";
            this.lblGenDescGlobal.Top = 0.143F;
            this.lblGenDescGlobal.Width = 1.376F;
            // 
            // txtGenDescGlobal
            // 
            this.txtGenDescGlobal.CanShrink = true;
            this.txtGenDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtGenDescGlobal.Height = 0.14F;
            this.txtGenDescGlobal.Left = 6.66F;
            this.txtGenDescGlobal.Name = "txtGenDescGlobal";
            this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
            this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtGenDescGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtGenDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenDescGlobal.Text = null;
            this.txtGenDescGlobal.Top = 0.143F;
            this.txtGenDescGlobal.Width = 0.851F;
            // 
            // textBox158
            // 
            this.textBox158.CanShrink = true;
            this.textBox158.Height = 0.14F;
            this.textBox158.Left = 4.216F;
            this.textBox158.Name = "textBox158";
            this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox158.Text = "Subtotal:";
            this.textBox158.Top = 0F;
            this.textBox158.Width = 0.553F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 1.981F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox98.Text = "Comprobantes:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.869F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "IdCompra";
            this.txtComprobantesGen.DistinctField = "IdCompra";
            this.txtComprobantesGen.Height = 0.14F;
            this.txtComprobantesGen.Left = 2.874F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0F;
            this.txtComprobantesGen.Width = 0.2730001F;
            // 
            // textBox105
            // 
            this.textBox105.CanGrow = false;
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.14F;
            this.textBox105.Left = 7.525001F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.08300035F;
            // 
            // textBox106
            // 
            this.textBox106.CanGrow = false;
            this.textBox106.DataField = ".";
            this.textBox106.Height = 0.14F;
            this.textBox106.Left = 7.525001F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox106.Text = null;
            this.textBox106.Top = 0.143F;
            this.textBox106.Width = 0.08300035F;
            // 
            // textBox110
            // 
            this.textBox110.CanGrow = false;
            this.textBox110.DataField = ".";
            this.textBox110.Height = 0.14F;
            this.textBox110.Left = 7.525001F;
            this.textBox110.Name = "textBox110";
            this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
            this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox110.Text = null;
            this.textBox110.Top = 0.29F;
            this.textBox110.Width = 0.08300035F;
            // 
            // textBox111
            // 
            this.textBox111.CanGrow = false;
            this.textBox111.DataField = ".";
            this.textBox111.Height = 0.14F;
            this.textBox111.Left = 7.525001F;
            this.textBox111.Name = "textBox111";
            this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
            this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox111.Text = null;
            this.textBox111.Top = 0.434F;
            this.textBox111.Width = 0.08300035F;
            // 
            // textBox112
            // 
            this.textBox112.CanGrow = false;
            this.textBox112.DataField = ".";
            this.textBox112.Height = 0.14F;
            this.textBox112.Left = 7.525001F;
            this.textBox112.Name = "textBox112";
            this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
            this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox112.Text = null;
            this.textBox112.Top = 0.582F;
            this.textBox112.Width = 0.08300035F;
            // 
            // textBox113
            // 
            this.textBox113.CanGrow = false;
            this.textBox113.DataField = ".";
            this.textBox113.Height = 0.14F;
            this.textBox113.Left = 7.525001F;
            this.textBox113.Name = "textBox113";
            this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
            this.textBox113.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox113.Text = null;
            this.textBox113.Top = 0.724F;
            this.textBox113.Width = 0.08300035F;
            // 
            // textBox114
            // 
            this.textBox114.CanGrow = false;
            this.textBox114.DataField = ".";
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 7.525001F;
            this.textBox114.Name = "textBox114";
            this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
            this.textBox114.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox114.Text = null;
            this.textBox114.Top = 0.874F;
            this.textBox114.Width = 0.08300035F;
            // 
            // textBox129
            // 
            this.textBox129.CanShrink = true;
            this.textBox129.DataField = "TotalKilos";
            this.textBox129.Height = 0.13F;
            this.textBox129.Left = 2.041F;
            this.textBox129.MultiLine = false;
            this.textBox129.Name = "textBox129";
            this.textBox129.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
                "rtical-align: middle; ddo-char-set: 1";
            this.textBox129.SummaryGroup = "groupEncabezados";
            this.textBox129.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox129.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox129.Text = "123456789012";
            this.textBox129.Top = 0.29F;
            this.textBox129.Width = 0.788F;
            // 
            // textBox131
            // 
            this.textBox131.CanShrink = true;
            this.textBox131.Height = 0.14F;
            this.textBox131.Left = 1.366F;
            this.textBox131.Name = "textBox131";
            this.textBox131.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox131.Text = "Total Kilos:";
            this.textBox131.Top = 0.29F;
            this.textBox131.Width = 0.6580001F;
            // 
            // groupFactura
            // 
            this.groupFactura.CanShrink = true;
            this.groupFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtProveedorClave,
            this.txtProveedorNombre,
            this.txtHora,
            this.txtSerieFolioEst,
            this.txtMoneda,
            this.txtTipoCambio,
            this.txtheader1,
            this.txtCuentaInv,
            this.txtListaPrecio,
            this.textBox58,
            this.textBox47,
            this.textBox116});
            this.groupFactura.DataField = "DocuSerieClave";
            this.groupFactura.Height = 0.1619999F;
            this.groupFactura.Name = "groupFactura";
            this.groupFactura.Format += new System.EventHandler(this.groupFactura_Format);
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanShrink = true;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.263F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanShrink = true;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.278F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSucursal.Text = "123";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.223F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "DocumentoClave";
            this.txtNumeroDocumento.Height = 0.14F;
            this.txtNumeroDocumento.Left = 0.531F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.txtNumeroDocumento.Text = "123";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.243F;
            // 
            // txtFecha
            // 
            this.txtFecha.CanShrink = true;
            this.txtFecha.DataField = "CompraFecha";
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 1.566F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtFecha.Text = "121220";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.4F;
            // 
            // txtProveedorClave
            // 
            this.txtProveedorClave.CanShrink = true;
            this.txtProveedorClave.DataField = "=CompraProveedorClave==\"0\"?\"\":CompraProveedorClave";
            this.txtProveedorClave.Height = 0.14F;
            this.txtProveedorClave.Left = 2.31F;
            this.txtProveedorClave.Name = "txtProveedorClave";
            this.txtProveedorClave.OutputFormat = resources.GetString("txtProveedorClave.OutputFormat");
            this.txtProveedorClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtProveedorClave.Text = "12345";
            this.txtProveedorClave.Top = 0F;
            this.txtProveedorClave.Width = 0.3400001F;
            // 
            // txtProveedorNombre
            // 
            this.txtProveedorNombre.CanShrink = true;
            this.txtProveedorNombre.DataField = "CompraProveedorNombre";
            this.txtProveedorNombre.Height = 0.14F;
            this.txtProveedorNombre.Left = 2.68F;
            this.txtProveedorNombre.Name = "txtProveedorNombre";
            this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtProveedorNombre.Text = "123456789012345678901234567890123456789012";
            this.txtProveedorNombre.Top = 0F;
            this.txtProveedorNombre.Width = 2.089F;
            // 
            // txtHora
            // 
            this.txtHora.CanShrink = true;
            this.txtHora.DataField = "CompraHora";
            this.txtHora.Height = 0.14F;
            this.txtHora.Left = 1.981F;
            this.txtHora.Name = "txtHora";
            this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
            this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtHora.Text = "08:30";
            this.txtHora.Top = 0F;
            this.txtHora.Width = 0.3100002F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= CompraSerie + CompraFolio + (CompraEstado==false? \"C\":\"\" )";
            this.txtSerieFolioEst.Height = 0.14F;
            this.txtSerieFolioEst.Left = 0.799F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.txtSerieFolioEst.Text = "1234567890c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.729F;
            // 
            // txtMoneda
            // 
            this.txtMoneda.CanShrink = true;
            this.txtMoneda.DataField = "=CompraMonedaClave=\"1\"?\"\":CompraMonedaClave";
            this.txtMoneda.Height = 0.14F;
            this.txtMoneda.Left = 6.427001F;
            this.txtMoneda.Name = "txtMoneda";
            this.txtMoneda.OutputFormat = resources.GetString("txtMoneda.OutputFormat");
            this.txtMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtMoneda.Text = "88";
            this.txtMoneda.Top = 0F;
            this.txtMoneda.Width = 0.1549993F;
            // 
            // txtTipoCambio
            // 
            this.txtTipoCambio.CanShrink = true;
            this.txtTipoCambio.DataField = "=CompraTipoCambio=0?\"\":CompraTipoCambio";
            this.txtTipoCambio.Height = 0.14F;
            this.txtTipoCambio.Left = 6.587F;
            this.txtTipoCambio.Name = "txtTipoCambio";
            this.txtTipoCambio.OutputFormat = resources.GetString("txtTipoCambio.OutputFormat");
            this.txtTipoCambio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtTipoCambio.Text = "12345678";
            this.txtTipoCambio.Top = 0F;
            this.txtTipoCambio.Width = 0.5F;
            // 
            // txtheader1
            // 
            this.txtheader1.CanShrink = true;
            this.txtheader1.DataField = "=\"Documento: \" + DocumentoClave + \"  Serie: \" + CompraSerie + \" Folio: \" + Compr" +
    "aFolio  +  \" Estado: \" +  (CompraEstado==false? \"Cancelado\":\"\" )";
            this.txtheader1.Height = 0.14F;
            this.txtheader1.Left = 8.798F;
            this.txtheader1.MultiLine = false;
            this.txtheader1.Name = "txtheader1";
            this.txtheader1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtheader1.Text = "Cadena completa";
            this.txtheader1.Top = 0.272F;
            this.txtheader1.Visible = false;
            this.txtheader1.Width = 0.839F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "FormaPago";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 7.585001F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox58.Text = "FormaPag";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.5910001F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.DataField = "FacturaProveedor";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 5.818F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox47.Text = "12345678";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.58F;
            // 
            // textBox116
            // 
            this.textBox116.CanShrink = true;
            this.textBox116.DataField = "= SerieDocumentoCopia + (FolioDocumentoCopia==\"0\"?\"\":FolioDocumentoCopia) ";
            this.textBox116.Height = 0.14F;
            this.textBox116.Left = 5.076F;
            this.textBox116.Name = "textBox116";
            this.textBox116.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox116.Text = "1234567890c";
            this.textBox116.Top = 0F;
            this.textBox116.Width = 0.6919999F;
            // 
            // groupFooterFactura
            // 
            this.groupFooterFactura.CanShrink = true;
            this.groupFooterFactura.Height = 0F;
            this.groupFooterFactura.Name = "groupFooterFactura";
            this.groupFooterFactura.Visible = false;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            this.groupSucursal.BeforePrint += new System.EventHandler(this.groupSucursal_BeforePrint);
            this.groupSucursal.AfterPrint += new System.EventHandler(this.groupSucursal_AfterPrint);
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.263F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.17F;
            // 
            // footerSucursal
            // 
            this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.txtSucIVA,
            this.lblSucIVA,
            this.txtSucIEPS,
            this.txtSucISRRet,
            this.lblSucIEPS,
            this.lblSucISRRet,
            this.txtSucIVARet,
            this.lblSucIVARet,
            this.textBox417,
            this.lblSucTotalGlobal,
            this.txtRegistrosSuc,
            this.txtSucTotalGlobal,
            this.txtSubTotalGlobalSuc,
            this.lblSucDescGlobal,
            this.txtSucDescGlobal,
            this.textBox133,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.txtCantidadSuc,
            this.textBox84,
            this.textBox86,
            this.textBox88,
            this.textBox90,
            this.textBox91,
            this.textBox92,
            this.textBox94,
            this.textBox125,
            this.textBox126});
            this.footerSucursal.Height = 1.164F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 0.829F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.127F;
            // 
            // txtSucIVA
            // 
            this.txtSucIVA.CanShrink = true;
            this.txtSucIVA.Height = 0.14F;
            this.txtSucIVA.Left = 6.66F;
            this.txtSucIVA.Name = "txtSucIVA";
            this.txtSucIVA.OutputFormat = resources.GetString("txtSucIVA.OutputFormat");
            this.txtSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVA.SummaryGroup = "groupSucursal";
            this.txtSucIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucIVA.Text = null;
            this.txtSucIVA.Top = 0.434F;
            this.txtSucIVA.Width = 0.851F;
            // 
            // lblSucIVA
            // 
            this.lblSucIVA.CanShrink = true;
            this.lblSucIVA.Height = 0.14F;
            this.lblSucIVA.Left = 3.393F;
            this.lblSucIVA.Name = "lblSucIVA";
            this.lblSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVA.Text = "I.V.A.:";
            this.lblSucIVA.Top = 0.434F;
            this.lblSucIVA.Width = 1.376F;
            // 
            // txtSucIEPS
            // 
            this.txtSucIEPS.CanShrink = true;
            this.txtSucIEPS.Height = 0.14F;
            this.txtSucIEPS.Left = 6.66F;
            this.txtSucIEPS.Name = "txtSucIEPS";
            this.txtSucIEPS.OutputFormat = resources.GetString("txtSucIEPS.OutputFormat");
            this.txtSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIEPS.Text = null;
            this.txtSucIEPS.Top = 0.29F;
            this.txtSucIEPS.Width = 0.851F;
            // 
            // txtSucISRRet
            // 
            this.txtSucISRRet.CanShrink = true;
            this.txtSucISRRet.Height = 0.14F;
            this.txtSucISRRet.Left = 6.66F;
            this.txtSucISRRet.Name = "txtSucISRRet";
            this.txtSucISRRet.OutputFormat = resources.GetString("txtSucISRRet.OutputFormat");
            this.txtSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucISRRet.Text = null;
            this.txtSucISRRet.Top = 0.582F;
            this.txtSucISRRet.Width = 0.851F;
            // 
            // lblSucIEPS
            // 
            this.lblSucIEPS.CanShrink = true;
            this.lblSucIEPS.Height = 0.14F;
            this.lblSucIEPS.Left = 3.397F;
            this.lblSucIEPS.Name = "lblSucIEPS";
            this.lblSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIEPS.Text = "I.E.P.S.:";
            this.lblSucIEPS.Top = 0.29F;
            this.lblSucIEPS.Width = 1.376F;
            // 
            // lblSucISRRet
            // 
            this.lblSucISRRet.CanShrink = true;
            this.lblSucISRRet.Height = 0.14F;
            this.lblSucISRRet.Left = 3.401F;
            this.lblSucISRRet.Name = "lblSucISRRet";
            this.lblSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucISRRet.Text = "ISR Retenido:";
            this.lblSucISRRet.Top = 0.582F;
            this.lblSucISRRet.Width = 1.376F;
            // 
            // txtSucIVARet
            // 
            this.txtSucIVARet.CanShrink = true;
            this.txtSucIVARet.Height = 0.14F;
            this.txtSucIVARet.Left = 6.66F;
            this.txtSucIVARet.Name = "txtSucIVARet";
            this.txtSucIVARet.OutputFormat = resources.GetString("txtSucIVARet.OutputFormat");
            this.txtSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVARet.Text = null;
            this.txtSucIVARet.Top = 0.724F;
            this.txtSucIVARet.Width = 0.851F;
            // 
            // lblSucIVARet
            // 
            this.lblSucIVARet.CanShrink = true;
            this.lblSucIVARet.Height = 0.14F;
            this.lblSucIVARet.Left = 3.393F;
            this.lblSucIVARet.Name = "lblSucIVARet";
            this.lblSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVARet.Text = "IVA Retenido:";
            this.lblSucIVARet.Top = 0.724F;
            this.lblSucIVARet.Width = 1.376F;
            // 
            // textBox417
            // 
            this.textBox417.CanShrink = true;
            this.textBox417.Height = 0.14F;
            this.textBox417.Left = 3.163F;
            this.textBox417.Name = "textBox417";
            this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox417.Text = "Renglones:";
            this.textBox417.Top = 0F;
            this.textBox417.Width = 0.628F;
            // 
            // lblSucTotalGlobal
            // 
            this.lblSucTotalGlobal.CanShrink = true;
            this.lblSucTotalGlobal.Height = 0.14F;
            this.lblSucTotalGlobal.Left = 3.397F;
            this.lblSucTotalGlobal.Name = "lblSucTotalGlobal";
            this.lblSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblSucTotalGlobal.Text = "Total:";
            this.lblSucTotalGlobal.Top = 0.874F;
            this.lblSucTotalGlobal.Width = 1.376F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdDetalle";
            this.txtRegistrosSuc.DistinctField = "IdDetalle";
            this.txtRegistrosSuc.Height = 0.14F;
            this.txtRegistrosSuc.Left = 3.817F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.386F;
            // 
            // txtSucTotalGlobal
            // 
            this.txtSucTotalGlobal.CanShrink = true;
            this.txtSucTotalGlobal.DataField = "TotalProrra";
            this.txtSucTotalGlobal.Height = 0.14F;
            this.txtSucTotalGlobal.Left = 6.49F;
            this.txtSucTotalGlobal.Name = "txtSucTotalGlobal";
            this.txtSucTotalGlobal.OutputFormat = resources.GetString("txtSucTotalGlobal.OutputFormat");
            this.txtSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucTotalGlobal.SummaryGroup = "groupSucursal";
            this.txtSucTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucTotalGlobal.Text = null;
            this.txtSucTotalGlobal.Top = 0.874F;
            this.txtSucTotalGlobal.Width = 1.018F;
            // 
            // txtSubTotalGlobalSuc
            // 
            this.txtSubTotalGlobalSuc.CanShrink = true;
            this.txtSubTotalGlobalSuc.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalSuc.Height = 0.14F;
            this.txtSubTotalGlobalSuc.Left = 6.49F;
            this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
            this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
            this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
            this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalSuc.Text = null;
            this.txtSubTotalGlobalSuc.Top = 0F;
            this.txtSubTotalGlobalSuc.Width = 1.018F;
            // 
            // lblSucDescGlobal
            // 
            this.lblSucDescGlobal.CanShrink = true;
            this.lblSucDescGlobal.Height = 0.14F;
            this.lblSucDescGlobal.Left = 3.397F;
            this.lblSucDescGlobal.Name = "lblSucDescGlobal";
            this.lblSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblSucDescGlobal.Text = "Descuento Global:";
            this.lblSucDescGlobal.Top = 0.143F;
            this.lblSucDescGlobal.Width = 1.376F;
            // 
            // txtSucDescGlobal
            // 
            this.txtSucDescGlobal.CanShrink = true;
            this.txtSucDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtSucDescGlobal.Height = 0.14F;
            this.txtSucDescGlobal.Left = 6.66F;
            this.txtSucDescGlobal.Name = "txtSucDescGlobal";
            this.txtSucDescGlobal.OutputFormat = resources.GetString("txtSucDescGlobal.OutputFormat");
            this.txtSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucDescGlobal.SummaryGroup = "groupSucursal";
            this.txtSucDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucDescGlobal.Text = null;
            this.txtSucDescGlobal.Top = 0.143F;
            this.txtSucDescGlobal.Width = 0.851F;
            // 
            // textBox133
            // 
            this.textBox133.CanShrink = true;
            this.textBox133.Height = 0.14F;
            this.textBox133.Left = 4.216F;
            this.textBox133.Name = "textBox133";
            this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox133.Text = "Subtotal:";
            this.textBox133.Top = 0F;
            this.textBox133.Width = 0.553F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.278F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.223F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.263F;
            // 
            // textBox93
            // 
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 1.981F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox93.Text = "Comprobantes:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.869F;
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "IdCompra";
        }

        #endregion
    }
}
