/*
 * Lays out the seller, article and document group sections, binding footer boxes to per-group
 * subtotals and distinct counts of detail and sale ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// SummaryRunning.Group makes each total restart at its named group header.
        /// </summary>
        void InitializeComponentPart5()
        {
            #region resources
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            #endregion
            this.textBox201.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox201.Text = "Total Vendedor.";
            this.textBox201.Top = 0F;
            this.textBox201.Width = 1.087f;
            this.txtVenIVA.CanShrink = true;
            this.txtVenIVA.Height = 0.12F;
            this.txtVenIVA.Left = 6.637F;
            this.txtVenIVA.Name = "txtVenIVA";
            this.txtVenIVA.OutputFormat = resources.GetString("txtVenIVA.OutputFormat");
            this.txtVenIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenIVA.Text = null;
            this.txtVenIVA.Top = 0.34F;
            this.txtVenIVA.Width = 0.8719996F;
            this.lblVenIVA.CanShrink = true;
            this.lblVenIVA.Height = 0.12F;
            this.lblVenIVA.Left = 3.448F;
            this.lblVenIVA.Name = "lblVenIVA";
            this.lblVenIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenIVA.Text = "I.V.A.:";
            this.lblVenIVA.Top = 0.34F;
            this.lblVenIVA.Width = 1.326F;
            this.txtVenIEPS.CanShrink = true;
            this.txtVenIEPS.Height = 0.12F;
            this.txtVenIEPS.Left = 6.637F;
            this.txtVenIEPS.Name = "txtVenIEPS";
            this.txtVenIEPS.OutputFormat = resources.GetString("txtVenIEPS.OutputFormat");
            this.txtVenIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenIEPS.Text = null;
            this.txtVenIEPS.Top = 0.23F;
            this.txtVenIEPS.Width = 0.8719996F;
            this.txtVenISRRet.CanShrink = true;
            this.txtVenISRRet.Height = 0.12F;
            this.txtVenISRRet.Left = 6.637F;
            this.txtVenISRRet.Name = "txtVenISRRet";
            this.txtVenISRRet.OutputFormat = resources.GetString("txtVenISRRet.OutputFormat");
            this.txtVenISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenISRRet.Text = null;
            this.txtVenISRRet.Top = 0.462F;
            this.txtVenISRRet.Width = 0.8719996F;
            this.lblVenIEPS.CanShrink = true;
            this.lblVenIEPS.Height = 0.12F;
            this.lblVenIEPS.Left = 3.451F;
            this.lblVenIEPS.Name = "lblVenIEPS";
            this.lblVenIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenIEPS.Text = "I.E.P.S.:";
            this.lblVenIEPS.Top = 0.2259999F;
            this.lblVenIEPS.Width = 1.326F;
            this.lblVenISRRet.CanShrink = true;
            this.lblVenISRRet.Height = 0.12F;
            this.lblVenISRRet.Left = 3.444F;
            this.lblVenISRRet.Name = "lblVenISRRet";
            this.lblVenISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenISRRet.Text = "ISR Retenido:";
            this.lblVenISRRet.Top = 0.462F;
            this.lblVenISRRet.Width = 1.326F;
            this.txtVenIVARet.CanShrink = true;
            this.txtVenIVARet.Height = 0.12F;
            this.txtVenIVARet.Left = 6.638F;
            this.txtVenIVARet.Name = "txtVenIVARet";
            this.txtVenIVARet.OutputFormat = resources.GetString("txtVenIVARet.OutputFormat");
            this.txtVenIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenIVARet.Text = null;
            this.txtVenIVARet.Top = 0.574F;
            this.txtVenIVARet.Width = 0.8719996F;
            this.lblVenIVARet.CanShrink = true;
            this.lblVenIVARet.Height = 0.12F;
            this.lblVenIVARet.Left = 3.444F;
            this.lblVenIVARet.Name = "lblVenIVARet";
            this.lblVenIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenIVARet.Text = "IVA Retenido:";
            this.lblVenIVARet.Top = 0.574F;
            this.lblVenIVARet.Width = 1.326F;
            this.textBox227.CanShrink = true;
            this.textBox227.Height = 0.12F;
            this.textBox227.Left = 3.043F;
            this.textBox227.Name = "textBox227";
            this.textBox227.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox227.Text = "Renglones:";
            this.textBox227.Top = 0F;
            this.textBox227.Width = 0.618f;
            this.lblVenTotalGlobal.CanShrink = true;
            this.lblVenTotalGlobal.Height = 0.12F;
            this.lblVenTotalGlobal.Left = 3.446F;
            this.lblVenTotalGlobal.Name = "lblVenTotalGlobal";
            this.lblVenTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblVenTotalGlobal.Text = "Total:";
            this.lblVenTotalGlobal.Top = 0.686F;
            this.lblVenTotalGlobal.Width = 1.326F;
            this.txtVenTotalGlobal.CanShrink = true;
            this.txtVenTotalGlobal.DataField = "VentadetalleTotal";
            this.txtVenTotalGlobal.Height = 0.12F;
            this.txtVenTotalGlobal.Left = 6.466F;
            this.txtVenTotalGlobal.Name = "txtVenTotalGlobal";
            this.txtVenTotalGlobal.OutputFormat = resources.GetString("txtVenTotalGlobal.OutputFormat");
            this.txtVenTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenTotalGlobal.SummaryGroup = "groupHeaderVendedor";
            this.txtVenTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVenTotalGlobal.Text = null;
            this.txtVenTotalGlobal.Top = 0.686F;
            this.txtVenTotalGlobal.Width = 1.04F;
            this.txtRegistrosVen.CanShrink = true;
            this.txtRegistrosVen.DataField = "IdDetalle";
            this.txtRegistrosVen.DistinctField = "IdDetalle";
            this.txtRegistrosVen.Height = 0.12F;
            this.txtRegistrosVen.Left = 3.667F;
            this.txtRegistrosVen.Name = "txtRegistrosVen";
            this.txtRegistrosVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosVen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosVen.SummaryGroup = "groupHeaderVendedor";
            this.txtRegistrosVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosVen.Text = null;
            this.txtRegistrosVen.Top = 0F;
            this.txtRegistrosVen.Width = 0.3860002f;
            this.txtSubTotalGlobalVen.CanShrink = true;
            this.txtSubTotalGlobalVen.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalVen.Height = 0.12F;
            this.txtSubTotalGlobalVen.Left = 6.47F;
            this.txtSubTotalGlobalVen.Name = "txtSubTotalGlobalVen";
            this.txtSubTotalGlobalVen.OutputFormat = resources.GetString("txtSubTotalGlobalVen.OutputFormat");
            this.txtSubTotalGlobalVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalVen.SummaryGroup = "groupHeaderVendedor";
            this.txtSubTotalGlobalVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalVen.Text = null;
            this.txtSubTotalGlobalVen.Top = 0F;
            this.txtSubTotalGlobalVen.Width = 1.04F;
            this.textBox70.CanShrink = true;
            this.textBox70.Height = 0.12F;
            this.textBox70.Left = 4.216F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox70.Text = "Subtotal:";
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.5529998F;
            this.lblVenDescGlobal.CanShrink = true;
            this.lblVenDescGlobal.Height = 0.12F;
            this.lblVenDescGlobal.Left = 3.452F;
            this.lblVenDescGlobal.Name = "lblVenDescGlobal";
            this.lblVenDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblVenDescGlobal.Text = "Descuento Global:";
            this.lblVenDescGlobal.Top = 0.1169999F;
            this.lblVenDescGlobal.Width = 1.326F;
            this.txtVenDescGlobal.CanShrink = true;
            this.txtVenDescGlobal.Height = 0.12F;
            this.txtVenDescGlobal.Left = 6.631F;
            this.txtVenDescGlobal.Name = "txtVenDescGlobal";
            this.txtVenDescGlobal.OutputFormat = resources.GetString("txtVenDescGlobal.OutputFormat");
            this.txtVenDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenDescGlobal.Text = null;
            this.txtVenDescGlobal.Top = 0.116F;
            this.txtVenDescGlobal.Width = 0.8719996F;
            this.lblVenExento.CanShrink = true;
            this.lblVenExento.Height = 0.12F;
            this.lblVenExento.Left = 0F;
            this.lblVenExento.Name = "lblVenExento";
            this.lblVenExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white" +
                "-space: inherit; ddo-char-set: 1";
            this.lblVenExento.Text = "Subtotal Exento IVA:";
            this.lblVenExento.Top = 0.8060001F;
            this.lblVenExento.Visible = false;
            this.lblVenExento.Width = 1.198F;
            this.txtVenExento.CanShrink = true;
            this.txtVenExento.Height = 0.12F;
            this.txtVenExento.Left = 1.206F;
            this.txtVenExento.Name = "txtVenExento";
            this.txtVenExento.OutputFormat = resources.GetString("txtVenExento.OutputFormat");
            this.txtVenExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenExento.Text = null;
            this.txtVenExento.Top = 0.807F;
            this.txtVenExento.Width = 1.02F;
            this.txtVenTasa0.CanShrink = true;
            this.txtVenTasa0.Height = 0.12F;
            this.txtVenTasa0.Left = 3.466F;
            this.txtVenTasa0.Name = "txtVenTasa0";
            this.txtVenTasa0.OutputFormat = resources.GetString("txtVenTasa0.OutputFormat");
            this.txtVenTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenTasa0.Text = null;
            this.txtVenTasa0.Top = 0.804F;
            this.txtVenTasa0.Width = 1.02F;
            this.txtVenGravado.CanShrink = true;
            this.txtVenGravado.Height = 0.12F;
            this.txtVenGravado.Left = 5.781F;
            this.txtVenGravado.Name = "txtVenGravado";
            this.txtVenGravado.OutputFormat = resources.GetString("txtVenGravado.OutputFormat");
            this.txtVenGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenGravado.Text = null;
            this.txtVenGravado.Top = 0.804F;
            this.txtVenGravado.Width = 1.02F;
            this.lblVenIEPSesp.CanShrink = true;
            this.lblVenIEPSesp.Height = 0.12F;
            this.lblVenIEPSesp.Left = 6.834F;
            this.lblVenIEPSesp.Name = "lblVenIEPSesp";
            this.lblVenIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblVenIEPSesp.Text = "IEPS:";
            this.lblVenIEPSesp.Top = 0.804F;
            this.lblVenIEPSesp.Visible = false;
            this.lblVenIEPSesp.Width = 0.32F;
            this.txtVenIEPSesp.CanShrink = true;
            this.txtVenIEPSesp.Height = 0.12F;
            this.txtVenIEPSesp.Left = 7.169F;
            this.txtVenIEPSesp.Name = "txtVenIEPSesp";
            this.txtVenIEPSesp.OutputFormat = resources.GetString("txtVenIEPSesp.OutputFormat");
            this.txtVenIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtVenIEPSesp.Text = null;
            this.txtVenIEPSesp.Top = 0.8060001F;
            this.txtVenIEPSesp.Visible = false;
            this.txtVenIEPSesp.Width = 1.02F;
            this.textBox81.CanShrink = true;
            this.textBox81.Height = 0.12F;
            this.textBox81.Left = 1.841F;
            this.textBox81.Name = "textBox81";
            this.textBox81.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox81.Text = "Comprobantes:";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.7869999F;
            this.txtComprobantesVen.CanShrink = true;
            this.txtComprobantesVen.DataField = "IdVenta";
            this.txtComprobantesVen.DistinctField = "IdVenta";
            this.txtComprobantesVen.Height = 0.12F;
            this.txtComprobantesVen.Left = 2.644F;
            this.txtComprobantesVen.Name = "txtComprobantesVen";
            this.txtComprobantesVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesVen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesVen.SummaryGroup = "groupHeaderVendedor";
            this.txtComprobantesVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesVen.Text = null;
            this.txtComprobantesVen.Top = 0F;
            this.txtComprobantesVen.Width = 0.403f;
            this.txtCantidadVen.CanShrink = true;
            this.txtCantidadVen.DataField = "VentaDetalleCantidad1";
            this.txtCantidadVen.Height = 0.12F;
            this.txtCantidadVen.Left = 4.875F;
            this.txtCantidadVen.MultiLine = false;
            this.txtCantidadVen.Name = "txtCantidadVen";
            this.txtCantidadVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadVen.SummaryGroup = "groupHeaderVendedor";
            this.txtCantidadVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVen.Text = "123456789012";
            this.txtCantidadVen.Top = 0F;
            this.txtCantidadVen.Width = 0.728F;
            this.lblVenTasa0.CanShrink = true;
            this.lblVenTasa0.Height = 0.12F;
            this.lblVenTasa0.Left = 2.258F;
            this.lblVenTasa0.Name = "lblVenTasa0";
            this.lblVenTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblVenTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblVenTasa0.Top = 0.804F;
            this.lblVenTasa0.Visible = false;
            this.lblVenTasa0.Width = 1.2F;
            this.lblVenGravadoIVA.CanShrink = true;
            this.lblVenGravadoIVA.Height = 0.12F;
            this.lblVenGravadoIVA.Left = 4.525F;
            this.lblVenGravadoIVA.Name = "lblVenGravadoIVA";
            this.lblVenGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblVenGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblVenGravadoIVA.Top = 0.804F;
            this.lblVenGravadoIVA.Visible = false;
            this.lblVenGravadoIVA.Width = 1.253F;
            this.txtTotVendedorVen.CanShrink = true;
            this.txtTotVendedorVen.Height = 0.12F;
            this.txtTotVendedorVen.Left = 7.645F;
            this.txtTotVendedorVen.MultiLine = false;
            this.txtTotVendedorVen.Name = "txtTotVendedorVen";
            this.txtTotVendedorVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotVendedorVen.Text = null;
            this.txtTotVendedorVen.Top = 0F;
            this.txtTotVendedorVen.Width = 1.059001F;
            this.txtTotTrabajadorVen.CanShrink = true;
            this.txtTotTrabajadorVen.Height = 0.12F;
            this.txtTotTrabajadorVen.Left = 8.975F;
            this.txtTotTrabajadorVen.MultiLine = false;
            this.txtTotTrabajadorVen.Name = "txtTotTrabajadorVen";
            this.txtTotTrabajadorVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotTrabajadorVen.Text = null;
            this.txtTotTrabajadorVen.Top = 0F;
            this.txtTotTrabajadorVen.Width = 1.095F;
            this.txtPorcVendedorVen.CanShrink = true;
            this.txtPorcVendedorVen.Height = 0.12F;
            this.txtPorcVendedorVen.Left = 8.704F;
            this.txtPorcVendedorVen.MultiLine = false;
            this.txtPorcVendedorVen.Name = "txtPorcVendedorVen";
            this.txtPorcVendedorVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcVendedorVen.Text = null;
            this.txtPorcVendedorVen.Top = 0F;
            this.txtPorcVendedorVen.Width = 0.27F;
            this.txtPorcTrabajadorVen.CanShrink = true;
            this.txtPorcTrabajadorVen.Height = 0.12F;
            this.txtPorcTrabajadorVen.Left = 10.07F;
            this.txtPorcTrabajadorVen.MultiLine = false;
            this.txtPorcTrabajadorVen.Name = "txtPorcTrabajadorVen";
            this.txtPorcTrabajadorVen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcTrabajadorVen.Text = null;
            this.txtPorcTrabajadorVen.Top = 0F;
            this.txtPorcTrabajadorVen.Width = 0.27F;
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Height = 0.0F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            this.groupHeaderArticulo.Visible = false;
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox97,
            this.txtArtIVA,
            this.lblArtExento,
            this.lblArtIVA,
            this.txtArtIEPS,
            this.txtArtISRRet,
            this.lblArtIEPS,
            this.lblArtISRRet,
            this.txtArtIVARet,
            this.lblArtIVARet,
            this.textBox146,
            this.txtArtExento,
            this.txtArtTasa0,
            this.lblTotalGlobalArt,
            this.txtArtTotalGlobal,
            this.txtRegistrosArt,
            this.txtSubTotalGlobalArt,
            this.lblArtTotalGlobal,
            this.lblArtDescGlobal,
            this.txtArtDescGlobal,
            this.txtArtGravado,
            this.lblArtIEPSesp,
            this.txtArtIEPSesp,
            this.txtCantidadArt,
            this.textBox67,
            this.txtComprobantesArt,
            this.lblArtTasa0,
            this.lblArtGravadoIVA,
            this.txtTotVendedorArt,
            this.txtTotTrabajadorArt,
            this.txtPorcVendedorArt,
            this.txtPorcTrabajadorArt});
            this.groupFooterArticulo.Height = 1.15125F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            this.groupFooterArticulo.Visible = false;
            this.groupFooterArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
            // 
            // textBox97
            // 
            this.textBox97.CanShrink = true;
            this.textBox97.Height = 0.12F;
            this.textBox97.Left = 0.759F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox97.Text = "Total Artículo.";
            this.textBox97.Top = 0F;
            this.textBox97.Width = 1.087F;
            // 
            // txtArtIVA
            // 
            this.txtArtIVA.CanShrink = true;
            this.txtArtIVA.Height = 0.12F;
            this.txtArtIVA.Left = 6.631001F;
            this.txtArtIVA.Name = "txtArtIVA";
            this.txtArtIVA.OutputFormat = resources.GetString("txtArtIVA.OutputFormat");
            this.txtArtIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtIVA.Text = null;
            this.txtArtIVA.Top = 0.348F;
            this.txtArtIVA.Width = 0.8719996F;
            // 
            // lblArtExento
            // 
            this.lblArtExento.CanShrink = true;
            this.lblArtExento.Height = 0.12F;
            this.lblArtExento.Left = 0F;
            this.lblArtExento.Name = "lblArtExento";
            this.lblArtExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblArtExento.Text = "Subtotal Exento IVA:";
            this.lblArtExento.Top = 0.8060001F;
            this.lblArtExento.Visible = false;
            this.lblArtExento.Width = 1.198F;
            // 
            // lblArtIVA
            // 
            this.lblArtIVA.CanShrink = true;
            this.lblArtIVA.Height = 0.12F;
            this.lblArtIVA.Left = 3.447999F;
            this.lblArtIVA.Name = "lblArtIVA";
            this.lblArtIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblArtIVA.Text = "I.V.A.:";
            this.lblArtIVA.Top = 0.343F;
            this.lblArtIVA.Width = 1.325F;
            // 
            // txtArtIEPS
            // 
            this.txtArtIEPS.CanShrink = true;
            this.txtArtIEPS.Height = 0.12F;
            this.txtArtIEPS.Left = 6.631001F;
            this.txtArtIEPS.Name = "txtArtIEPS";
            this.txtArtIEPS.OutputFormat = resources.GetString("txtArtIEPS.OutputFormat");
            this.txtArtIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtIEPS.Text = null;
            this.txtArtIEPS.Top = 0.231F;
            this.txtArtIEPS.Width = 0.8719996F;
            // 
            // txtArtISRRet
            // 
            this.txtArtISRRet.CanShrink = true;
            this.txtArtISRRet.Height = 0.12F;
            this.txtArtISRRet.Left = 6.631001F;
            this.txtArtISRRet.Name = "txtArtISRRet";
            this.txtArtISRRet.OutputFormat = resources.GetString("txtArtISRRet.OutputFormat");
            this.txtArtISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtISRRet.Text = null;
            this.txtArtISRRet.Top = 0.4599999F;
            this.txtArtISRRet.Width = 0.8719996F;
            // 
            // lblArtIEPS
            // 
            this.lblArtIEPS.CanShrink = true;
            this.lblArtIEPS.Height = 0.12F;
            this.lblArtIEPS.Left = 3.447999F;
            this.lblArtIEPS.Name = "lblArtIEPS";
            this.lblArtIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblArtIEPS.Text = "I.E.P.S.:";
            this.lblArtIEPS.Top = 0.225F;
            this.lblArtIEPS.Width = 1.3248F;
            // 
            // lblArtISRRet
            // 
            this.lblArtISRRet.CanShrink = true;
            this.lblArtISRRet.Height = 0.12F;
            this.lblArtISRRet.Left = 3.448F;
            this.lblArtISRRet.Name = "lblArtISRRet";
            this.lblArtISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblArtISRRet.Text = "ISR Retenido:";
            this.lblArtISRRet.Top = 0.462F;
            this.lblArtISRRet.Width = 1.322001F;
            // 
            // txtArtIVARet
            // 
            this.txtArtIVARet.CanShrink = true;
            this.txtArtIVARet.Height = 0.12F;
            this.txtArtIVARet.Left = 6.632F;
            this.txtArtIVARet.Name = "txtArtIVARet";
            this.txtArtIVARet.OutputFormat = resources.GetString("txtArtIVARet.OutputFormat");
            this.txtArtIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtIVARet.Text = null;
            this.txtArtIVARet.Top = 0.572F;
            this.txtArtIVARet.Width = 0.8719998F;
            // 
            // lblArtIVARet
            // 
            this.lblArtIVARet.CanShrink = true;
            this.lblArtIVARet.Height = 0.12F;
            this.lblArtIVARet.Left = 3.448F;
            this.lblArtIVARet.Name = "lblArtIVARet";
            this.lblArtIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblArtIVARet.Text = "IVA Retenido:";
            this.lblArtIVARet.Top = 0.5740001F;
            this.lblArtIVARet.Width = 1.322001F;
            // 
            // textBox146
            // 
            this.textBox146.CanShrink = true;
            this.textBox146.Height = 0.12F;
            this.textBox146.Left = 3.043F;
            this.textBox146.Name = "textBox146";
            this.textBox146.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox146.Text = "Renglones:";
            this.textBox146.Top = 0F;
            this.textBox146.Width = 0.618F;
            // 
            // txtArtExento
            // 
            this.txtArtExento.CanShrink = true;
            this.txtArtExento.Height = 0.12F;
            this.txtArtExento.Left = 1.206F;
            this.txtArtExento.Name = "txtArtExento";
            this.txtArtExento.OutputFormat = resources.GetString("txtArtExento.OutputFormat");
            this.txtArtExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtExento.Text = null;
            this.txtArtExento.Top = 0.807F;
            this.txtArtExento.Width = 1.02F;
            // 
            // txtArtTasa0
            // 
            this.txtArtTasa0.CanShrink = true;
            this.txtArtTasa0.Height = 0.12F;
            this.txtArtTasa0.Left = 3.466F;
            this.txtArtTasa0.Name = "txtArtTasa0";
            this.txtArtTasa0.OutputFormat = resources.GetString("txtArtTasa0.OutputFormat");
            this.txtArtTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtTasa0.Text = null;
            this.txtArtTasa0.Top = 0.804F;
            this.txtArtTasa0.Width = 1.02F;
            // 
            // lblTotalGlobalArt
            // 
            this.lblTotalGlobalArt.CanShrink = true;
            this.lblTotalGlobalArt.Height = 0.12F;
            this.lblTotalGlobalArt.Left = 4.216F;
            this.lblTotalGlobalArt.Name = "lblTotalGlobalArt";
            this.lblTotalGlobalArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 1";
            this.lblTotalGlobalArt.Text = "SubTotal:";
            this.lblTotalGlobalArt.Top = 0F;
            this.lblTotalGlobalArt.Width = 0.553F;
            // 
            // txtArtTotalGlobal
            // 
            this.txtArtTotalGlobal.CanShrink = true;
            this.txtArtTotalGlobal.DataField = "VentadetalleTotal";
            this.txtArtTotalGlobal.Height = 0.12F;
            this.txtArtTotalGlobal.Left = 6.472F;
            this.txtArtTotalGlobal.Name = "txtArtTotalGlobal";
            this.txtArtTotalGlobal.OutputFormat = resources.GetString("txtArtTotalGlobal.OutputFormat");
            this.txtArtTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtTotalGlobal.SummaryGroup = "groupHeaderArticulo";
            this.txtArtTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtArtTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtArtTotalGlobal.Text = null;
            this.txtArtTotalGlobal.Top = 0.692F;
            this.txtArtTotalGlobal.Width = 1.04F;
            // 
            // txtRegistrosArt
            // 
            this.txtRegistrosArt.CanShrink = true;
            this.txtRegistrosArt.DataField = "IdDetalle";
            this.txtRegistrosArt.DistinctField = "IdDetalle";
            this.txtRegistrosArt.Height = 0.12F;
            this.txtRegistrosArt.Left = 3.667F;
            this.txtRegistrosArt.Name = "txtRegistrosArt";
            this.txtRegistrosArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
            this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosArt.Text = null;
            this.txtRegistrosArt.Top = 0F;
            this.txtRegistrosArt.Width = 0.3860002f;
            // 
            // txtSubTotalGlobalArt
            // 
            this.txtSubTotalGlobalArt.CanShrink = true;
            this.txtSubTotalGlobalArt.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalArt.Height = 0.12F;
            this.txtSubTotalGlobalArt.Left = 6.466001F;
            this.txtSubTotalGlobalArt.Name = "txtSubTotalGlobalArt";
            this.txtSubTotalGlobalArt.OutputFormat = resources.GetString("txtSubTotalGlobalArt.OutputFormat");
            this.txtSubTotalGlobalArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalArt.SummaryGroup = "groupHeaderArticulo";
            this.txtSubTotalGlobalArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalArt.Text = null;
            this.txtSubTotalGlobalArt.Top = 2.980232E-08F;
            this.txtSubTotalGlobalArt.Width = 1.04F;
            // 
            // lblArtTotalGlobal
            // 
            this.lblArtTotalGlobal.CanShrink = true;
            this.lblArtTotalGlobal.Height = 0.12F;
            this.lblArtTotalGlobal.Left = 3.448F;
            this.lblArtTotalGlobal.Name = "lblArtTotalGlobal";
            this.lblArtTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblArtTotalGlobal.Text = "Total:";
            this.lblArtTotalGlobal.Top = 0.692F;
            this.lblArtTotalGlobal.Width = 1.323F;
            // 
            // lblArtDescGlobal
            // 
            this.lblArtDescGlobal.CanShrink = true;
            this.lblArtDescGlobal.Height = 0.12F;
            this.lblArtDescGlobal.Left = 3.448F;
            this.lblArtDescGlobal.Name = "lblArtDescGlobal";
            this.lblArtDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblArtDescGlobal.Text = "Descuento Global:";
            this.lblArtDescGlobal.Top = 0.11F;
            this.lblArtDescGlobal.Width = 1.326F;
            // 
            // txtArtDescGlobal
            // 
            this.txtArtDescGlobal.CanShrink = true;
            this.txtArtDescGlobal.Height = 0.12F;
            this.txtArtDescGlobal.Left = 6.631001F;
            this.txtArtDescGlobal.Name = "txtArtDescGlobal";
            this.txtArtDescGlobal.OutputFormat = resources.GetString("txtArtDescGlobal.OutputFormat");
            this.txtArtDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtDescGlobal.Text = null;
            this.txtArtDescGlobal.Top = 0.113F;
            this.txtArtDescGlobal.Width = 0.8719996F;
            // 
            // txtArtGravado
            // 
            this.txtArtGravado.CanShrink = true;
            this.txtArtGravado.Height = 0.12F;
            this.txtArtGravado.Left = 5.781F;
            this.txtArtGravado.Name = "txtArtGravado";
            this.txtArtGravado.OutputFormat = resources.GetString("txtArtGravado.OutputFormat");
            this.txtArtGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtGravado.Text = null;
            this.txtArtGravado.Top = 0.804F;
            this.txtArtGravado.Width = 1.02F;
            // 
            // lblArtIEPSesp
            // 
            this.lblArtIEPSesp.CanShrink = true;
            this.lblArtIEPSesp.Height = 0.12F;
            this.lblArtIEPSesp.Left = 6.834F;
            this.lblArtIEPSesp.Name = "lblArtIEPSesp";
            this.lblArtIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblArtIEPSesp.Text = "IEPS:";
            this.lblArtIEPSesp.Top = 0.804F;
            this.lblArtIEPSesp.Visible = false;
            this.lblArtIEPSesp.Width = 0.32F;
            // 
            // txtArtIEPSesp
            // 
            this.txtArtIEPSesp.CanShrink = true;
            this.txtArtIEPSesp.Height = 0.12F;
            this.txtArtIEPSesp.Left = 7.169F;
            this.txtArtIEPSesp.Name = "txtArtIEPSesp";
            this.txtArtIEPSesp.OutputFormat = resources.GetString("txtArtIEPSesp.OutputFormat");
            this.txtArtIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtIEPSesp.Text = null;
            this.txtArtIEPSesp.Top = 0.8060001F;
            this.txtArtIEPSesp.Visible = false;
            this.txtArtIEPSesp.Width = 1.02F;
            // 
            // txtCantidadArt
            // 
            this.txtCantidadArt.CanShrink = true;
            this.txtCantidadArt.DataField = "VentaDetalleCantidad1";
            this.txtCantidadArt.Height = 0.12F;
            this.txtCantidadArt.Left = 4.875F;
            this.txtCantidadArt.MultiLine = false;
            this.txtCantidadArt.Name = "txtCantidadArt";
            this.txtCantidadArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadArt.SummaryGroup = "groupHeaderArticulo";
            this.txtCantidadArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadArt.Text = "123456789012";
            this.txtCantidadArt.Top = 0F;
            this.txtCantidadArt.Width = 0.728F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.12F;
            this.textBox67.Left = 1.841F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox67.Text = "Comprobantes:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.787F;
            // 
            // txtComprobantesArt
            // 
            this.txtComprobantesArt.CanShrink = true;
            this.txtComprobantesArt.DataField = "IdDetalle";
            this.txtComprobantesArt.DistinctField = "IdVenta";
            this.txtComprobantesArt.Height = 0.12F;
            this.txtComprobantesArt.Left = 2.644013F;
            this.txtComprobantesArt.Name = "txtComprobantesArt";
            this.txtComprobantesArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
            this.txtComprobantesArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesArt.Text = null;
            this.txtComprobantesArt.Top = 0F;
            this.txtComprobantesArt.Width = 0.403f;
            // 
            // lblArtTasa0
            // 
            this.lblArtTasa0.CanShrink = true;
            this.lblArtTasa0.Height = 0.12F;
            this.lblArtTasa0.Left = 2.258F;
            this.lblArtTasa0.Name = "lblArtTasa0";
            this.lblArtTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblArtTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblArtTasa0.Top = 0.804F;
            this.lblArtTasa0.Visible = false;
            this.lblArtTasa0.Width = 1.2F;
            // 
            // lblArtGravadoIVA
            // 
            this.lblArtGravadoIVA.CanShrink = true;
            this.lblArtGravadoIVA.Height = 0.12F;
            this.lblArtGravadoIVA.Left = 4.525F;
            this.lblArtGravadoIVA.Name = "lblArtGravadoIVA";
            this.lblArtGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblArtGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblArtGravadoIVA.Top = 0.804F;
            this.lblArtGravadoIVA.Visible = false;
            this.lblArtGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorArt
            // 
            this.txtTotVendedorArt.CanShrink = true;
            this.txtTotVendedorArt.Height = 0.12F;
            this.txtTotVendedorArt.Left = 7.645F;
            this.txtTotVendedorArt.MultiLine = false;
            this.txtTotVendedorArt.Name = "txtTotVendedorArt";
            this.txtTotVendedorArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotVendedorArt.Text = null;
            this.txtTotVendedorArt.Top = 0F;
            this.txtTotVendedorArt.Width = 1.059001F;
            // 
            // txtTotTrabajadorArt
            // 
            this.txtTotTrabajadorArt.CanShrink = true;
            this.txtTotTrabajadorArt.Height = 0.12F;
            this.txtTotTrabajadorArt.Left = 8.975F;
            this.txtTotTrabajadorArt.MultiLine = false;
            this.txtTotTrabajadorArt.Name = "txtTotTrabajadorArt";
            this.txtTotTrabajadorArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotTrabajadorArt.Text = null;
            this.txtTotTrabajadorArt.Top = 0F;
            this.txtTotTrabajadorArt.Width = 1.095F;
            // 
            // txtPorcVendedorArt
            // 
            this.txtPorcVendedorArt.CanShrink = true;
            this.txtPorcVendedorArt.Height = 0.12F;
            this.txtPorcVendedorArt.Left = 8.704F;
            this.txtPorcVendedorArt.MultiLine = false;
            this.txtPorcVendedorArt.Name = "txtPorcVendedorArt";
            this.txtPorcVendedorArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcVendedorArt.Text = null;
            this.txtPorcVendedorArt.Top = 0F;
            this.txtPorcVendedorArt.Width = 0.27F;
            // 
            // txtPorcTrabajadorArt
            // 
            this.txtPorcTrabajadorArt.CanShrink = true;
            this.txtPorcTrabajadorArt.Height = 0.12F;
            this.txtPorcTrabajadorArt.Left = 10.07F;
            this.txtPorcTrabajadorArt.MultiLine = false;
            this.txtPorcTrabajadorArt.Name = "txtPorcTrabajadorArt";
            this.txtPorcTrabajadorArt.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcTrabajadorArt.Text = null;
            this.txtPorcTrabajadorArt.Top = 0F;
            this.txtPorcTrabajadorArt.Width = 0.27F;
            // 
            // groupHeaderDocumento
            // 
            this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderDocumento.Height = 0.1408333F;
            this.groupHeaderDocumento.Name = "groupHeaderDocumento";
            this.groupHeaderDocumento.Visible = false;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.12F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.233F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.12F;
            this.textBox55.Left = 0.248F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.203f;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.12F;
            this.txtSerie.Left = 0.491F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.213F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.12F;
            this.textBox52.Left = 1.019F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.745001f;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.txtDocIVA,
            this.lblDocIVA,
            this.txtDocIEPS,
            this.txtDocISRRet,
            this.lblDocIEPS,
            this.lblDocISRRet,
            this.txtDocIVARet,
            this.lblDocIVARet,
            this.textBox379,
            this.lblDocTotalGlobal,
            this.txtDocTotalGlobal,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtSubTotalGlobalDoc,
            this.lblDocDescGlobal,
            this.txtDocDescGlobal,
            this.textBox121,
            this.lblDocExento,
            this.txtDocExento,
            this.txtDocTasa0,
            this.txtDocGravado,
            this.lblDocIEPSesp,
            this.txtDocIEPSesp,
            this.textBox89,
            this.txtComprobantesDoc,
            this.txtCantidadDoc,
            this.lblDocTasa0,
            this.lblDocGravadoIVA,
            this.txtTotVendedorDoc,
            this.txtTotTrabajadorDoc,
            this.txtPorcVendedorDoc,
            this.txtPorcTrabajadorDoc});
            this.groupFooterDocumento.Height = 1.10625F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.12F;
            this.textBox353.Left = 0.7590001F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox353.Text = "Total Comprobante.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.087F;
            // 
            // txtDocIVA
            // 
            this.txtDocIVA.CanShrink = true;
            this.txtDocIVA.Height = 0.12F;
            this.txtDocIVA.Left = 6.657001F;
            this.txtDocIVA.Name = "txtDocIVA";
            this.txtDocIVA.OutputFormat = resources.GetString("txtDocIVA.OutputFormat");
            this.txtDocIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocIVA.Text = null;
            this.txtDocIVA.Top = 0.347F;
            this.txtDocIVA.Width = 0.8509997f;
            // 
            // lblDocIVA
            // 
            this.lblDocIVA.CanShrink = true;
            this.lblDocIVA.Height = 0.12F;
            this.lblDocIVA.Left = 3.447999F;
            this.lblDocIVA.Name = "lblDocIVA";
            this.lblDocIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblDocIVA.Text = "I.V.A.:";
            this.lblDocIVA.Top = 0.347F;
            this.lblDocIVA.Width = 1.326F;
            // 
            // txtDocIEPS
            // 
            this.txtDocIEPS.CanShrink = true;
            this.txtDocIEPS.Height = 0.12F;
            this.txtDocIEPS.Left = 6.657001F;
            this.txtDocIEPS.Name = "txtDocIEPS";
            this.txtDocIEPS.OutputFormat = resources.GetString("txtDocIEPS.OutputFormat");
            this.txtDocIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocIEPS.Text = null;
            this.txtDocIEPS.Top = 0.233F;
            this.txtDocIEPS.Width = 0.8509997f;
            // 
            // txtDocISRRet
            // 
            this.txtDocISRRet.CanShrink = true;
            this.txtDocISRRet.Height = 0.12F;
            this.txtDocISRRet.Left = 6.657001F;
            this.txtDocISRRet.Name = "txtDocISRRet";
            this.txtDocISRRet.OutputFormat = resources.GetString("txtDocISRRet.OutputFormat");
            this.txtDocISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocISRRet.Text = null;
            this.txtDocISRRet.Top = 0.455F;
            this.txtDocISRRet.Width = 0.8509997f;
            // 
            // lblDocIEPS
            // 
            this.lblDocIEPS.CanShrink = true;
            this.lblDocIEPS.Height = 0.12F;
            this.lblDocIEPS.Left = 3.447999F;
            this.lblDocIEPS.Name = "lblDocIEPS";
            this.lblDocIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblDocIEPS.Text = "I.E.P.S.:";
            this.lblDocIEPS.Top = 0.227f;
        }
    }
}
