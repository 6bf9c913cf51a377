/*
 * Positions, styles and binds ActiveReports controls in the document, worker and folio footers,
 * whose summary fields subtotal or distinct-count rows per named group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure;
using log4net.Repository.Hierarchy;
using NHibernate.Util;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Worker and folio footers start hidden, and their Format events are wired to handlers
        /// declared elsewhere in this class.
        /// </summary>
        private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.lblDocIEPS.Width = 1.326F;
            this.lblDocISRRet.CanShrink = true;
            this.lblDocISRRet.Height = 0.12F;
            this.lblDocISRRet.Left = 3.447999F;
            this.lblDocISRRet.Name = "lblDocISRRet";
            this.lblDocISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocISRRet.Text = "ISR Retenido:";
            this.lblDocISRRet.Top = 0.465F;
            this.lblDocISRRet.Width = 1.326F;
            this.txtDocIVARet.CanShrink = true;
            this.txtDocIVARet.Height = 0.12F;
            this.txtDocIVARet.Left = 6.658F;
            this.txtDocIVARet.Name = "txtDocIVARet";
            this.txtDocIVARet.OutputFormat = resources.GetString("txtDocIVARet.OutputFormat");
            this.txtDocIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIVARet.Text = null;
            this.txtDocIVARet.Top = 0.577F;
            this.txtDocIVARet.Width = 0.8509997F;
            this.lblDocIVARet.CanShrink = true;
            this.lblDocIVARet.Height = 0.12F;
            this.lblDocIVARet.Left = 3.448F;
            this.lblDocIVARet.Name = "lblDocIVARet";
            this.lblDocIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIVARet.Text = "IVA Retenido:";
            this.lblDocIVARet.Top = 0.577F;
            this.lblDocIVARet.Width = 1.326F;
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.12F;
            this.textBox379.Left = 3.043F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.618F;
            this.lblDocTotalGlobal.CanShrink = true;
            this.lblDocTotalGlobal.Height = 0.12F;
            this.lblDocTotalGlobal.Left = 3.448F;
            this.lblDocTotalGlobal.Name = "lblDocTotalGlobal";
            this.lblDocTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblDocTotalGlobal.Text = "Total:";
            this.lblDocTotalGlobal.Top = 0.689F;
            this.lblDocTotalGlobal.Width = 1.326F;
            this.txtDocTotalGlobal.CanShrink = true;
            this.txtDocTotalGlobal.DataField = "VentadetalleTotal";
            this.txtDocTotalGlobal.Height = 0.12F;
            this.txtDocTotalGlobal.Left = 6.490004F;
            this.txtDocTotalGlobal.Name = "txtDocTotalGlobal";
            this.txtDocTotalGlobal.OutputFormat = resources.GetString("txtDocTotalGlobal.OutputFormat");
            this.txtDocTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocTotalGlobal.SummaryGroup = "groupHeaderDocumento";
            this.txtDocTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocTotalGlobal.Text = null;
            this.txtDocTotalGlobal.Top = 0.687F;
            this.txtDocTotalGlobal.Width = 1.018F;
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdDetalle";
            this.txtRegistrosDoc.DistinctField = "IdDetalle";
            this.txtRegistrosDoc.Height = 0.12F;
            this.txtRegistrosDoc.Left = 3.667F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.3860002F;
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.12F;
            this.textBox34.Left = 0.471F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.213F;
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.12F;
            this.textBox35.Left = 0.248F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.203F;
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.12F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.233F;
            this.txtSubTotalGlobalDoc.CanShrink = true;
            this.txtSubTotalGlobalDoc.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalDoc.Height = 0.12F;
            this.txtSubTotalGlobalDoc.Left = 6.466001F;
            this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
            this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
            this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalDoc.Text = null;
            this.txtSubTotalGlobalDoc.Top = 0F;
            this.txtSubTotalGlobalDoc.Width = 1.04F;
            this.lblDocDescGlobal.CanShrink = true;
            this.lblDocDescGlobal.Height = 0.12F;
            this.lblDocDescGlobal.Left = 3.448F;
            this.lblDocDescGlobal.Name = "lblDocDescGlobal";
            this.lblDocDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblDocDescGlobal.Text = "Descuento Global:";
            this.lblDocDescGlobal.Top = 0.11F;
            this.lblDocDescGlobal.Width = 1.326F;
            this.txtDocDescGlobal.CanShrink = true;
            this.txtDocDescGlobal.Height = 0.12F;
            this.txtDocDescGlobal.Left = 6.66F;
            this.txtDocDescGlobal.Name = "txtDocDescGlobal";
            this.txtDocDescGlobal.OutputFormat = resources.GetString("txtDocDescGlobal.OutputFormat");
            this.txtDocDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocDescGlobal.Text = null;
            this.txtDocDescGlobal.Top = 0.113F;
            this.txtDocDescGlobal.Width = 0.8509997F;
            this.textBox121.CanShrink = true;
            this.textBox121.Height = 0.12F;
            this.textBox121.Left = 4.216F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox121.Text = "Subtotal:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.553F;
            this.lblDocExento.CanShrink = true;
            this.lblDocExento.Height = 0.12F;
            this.lblDocExento.Left = 0F;
            this.lblDocExento.Name = "lblDocExento";
            this.lblDocExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblDocExento.Text = "Subtotal Exento IVA:";
            this.lblDocExento.Top = 0.8060001F;
            this.lblDocExento.Visible = false;
            this.lblDocExento.Width = 1.198F;
            this.txtDocExento.CanShrink = true;
            this.txtDocExento.Height = 0.12F;
            this.txtDocExento.Left = 1.206F;
            this.txtDocExento.Name = "txtDocExento";
            this.txtDocExento.OutputFormat = resources.GetString("txtDocExento.OutputFormat");
            this.txtDocExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocExento.Text = null;
            this.txtDocExento.Top = 0.807F;
            this.txtDocExento.Width = 1.02F;
            this.txtDocTasa0.CanShrink = true;
            this.txtDocTasa0.Height = 0.12F;
            this.txtDocTasa0.Left = 3.466F;
            this.txtDocTasa0.Name = "txtDocTasa0";
            this.txtDocTasa0.OutputFormat = resources.GetString("txtDocTasa0.OutputFormat");
            this.txtDocTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocTasa0.Text = null;
            this.txtDocTasa0.Top = 0.804F;
            this.txtDocTasa0.Width = 1.02F;
            this.txtDocGravado.CanShrink = true;
            this.txtDocGravado.Height = 0.12F;
            this.txtDocGravado.Left = 5.781F;
            this.txtDocGravado.Name = "txtDocGravado";
            this.txtDocGravado.OutputFormat = resources.GetString("txtDocGravado.OutputFormat");
            this.txtDocGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocGravado.Text = null;
            this.txtDocGravado.Top = 0.804F;
            this.txtDocGravado.Width = 1.02F;
            this.lblDocIEPSesp.CanShrink = true;
            this.lblDocIEPSesp.Height = 0.12F;
            this.lblDocIEPSesp.Left = 6.834F;
            this.lblDocIEPSesp.Name = "lblDocIEPSesp";
            this.lblDocIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblDocIEPSesp.Text = "IEPS:";
            this.lblDocIEPSesp.Top = 0.804F;
            this.lblDocIEPSesp.Visible = false;
            this.lblDocIEPSesp.Width = 0.32F;
            this.txtDocIEPSesp.CanShrink = true;
            this.txtDocIEPSesp.Height = 0.12F;
            this.txtDocIEPSesp.Left = 7.169F;
            this.txtDocIEPSesp.Name = "txtDocIEPSesp";
            this.txtDocIEPSesp.OutputFormat = resources.GetString("txtDocIEPSesp.OutputFormat");
            this.txtDocIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtDocIEPSesp.Text = null;
            this.txtDocIEPSesp.Top = 0.8060001F;
            this.txtDocIEPSesp.Visible = false;
            this.txtDocIEPSesp.Width = 1.02F;
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.12F;
            this.textBox89.Left = 1.841F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.787F;
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdVenta";
            this.txtComprobantesDoc.DistinctField = "IdVenta";
            this.txtComprobantesDoc.Height = 0.12F;
            this.txtComprobantesDoc.Left = 2.644F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.403F;
            this.txtCantidadDoc.CanShrink = true;
            this.txtCantidadDoc.DataField = "VentaDetalleCantidad1";
            this.txtCantidadDoc.Height = 0.12F;
            this.txtCantidadDoc.Left = 4.875F;
            this.txtCantidadDoc.MultiLine = false;
            this.txtCantidadDoc.Name = "txtCantidadDoc";
            this.txtCantidadDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadDoc.Text = "123456789012";
            this.txtCantidadDoc.Top = 0F;
            this.txtCantidadDoc.Width = 0.728F;
            this.lblDocTasa0.CanShrink = true;
            this.lblDocTasa0.Height = 0.12F;
            this.lblDocTasa0.Left = 2.258F;
            this.lblDocTasa0.Name = "lblDocTasa0";
            this.lblDocTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblDocTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblDocTasa0.Top = 0.804F;
            this.lblDocTasa0.Visible = false;
            this.lblDocTasa0.Width = 1.2F;
            this.lblDocGravadoIVA.CanShrink = true;
            this.lblDocGravadoIVA.Height = 0.12F;
            this.lblDocGravadoIVA.Left = 4.525F;
            this.lblDocGravadoIVA.Name = "lblDocGravadoIVA";
            this.lblDocGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblDocGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblDocGravadoIVA.Top = 0.804F;
            this.lblDocGravadoIVA.Visible = false;
            this.lblDocGravadoIVA.Width = 1.253F;
            this.txtTotVendedorDoc.CanShrink = true;
            this.txtTotVendedorDoc.Height = 0.12F;
            this.txtTotVendedorDoc.Left = 7.645F;
            this.txtTotVendedorDoc.MultiLine = false;
            this.txtTotVendedorDoc.Name = "txtTotVendedorDoc";
            this.txtTotVendedorDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotVendedorDoc.Text = null;
            this.txtTotVendedorDoc.Top = 0F;
            this.txtTotVendedorDoc.Width = 1.059001F;
            this.txtTotTrabajadorDoc.CanShrink = true;
            this.txtTotTrabajadorDoc.Height = 0.12F;
            this.txtTotTrabajadorDoc.Left = 8.975F;
            this.txtTotTrabajadorDoc.MultiLine = false;
            this.txtTotTrabajadorDoc.Name = "txtTotTrabajadorDoc";
            this.txtTotTrabajadorDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotTrabajadorDoc.Text = null;
            this.txtTotTrabajadorDoc.Top = 0F;
            this.txtTotTrabajadorDoc.Width = 1.095F;
            this.txtPorcVendedorDoc.CanShrink = true;
            this.txtPorcVendedorDoc.Height = 0.12F;
            this.txtPorcVendedorDoc.Left = 8.704F;
            this.txtPorcVendedorDoc.MultiLine = false;
            this.txtPorcVendedorDoc.Name = "txtPorcVendedorDoc";
            this.txtPorcVendedorDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcVendedorDoc.Text = null;
            this.txtPorcVendedorDoc.Top = 0F;
            this.txtPorcVendedorDoc.Width = 0.27F;
            this.txtPorcTrabajadorDoc.CanShrink = true;
            this.txtPorcTrabajadorDoc.Height = 0.12F;
            this.txtPorcTrabajadorDoc.Left = 10.07F;
            this.txtPorcTrabajadorDoc.MultiLine = false;
            this.txtPorcTrabajadorDoc.Name = "txtPorcTrabajadorDoc";
            this.txtPorcTrabajadorDoc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcTrabajadorDoc.Text = null;
            this.txtPorcTrabajadorDoc.Top = 0F;
            this.txtPorcTrabajadorDoc.Width = 0.27F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0.02083333F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderTrabajador
            // 
            this.groupHeaderTrabajador.Height = 0F;
            this.groupHeaderTrabajador.Name = "groupHeaderTrabajador";
            this.groupHeaderTrabajador.Visible = false;
            // 
            // groupFooterTrabajador
            // 
            this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.txtTraIVA,
            this.lblTraIVA,
            this.txtTraIEPS,
            this.txtTraISRRet,
            this.lblTraIEPS,
            this.lblTraISRRet,
            this.txtTraIVARet,
            this.lblTraIVARet,
            this.textBox85,
            this.lblTraTotalGlobal,
            this.txtTraTotalGlobal,
            this.txtRegistrosTra,
            this.txtSubTotalGlobalTra,
            this.lblTraDescGlobal,
            this.txtTraDescGlobal,
            this.textBox60,
            this.lblTraExento,
            this.txtTraExento,
            this.txtTraTasa0,
            this.txtTraGravado,
            this.lblTraIEPSesp,
            this.txtTraIEPSesp,
            this.textBox72,
            this.txtComprobantesTra,
            this.txtCantidadTra,
            this.lblTraTasa0,
            this.lblTraGravadoIVA,
            this.txtTotTrabajadorTra,
            this.txtTotVendedorTra,
            this.txtPorcVendedorTra,
            this.txtPorcTrabajadorTra});
            this.groupFooterTrabajador.Height = 0.9916666F;
            this.groupFooterTrabajador.Name = "groupFooterTrabajador";
            this.groupFooterTrabajador.Visible = false;
            this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.12F;
            this.textBox42.Left = 0.7590001F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox42.Text = "Total Trabajador.";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.087F;
            // 
            // txtTraIVA
            // 
            this.txtTraIVA.CanShrink = true;
            this.txtTraIVA.Height = 0.12F;
            this.txtTraIVA.Left = 6.627F;
            this.txtTraIVA.Name = "txtTraIVA";
            this.txtTraIVA.OutputFormat = resources.GetString("txtTraIVA.OutputFormat");
            this.txtTraIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraIVA.Text = null;
            this.txtTraIVA.Top = 0.347F;
            this.txtTraIVA.Width = 0.8830004F;
            // 
            // lblTraIVA
            // 
            this.lblTraIVA.CanShrink = true;
            this.lblTraIVA.Height = 0.12F;
            this.lblTraIVA.Left = 3.448F;
            this.lblTraIVA.Name = "lblTraIVA";
            this.lblTraIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIVA.Text = "I.V.A.:";
            this.lblTraIVA.Top = 0.347F;
            this.lblTraIVA.Width = 1.326F;
            // 
            // txtTraIEPS
            // 
            this.txtTraIEPS.CanShrink = true;
            this.txtTraIEPS.Height = 0.12F;
            this.txtTraIEPS.Left = 6.629001F;
            this.txtTraIEPS.Name = "txtTraIEPS";
            this.txtTraIEPS.OutputFormat = resources.GetString("txtTraIEPS.OutputFormat");
            this.txtTraIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraIEPS.Text = null;
            this.txtTraIEPS.Top = 0.227F;
            this.txtTraIEPS.Width = 0.8830004F;
            // 
            // txtTraISRRet
            // 
            this.txtTraISRRet.CanShrink = true;
            this.txtTraISRRet.Height = 0.12F;
            this.txtTraISRRet.Left = 6.627F;
            this.txtTraISRRet.Name = "txtTraISRRet";
            this.txtTraISRRet.OutputFormat = resources.GetString("txtTraISRRet.OutputFormat");
            this.txtTraISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraISRRet.Text = null;
            this.txtTraISRRet.Top = 0.459F;
            this.txtTraISRRet.Width = 0.8830004F;
            // 
            // lblTraIEPS
            // 
            this.lblTraIEPS.CanShrink = true;
            this.lblTraIEPS.Height = 0.12F;
            this.lblTraIEPS.Left = 3.445F;
            this.lblTraIEPS.Name = "lblTraIEPS";
            this.lblTraIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraIEPS.Text = "I.E.P.S.:";
            this.lblTraIEPS.Top = 0.227F;
            this.lblTraIEPS.Width = 1.326F;
            // 
            // lblTraISRRet
            // 
            this.lblTraISRRet.CanShrink = true;
            this.lblTraISRRet.Height = 0.12F;
            this.lblTraISRRet.Left = 3.444F;
            this.lblTraISRRet.Name = "lblTraISRRet";
            this.lblTraISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraISRRet.Text = "ISR Retenido:";
            this.lblTraISRRet.Top = 0.459F;
            this.lblTraISRRet.Width = 1.326F;
            // 
            // txtTraIVARet
            // 
            this.txtTraIVARet.CanShrink = true;
            this.txtTraIVARet.Height = 0.12F;
            this.txtTraIVARet.Left = 6.628F;
            this.txtTraIVARet.Name = "txtTraIVARet";
            this.txtTraIVARet.OutputFormat = resources.GetString("txtTraIVARet.OutputFormat");
            this.txtTraIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraIVARet.Text = null;
            this.txtTraIVARet.Top = 0.571F;
            this.txtTraIVARet.Width = 0.8829998F;
            // 
            // lblTraIVARet
            // 
            this.lblTraIVARet.CanShrink = true;
            this.lblTraIVARet.Height = 0.12F;
            this.lblTraIVARet.Left = 3.444F;
            this.lblTraIVARet.Name = "lblTraIVARet";
            this.lblTraIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraIVARet.Text = "IVA Retenido:";
            this.lblTraIVARet.Top = 0.5709999F;
            this.lblTraIVARet.Width = 1.326F;
            // 
            // textBox85
            // 
            this.textBox85.CanShrink = true;
            this.textBox85.Height = 0.12F;
            this.textBox85.Left = 3.043F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox85.Text = "Renglones:";
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.618F;
            // 
            // lblTraTotalGlobal
            // 
            this.lblTraTotalGlobal.CanShrink = true;
            this.lblTraTotalGlobal.Height = 0.12F;
            this.lblTraTotalGlobal.Left = 3.45F;
            this.lblTraTotalGlobal.Name = "lblTraTotalGlobal";
            this.lblTraTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraTotalGlobal.Text = "Total:";
            this.lblTraTotalGlobal.Top = 0.683F;
            this.lblTraTotalGlobal.Width = 1.326F;
            // 
            // txtTraTotalGlobal
            // 
            this.txtTraTotalGlobal.CanShrink = true;
            this.txtTraTotalGlobal.DataField = "VentadetalleTotal";
            this.txtTraTotalGlobal.Height = 0.12F;
            this.txtTraTotalGlobal.Left = 6.466F;
            this.txtTraTotalGlobal.Name = "txtTraTotalGlobal";
            this.txtTraTotalGlobal.OutputFormat = resources.GetString("txtTraTotalGlobal.OutputFormat");
            this.txtTraTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraTotalGlobal.SummaryGroup = "groupHeaderTrabajador";
            this.txtTraTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTraTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTraTotalGlobal.Text = null;
            this.txtTraTotalGlobal.Top = 0.688F;
            this.txtTraTotalGlobal.Width = 1.04F;
            // 
            // txtRegistrosTra
            // 
            this.txtRegistrosTra.CanShrink = true;
            this.txtRegistrosTra.DataField = "IdDetalle";
            this.txtRegistrosTra.DistinctField = "IdDetalle";
            this.txtRegistrosTra.Height = 0.12F;
            this.txtRegistrosTra.Left = 3.667F;
            this.txtRegistrosTra.Name = "txtRegistrosTra";
            this.txtRegistrosTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtRegistrosTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosTra.Text = null;
            this.txtRegistrosTra.Top = 0F;
            this.txtRegistrosTra.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalTra
            // 
            this.txtSubTotalGlobalTra.CanShrink = true;
            this.txtSubTotalGlobalTra.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalTra.Height = 0.12F;
            this.txtSubTotalGlobalTra.Left = 6.466F;
            this.txtSubTotalGlobalTra.Name = "txtSubTotalGlobalTra";
            this.txtSubTotalGlobalTra.OutputFormat = resources.GetString("txtSubTotalGlobalTra.OutputFormat");
            this.txtSubTotalGlobalTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalTra.SummaryGroup = "groupHeaderVendedor";
            this.txtSubTotalGlobalTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalTra.Text = null;
            this.txtSubTotalGlobalTra.Top = 0F;
            this.txtSubTotalGlobalTra.Width = 1.04F;
            // 
            // lblTraDescGlobal
            // 
            this.lblTraDescGlobal.CanShrink = true;
            this.lblTraDescGlobal.Height = 0.12F;
            this.lblTraDescGlobal.Left = 3.446002F;
            this.lblTraDescGlobal.Name = "lblTraDescGlobal";
            this.lblTraDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraDescGlobal.Text = "Descuento Global:";
            this.lblTraDescGlobal.Top = 0.117F;
            this.lblTraDescGlobal.Width = 1.326F;
            // 
            // txtTraDescGlobal
            // 
            this.txtTraDescGlobal.CanShrink = true;
            this.txtTraDescGlobal.Height = 0.12F;
            this.txtTraDescGlobal.Left = 6.621F;
            this.txtTraDescGlobal.Name = "txtTraDescGlobal";
            this.txtTraDescGlobal.OutputFormat = resources.GetString("txtTraDescGlobal.OutputFormat");
            this.txtTraDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraDescGlobal.Text = null;
            this.txtTraDescGlobal.Top = 0.11F;
            this.txtTraDescGlobal.Width = 0.8820004F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.12F;
            this.textBox60.Left = 4.216F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox60.Text = "Subtotal:";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.553F;
            // 
            // lblTraExento
            // 
            this.lblTraExento.CanShrink = true;
            this.lblTraExento.Height = 0.12F;
            this.lblTraExento.Left = 0F;
            this.lblTraExento.Name = "lblTraExento";
            this.lblTraExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraExento.Text = "Subtotal Exento IVA:";
            this.lblTraExento.Top = 0.8060001F;
            this.lblTraExento.Visible = false;
            this.lblTraExento.Width = 1.198F;
            // 
            // txtTraExento
            // 
            this.txtTraExento.CanShrink = true;
            this.txtTraExento.Height = 0.12F;
            this.txtTraExento.Left = 1.206F;
            this.txtTraExento.Name = "txtTraExento";
            this.txtTraExento.OutputFormat = resources.GetString("txtTraExento.OutputFormat");
            this.txtTraExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraExento.Text = null;
            this.txtTraExento.Top = 0.807F;
            this.txtTraExento.Width = 1.02F;
            // 
            // txtTraTasa0
            // 
            this.txtTraTasa0.CanShrink = true;
            this.txtTraTasa0.Height = 0.12F;
            this.txtTraTasa0.Left = 3.466F;
            this.txtTraTasa0.Name = "txtTraTasa0";
            this.txtTraTasa0.OutputFormat = resources.GetString("txtTraTasa0.OutputFormat");
            this.txtTraTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraTasa0.Text = null;
            this.txtTraTasa0.Top = 0.804F;
            this.txtTraTasa0.Width = 1.02F;
            // 
            // txtTraGravado
            // 
            this.txtTraGravado.CanShrink = true;
            this.txtTraGravado.Height = 0.12F;
            this.txtTraGravado.Left = 5.781F;
            this.txtTraGravado.Name = "txtTraGravado";
            this.txtTraGravado.OutputFormat = resources.GetString("txtTraGravado.OutputFormat");
            this.txtTraGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraGravado.Text = null;
            this.txtTraGravado.Top = 0.804F;
            this.txtTraGravado.Width = 1.02F;
            // 
            // lblTraIEPSesp
            // 
            this.lblTraIEPSesp.CanShrink = true;
            this.lblTraIEPSesp.Height = 0.12F;
            this.lblTraIEPSesp.Left = 6.834F;
            this.lblTraIEPSesp.Name = "lblTraIEPSesp";
            this.lblTraIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraIEPSesp.Text = "IEPS:";
            this.lblTraIEPSesp.Top = 0.804F;
            this.lblTraIEPSesp.Visible = false;
            this.lblTraIEPSesp.Width = 0.32F;
            // 
            // txtTraIEPSesp
            // 
            this.txtTraIEPSesp.CanShrink = true;
            this.txtTraIEPSesp.Height = 0.12F;
            this.txtTraIEPSesp.Left = 7.169F;
            this.txtTraIEPSesp.Name = "txtTraIEPSesp";
            this.txtTraIEPSesp.OutputFormat = resources.GetString("txtTraIEPSesp.OutputFormat");
            this.txtTraIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraIEPSesp.Text = null;
            this.txtTraIEPSesp.Top = 0.8060001F;
            this.txtTraIEPSesp.Visible = false;
            this.txtTraIEPSesp.Width = 1.02F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.12F;
            this.textBox72.Left = 1.841F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox72.Text = "Comprobantes:";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.787F;
            // 
            // txtComprobantesTra
            // 
            this.txtComprobantesTra.CanShrink = true;
            this.txtComprobantesTra.DataField = "IdVenta";
            this.txtComprobantesTra.DistinctField = "IdVenta";
            this.txtComprobantesTra.Height = 0.12F;
            this.txtComprobantesTra.Left = 2.644013F;
            this.txtComprobantesTra.Name = "txtComprobantesTra";
            this.txtComprobantesTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesTra.SummaryGroup = "groupHeaderArticulo";
            this.txtComprobantesTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesTra.Text = null;
            this.txtComprobantesTra.Top = 0F;
            this.txtComprobantesTra.Width = 0.403F;
            // 
            // txtCantidadTra
            // 
            this.txtCantidadTra.CanShrink = true;
            this.txtCantidadTra.DataField = "VentaDetalleCantidad1";
            this.txtCantidadTra.Height = 0.12F;
            this.txtCantidadTra.Left = 4.875F;
            this.txtCantidadTra.MultiLine = false;
            this.txtCantidadTra.Name = "txtCantidadTra";
            this.txtCantidadTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtCantidadTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadTra.Text = "123456789012";
            this.txtCantidadTra.Top = 0F;
            this.txtCantidadTra.Width = 0.728F;
            // 
            // lblTraTasa0
            // 
            this.lblTraTasa0.CanShrink = true;
            this.lblTraTasa0.Height = 0.12F;
            this.lblTraTasa0.Left = 2.258F;
            this.lblTraTasa0.Name = "lblTraTasa0";
            this.lblTraTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblTraTasa0.Top = 0.804F;
            this.lblTraTasa0.Visible = false;
            this.lblTraTasa0.Width = 1.2F;
            // 
            // lblTraGravadoIVA
            // 
            this.lblTraGravadoIVA.CanShrink = true;
            this.lblTraGravadoIVA.Height = 0.12F;
            this.lblTraGravadoIVA.Left = 4.525F;
            this.lblTraGravadoIVA.Name = "lblTraGravadoIVA";
            this.lblTraGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblTraGravadoIVA.Top = 0.804F;
            this.lblTraGravadoIVA.Visible = false;
            this.lblTraGravadoIVA.Width = 1.253F;
            // 
            // txtTotTrabajadorTra
            // 
            this.txtTotTrabajadorTra.CanShrink = true;
            this.txtTotTrabajadorTra.Height = 0.12F;
            this.txtTotTrabajadorTra.Left = 8.975F;
            this.txtTotTrabajadorTra.MultiLine = false;
            this.txtTotTrabajadorTra.Name = "txtTotTrabajadorTra";
            this.txtTotTrabajadorTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotTrabajadorTra.Text = null;
            this.txtTotTrabajadorTra.Top = 0F;
            this.txtTotTrabajadorTra.Width = 1.095F;
            // 
            // txtTotVendedorTra
            // 
            this.txtTotVendedorTra.CanShrink = true;
            this.txtTotVendedorTra.Height = 0.12F;
            this.txtTotVendedorTra.Left = 7.645F;
            this.txtTotVendedorTra.MultiLine = false;
            this.txtTotVendedorTra.Name = "txtTotVendedorTra";
            this.txtTotVendedorTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotVendedorTra.Text = null;
            this.txtTotVendedorTra.Top = 0F;
            this.txtTotVendedorTra.Width = 1.059001F;
            // 
            // txtPorcVendedorTra
            // 
            this.txtPorcVendedorTra.CanShrink = true;
            this.txtPorcVendedorTra.Height = 0.12F;
            this.txtPorcVendedorTra.Left = 8.704F;
            this.txtPorcVendedorTra.MultiLine = false;
            this.txtPorcVendedorTra.Name = "txtPorcVendedorTra";
            this.txtPorcVendedorTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcVendedorTra.Text = null;
            this.txtPorcVendedorTra.Top = 0F;
            this.txtPorcVendedorTra.Width = 0.27F;
            // 
            // txtPorcTrabajadorTra
            // 
            this.txtPorcTrabajadorTra.CanShrink = true;
            this.txtPorcTrabajadorTra.Height = 0.12F;
            this.txtPorcTrabajadorTra.Left = 10.07F;
            this.txtPorcTrabajadorTra.MultiLine = false;
            this.txtPorcTrabajadorTra.Name = "txtPorcTrabajadorTra";
            this.txtPorcTrabajadorTra.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcTrabajadorTra.Text = null;
            this.txtPorcTrabajadorTra.Top = 0F;
            this.txtPorcTrabajadorTra.Width = 0.27F;
            // 
            // groupHeaderFolio
            // 
            this.groupHeaderFolio.DataField = "VentaFolio";
            this.groupHeaderFolio.Height = 0F;
            this.groupHeaderFolio.Name = "groupHeaderFolio";
            // 
            // groupFooterFolio
            // 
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
            this.txtTotVendedorFol,
            this.txtTotTrabajadorFol,
            this.txtPorcVendedorFol,
            this.txtPorcTrabajadorFol});
            this.groupFooterFolio.Height = 1.033334F;
            this.groupFooterFolio.Name = "groupFooterFolio";
            this.groupFooterFolio.Visible = false;
            this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
            // 
            // txtFolIVA
            // 
            this.txtFolIVA.CanShrink = true;
            this.txtFolIVA.Height = 0.12F;
            this.txtFolIVA.Left = 6.628F;
            this.txtFolIVA.Name = "txtFolIVA";
            this.txtFolIVA.OutputFormat = resources.GetString("txtFolIVA.OutputFormat");
            this.txtFolIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFolIVA.Text = null;
            this.txtFolIVA.Top = 0.344F;
            this.txtFolIVA.Width = 0.8630004F;
            // 
            // lblFolIVA
            // 
            this.lblFolIVA.CanShrink = true;
            this.lblFolIVA.Height = 0.12F;
            this.lblFolIVA.Left = 3.443001F;
            this.lblFolIVA.Name = "lblFolIVA";
            this.lblFolIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolIVA.Text = "I.V.A.:";
            this.lblFolIVA.Top = 0.344F;
            this.lblFolIVA.Width = 1.326F;
            // 
            // txtFolIEPS
            // 
            this.txtFolIEPS.CanShrink = true;
            this.txtFolIEPS.Height = 0.12F;
            this.txtFolIEPS.Left = 6.628F;
            this.txtFolIEPS.Name = "txtFolIEPS";
            this.txtFolIEPS.OutputFormat = resources.GetString("txtFolIEPS.OutputFormat");
            this.txtFolIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFolIEPS.Text = null;
            this.txtFolIEPS.Top = 0.23F;
            this.txtFolIEPS.Width = 0.8630004F;
            // 
            // txtFolISRRet
            // 
            this.txtFolISRRet.CanShrink = true;
            this.txtFolISRRet.Height = 0.12F;
            this.txtFolISRRet.Left = 6.628F;
            this.txtFolISRRet.Name = "txtFolISRRet";
            this.txtFolISRRet.OutputFormat = resources.GetString("txtFolISRRet.OutputFormat");
            this.txtFolISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFolISRRet.Text = null;
            this.txtFolISRRet.Top = 0.462F;
            this.txtFolISRRet.Width = 0.8630004F;
            // 
            // lblFolIEPS
            // 
            this.lblFolIEPS.CanShrink = true;
            this.lblFolIEPS.Height = 0.12F;
            this.lblFolIEPS.Left = 3.443001F;
            this.lblFolIEPS.Name = "lblFolIEPS";
            this.lblFolIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFolIEPS.Text = "I.E.P.S.:";
            this.lblFolIEPS.Top = 0.227F;
            this.lblFolIEPS.Width = 1.326F;
            // 
            // lblFolISRRet
            // 
            this.lblFolISRRet.CanShrink = true;
            this.lblFolISRRet.Height = 0.12F;
            this.lblFolISRRet.Left = 3.447001F;
            this.lblFolISRRet.Name = "lblFolISRRet";
            this.lblFolISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFolISRRet.Text = "ISR Retenido:";
            this.lblFolISRRet.Top = 0.4620001F;
            this.lblFolISRRet.Width = 1.326F;
            // 
            // txtFolIVARet
            // 
            this.txtFolIVARet.CanShrink = true;
            this.txtFolIVARet.Height = 0.12F;
            this.txtFolIVARet.Left = 6.629F;
            this.txtFolIVARet.Name = "txtFolIVARet";
            this.txtFolIVARet.OutputFormat = resources.GetString("txtFolIVARet.OutputFormat");
            this.txtFolIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFolIVARet.Text = null;
            this.txtFolIVARet.Top = 0.574F;
            this.txtFolIVARet.Width = 0.8630004F;
            // 
            // lblFolIVARet
            // 
            this.lblFolIVARet.CanShrink = true;
            this.lblFolIVARet.Height = 0.12F;
            this.lblFolIVARet.Left = 3.446998F;
            this.lblFolIVARet.Name = "lblFolIVARet";
            this.lblFolIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFolIVARet.Text = "IVA Retenido:";
            this.lblFolIVARet.Top = 0.5740001F;
            this.lblFolIVARet.Width = 1.326F;
            // 
            // textBox130
            // 
            this.textBox130.CanShrink = true;
            this.textBox130.Height = 0.12F;
            this.textBox130.Left = 3.043F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox130.Text = "Renglones:";
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.618F;
            // 
            // lblFolTotalGlobal
            // 
            this.lblFolTotalGlobal.CanShrink = true;
            this.lblFolTotalGlobal.Height = 0.12F;
            this.lblFolTotalGlobal.Left = 3.443F;
            this.lblFolTotalGlobal.Name = "lblFolTotalGlobal";
            this.lblFolTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFolTotalGlobal.Text = "Total:";
            this.lblFolTotalGlobal.Top = 0.684F;
            this.lblFolTotalGlobal.Width = 1.326F;
            // 
            // txtFolTotalGlobal
            // 
            this.txtFolTotalGlobal.CanShrink = true;
            this.txtFolTotalGlobal.DataField = "VentadetalleTotal";
            this.txtFolTotalGlobal.Height = 0.12F;
            this.txtFolTotalGlobal.Left = 6.466001F;
            this.txtFolTotalGlobal.Name = "txtFolTotalGlobal";
            this.txtFolTotalGlobal.OutputFormat = resources.GetString("txtFolTotalGlobal.OutputFormat");
            this.txtFolTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFolTotalGlobal.SummaryGroup = "groupHeaderFolio";
            this.txtFolTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolTotalGlobal.Text = null;
            this.txtFolTotalGlobal.Top = 0.684F;
            this.txtFolTotalGlobal.Width = 1.02F;
            // 
            // txtRegistrosFol
            // 
            this.txtRegistrosFol.CanShrink = true;
            this.txtRegistrosFol.DataField = "IdDetalle";
            this.txtRegistrosFol.DistinctField = "IdDetalle";
            this.txtRegistrosFol.Height = 0.12F;
            this.txtRegistrosFol.Left = 3.667F;
            this.txtRegistrosFol.Name = "txtRegistrosFol";
            this.txtRegistrosFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
        }
    }
}
