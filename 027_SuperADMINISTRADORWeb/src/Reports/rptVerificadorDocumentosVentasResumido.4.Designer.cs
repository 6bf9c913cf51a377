using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
        private void InitializeComponentPart7()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
            DataDynamics.ActiveReports.ARControl[] __arControls;
            this.txtDocTasa0.Top = 1.024F;
            this.txtDocTasa0.Width = 1.02F;
            this.txtDocGravado.CanShrink = true;
            this.txtDocGravado.Height = 0.14F;
            this.txtDocGravado.Left = 5.781F;
            this.txtDocGravado.Name = "txtDocGravado";
            this.txtDocGravado.OutputFormat = resources.GetString("txtDocGravado.OutputFormat");
            this.txtDocGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDocGravado.Text = null;
            this.txtDocGravado.Top = 1.024F;
            this.txtDocGravado.Width = 1.02F;
            this.lblDocIEPSesp.CanShrink = true;
            this.lblDocIEPSesp.Height = 0.14F;
            this.lblDocIEPSesp.Left = 6.834F;
            this.lblDocIEPSesp.Name = "lblDocIEPSesp";
            this.lblDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblDocIEPSesp.Text = "IEPS:";
            this.lblDocIEPSesp.Top = 1.024F;
            this.lblDocIEPSesp.Visible = false;
            this.lblDocIEPSesp.Width = 0.3100002F;
            this.txtDocIEPSesp.CanShrink = true;
            this.txtDocIEPSesp.Height = 0.14F;
            this.txtDocIEPSesp.Left = 7.169F;
            this.txtDocIEPSesp.Name = "txtDocIEPSesp";
            this.txtDocIEPSesp.OutputFormat = resources.GetString("txtDocIEPSesp.OutputFormat");
            this.txtDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtDocIEPSesp.Text = null;
            this.txtDocIEPSesp.Top = 1.024F;
            this.txtDocIEPSesp.Visible = false;
            this.txtDocIEPSesp.Width = 1.02F;
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.073F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox89.Text = "# Comp.:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.487F;
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdVenta";
            this.txtComprobantesDoc.DistinctField = "IdVenta";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.58F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.373F;
            this.txtCantidadDoc.CanShrink = true;
            this.txtCantidadDoc.DataField = "VentaDetalleCantidad1";
            this.txtCantidadDoc.Height = 0.14F;
            this.txtCantidadDoc.Left = 4.985003F;
            this.txtCantidadDoc.MultiLine = false;
            this.txtCantidadDoc.Name = "txtCantidadDoc";
            this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadDoc.Text = "12345678901";
            this.txtCantidadDoc.Top = 0F;
            this.txtCantidadDoc.Width = 0.728F;
            this.lblDocTasa0.CanShrink = true;
            this.lblDocTasa0.Height = 0.14F;
            this.lblDocTasa0.Left = 2.258F;
            this.lblDocTasa0.Name = "lblDocTasa0";
            this.lblDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblDocTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblDocTasa0.Top = 1.024F;
            this.lblDocTasa0.Visible = false;
            this.lblDocTasa0.Width = 1.17F;
            this.lblDocGravadoIVA.CanShrink = true;
            this.lblDocGravadoIVA.Height = 0.14F;
            this.lblDocGravadoIVA.Left = 4.525F;
            this.lblDocGravadoIVA.Name = "lblDocGravadoIVA";
            this.lblDocGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblDocGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblDocGravadoIVA.Top = 1.024F;
            this.lblDocGravadoIVA.Visible = false;
            this.lblDocGravadoIVA.Width = 1.243F;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.176001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.033F;
            this.textBox7.DataField = ".";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 8.176001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.434F;
            this.textBox7.Width = 0.033F;
            this.textBox9.DataField = ".";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 8.176001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.874F;
            this.textBox9.Width = 0.033F;
            this.textBox43.DataField = ".";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 8.176001F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0.143F;
            this.textBox43.Width = 0.033F;
            this.textBox44.DataField = ".";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 8.176001F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0.29F;
            this.textBox44.Width = 0.033F;
            this.textBox47.DataField = ".";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 8.176001F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0.582F;
            this.textBox47.Width = 0.033F;
            this.textBox48.DataField = ".";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 8.176001F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0.724F;
            this.textBox48.Width = 0.033F;
            this.textBox284.CanShrink = true;
            this.textBox284.DataField = "TotalKilosDetalle";
            this.textBox284.Height = 0.14F;
            this.textBox284.Left = 1.415F;
            this.textBox284.Name = "textBox284";
            this.textBox284.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox284.SummaryGroup = "groupHeaderDocumento";
            this.textBox284.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox284.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox284.Text = null;
            this.textBox284.Top = 0.213F;
            this.textBox284.Width = 0.813F;
            this.textBox283.CanShrink = true;
            this.textBox283.Height = 0.14F;
            this.textBox283.Left = 0.744F;
            this.textBox283.Name = "textBox283";
            this.textBox283.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox283.Text = "Total Kilos:";
            this.textBox283.Top = 0.213F;
            this.textBox283.Width = 0.6479999F;
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderTrabajador
            // 
            __arControls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox122,
            this.textBox113,
            this.textBox127,
            this.textBox128};
            this.groupHeaderTrabajador.Controls.AddRange(__arControls);
            this.groupHeaderTrabajador.Height = 0.14F;
            this.groupHeaderTrabajador.Name = "groupHeaderTrabajador";
            this.groupHeaderTrabajador.Visible = false;
            // 
            // textBox122
            // 
            this.textBox122.DataField = "VentaTrabajadorClave";
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 0.854F;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = null;
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.443F;
            // 
            // textBox113
            // 
            this.textBox113.DataField = "VentaTrabajadorNombre";
            this.textBox113.Height = 0.14F;
            this.textBox113.Left = 1.362F;
            this.textBox113.Name = "textBox113";
            this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox113.Text = null;
            this.textBox113.Top = 0F;
            this.textBox113.Width = 6.98F;
            // 
            // textBox127
            // 
            this.textBox127.DataField = "SucursalClave";
            this.textBox127.Height = 0.14F;
            this.textBox127.Left = 0.29F;
            this.textBox127.Name = "textBox127";
            this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Width = 0.24F;
            // 
            // textBox128
            // 
            this.textBox128.DataField = "EmpresaClave";
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 0F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.28F;
            // 
            // groupFooterTrabajador
            // 
            __arControls = new DataDynamics.ActiveReports.ARControl[] {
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
            this.textBox28,
            this.textBox13,
            this.textBox14,
            this.textBox63,
            this.textBox64,
            this.textBox66,
            this.textBox68,
            this.textBox293,
            this.textBox294,
            this.textBox315};
            this.groupFooterTrabajador.Controls.AddRange(__arControls);
            this.groupFooterTrabajador.Height = 1.164F;
            this.groupFooterTrabajador.Name = "groupFooterTrabajador";
            this.groupFooterTrabajador.Visible = false;
            this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.8290001F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox42.Text = "Total Trabajador.";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.087F;
            this.txtTraIVA.CanShrink = true;
            this.txtTraIVA.Height = 0.14F;
            this.txtTraIVA.Left = 6.902F;
            this.txtTraIVA.Name = "txtTraIVA";
            this.txtTraIVA.OutputFormat = resources.GetString("txtTraIVA.OutputFormat");
            this.txtTraIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIVA.Text = null;
            this.txtTraIVA.Top = 0.434F;
            this.txtTraIVA.Width = 0.851F;
            this.lblTraIVA.CanShrink = true;
            this.lblTraIVA.Height = 0.14F;
            this.lblTraIVA.Left = 5.623F;
            this.lblTraIVA.Name = "lblTraIVA";
            this.lblTraIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIVA.Text = "I.V.A.:";
            this.lblTraIVA.Top = 0.434F;
            this.lblTraIVA.Width = 0.9810004F;
            this.txtTraIEPS.CanShrink = true;
            this.txtTraIEPS.Height = 0.14F;
            this.txtTraIEPS.Left = 6.902F;
            this.txtTraIEPS.Name = "txtTraIEPS";
            this.txtTraIEPS.OutputFormat = resources.GetString("txtTraIEPS.OutputFormat");
            this.txtTraIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIEPS.Text = null;
            this.txtTraIEPS.Top = 0.29F;
            this.txtTraIEPS.Width = 0.851F;
            this.txtTraISRRet.CanShrink = true;
            this.txtTraISRRet.Height = 0.14F;
            this.txtTraISRRet.Left = 6.902F;
            this.txtTraISRRet.Name = "txtTraISRRet";
            this.txtTraISRRet.OutputFormat = resources.GetString("txtTraISRRet.OutputFormat");
            this.txtTraISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraISRRet.Text = null;
            this.txtTraISRRet.Top = 0.582F;
            this.txtTraISRRet.Width = 0.851F;
            this.lblTraIEPS.CanShrink = true;
            this.lblTraIEPS.Height = 0.14F;
            this.lblTraIEPS.Left = 5.623F;
            this.lblTraIEPS.Name = "lblTraIEPS";
            this.lblTraIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIEPS.Text = "I.E.P.S.:";
            this.lblTraIEPS.Top = 0.29F;
            this.lblTraIEPS.Width = 0.9810004F;
            this.lblTraISRRet.CanShrink = true;
            this.lblTraISRRet.Height = 0.14F;
            this.lblTraISRRet.Left = 5.623F;
            this.lblTraISRRet.Name = "lblTraISRRet";
            this.lblTraISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraISRRet.Text = "ISR Retenido:";
            this.lblTraISRRet.Top = 0.582F;
            this.lblTraISRRet.Width = 0.9810004F;
            this.txtTraIVARet.CanShrink = true;
            this.txtTraIVARet.Height = 0.14F;
            this.txtTraIVARet.Left = 6.902F;
            this.txtTraIVARet.Name = "txtTraIVARet";
            this.txtTraIVARet.OutputFormat = resources.GetString("txtTraIVARet.OutputFormat");
            this.txtTraIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIVARet.Text = null;
            this.txtTraIVARet.Top = 0.724F;
            this.txtTraIVARet.Width = 0.851F;
            this.lblTraIVARet.CanShrink = true;
            this.lblTraIVARet.Height = 0.14F;
            this.lblTraIVARet.Left = 5.623F;
            this.lblTraIVARet.Name = "lblTraIVARet";
            this.lblTraIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIVARet.Text = "IVA Retenido:";
            this.lblTraIVARet.Top = 0.724F;
            this.lblTraIVARet.Width = 0.9810004F;
            this.textBox85.CanShrink = true;
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 3.163F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox85.Text = "Renglones:";
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.6080002F;
            this.lblTraTotalGlobal.CanShrink = true;
            this.lblTraTotalGlobal.Height = 0.14F;
            this.lblTraTotalGlobal.Left = 5.623F;
            this.lblTraTotalGlobal.Name = "lblTraTotalGlobal";
            this.lblTraTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraTotalGlobal.Text = "Total:";
            this.lblTraTotalGlobal.Top = 0.874F;
            this.lblTraTotalGlobal.Width = 0.9810004F;
            this.txtTraTotalGlobal.CanShrink = true;
            this.txtTraTotalGlobal.DataField = "VentadetalleTotal";
            this.txtTraTotalGlobal.Height = 0.14F;
            this.txtTraTotalGlobal.Left = 6.735F;
            this.txtTraTotalGlobal.Name = "txtTraTotalGlobal";
            this.txtTraTotalGlobal.OutputFormat = resources.GetString("txtTraTotalGlobal.OutputFormat");
            this.txtTraTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraTotalGlobal.SummaryGroup = "groupHeaderTrabajador";
            this.txtTraTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTraTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTraTotalGlobal.Text = null;
            this.txtTraTotalGlobal.Top = 0.874F;
            this.txtTraTotalGlobal.Width = 1.018F;
            this.txtRegistrosTra.CanShrink = true;
            this.txtRegistrosTra.DataField = "IdDetalle";
            this.txtRegistrosTra.DistinctField = "IdDetalle";
            this.txtRegistrosTra.Height = 0.14F;
            this.txtRegistrosTra.Left = 3.787F;
            this.txtRegistrosTra.Name = "txtRegistrosTra";
            this.txtRegistrosTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtRegistrosTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosTra.Text = null;
            this.txtRegistrosTra.Top = 0F;
            this.txtRegistrosTra.Width = 0.3860002F;
            this.txtSubTotalGlobalTra.CanShrink = true;
            this.txtSubTotalGlobalTra.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalTra.Height = 0.14F;
            this.txtSubTotalGlobalTra.Left = 6.735F;
            this.txtSubTotalGlobalTra.Name = "txtSubTotalGlobalTra";
            this.txtSubTotalGlobalTra.OutputFormat = resources.GetString("txtSubTotalGlobalTra.OutputFormat");
            this.txtSubTotalGlobalTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtSubTotalGlobalTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalTra.Text = null;
            this.txtSubTotalGlobalTra.Top = 0F;
            this.txtSubTotalGlobalTra.Width = 1.018F;
            this.lblTraDescGlobal.CanShrink = true;
            this.lblTraDescGlobal.Height = 0.14F;
            this.lblTraDescGlobal.Left = 5.623F;
            this.lblTraDescGlobal.Name = "lblTraDescGlobal";
            this.lblTraDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraDescGlobal.Text = "Descuento Global:";
            this.lblTraDescGlobal.Top = 0.143F;
            this.lblTraDescGlobal.Width = 0.9810004F;
            this.txtTraDescGlobal.CanShrink = true;
            this.txtTraDescGlobal.Height = 0.14F;
            this.txtTraDescGlobal.Left = 6.902F;
            this.txtTraDescGlobal.Name = "txtTraDescGlobal";
            this.txtTraDescGlobal.OutputFormat = resources.GetString("txtTraDescGlobal.OutputFormat");
            this.txtTraDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraDescGlobal.Text = null;
            this.txtTraDescGlobal.Top = 0.143F;
            this.txtTraDescGlobal.Width = 0.851F;
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 6.056025F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox60.Text = "Subtotal:";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.553F;
            this.lblTraExento.CanShrink = true;
            this.lblTraExento.Height = 0.14F;
            this.lblTraExento.Left = 0F;
            this.lblTraExento.Name = "lblTraExento";
            this.lblTraExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTraExento.Text = "Subtotal Exento IVA:";
            this.lblTraExento.Top = 1.024F;
            this.lblTraExento.Visible = false;
            this.lblTraExento.Width = 1.198F;
            this.txtTraExento.CanShrink = true;
            this.txtTraExento.Height = 0.14F;
            this.txtTraExento.Left = 1.206F;
            this.txtTraExento.Name = "txtTraExento";
            this.txtTraExento.OutputFormat = resources.GetString("txtTraExento.OutputFormat");
            this.txtTraExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraExento.Text = null;
            this.txtTraExento.Top = 1.024F;
            this.txtTraExento.Width = 1.02F;
            this.txtTraTasa0.CanShrink = true;
            this.txtTraTasa0.Height = 0.14F;
            this.txtTraTasa0.Left = 3.443F;
            this.txtTraTasa0.Name = "txtTraTasa0";
            this.txtTraTasa0.OutputFormat = resources.GetString("txtTraTasa0.OutputFormat");
            this.txtTraTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraTasa0.Text = null;
            this.txtTraTasa0.Top = 1.024F;
            this.txtTraTasa0.Width = 1.02F;
            this.txtTraGravado.CanShrink = true;
            this.txtTraGravado.Height = 0.14F;
            this.txtTraGravado.Left = 5.781F;
            this.txtTraGravado.Name = "txtTraGravado";
            this.txtTraGravado.OutputFormat = resources.GetString("txtTraGravado.OutputFormat");
            this.txtTraGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraGravado.Text = null;
            this.txtTraGravado.Top = 1.024F;
            this.txtTraGravado.Width = 1.02F;
            this.lblTraIEPSesp.CanShrink = true;
            this.lblTraIEPSesp.Height = 0.14F;
            this.lblTraIEPSesp.Left = 6.834F;
            this.lblTraIEPSesp.Name = "lblTraIEPSesp";
            this.lblTraIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTraIEPSesp.Text = "IEPS:";
            this.lblTraIEPSesp.Top = 1.024F;
            this.lblTraIEPSesp.Visible = false;
            this.lblTraIEPSesp.Width = 0.32F;
            this.txtTraIEPSesp.CanShrink = true;
            this.txtTraIEPSesp.Height = 0.14F;
            this.txtTraIEPSesp.Left = 7.169F;
            this.txtTraIEPSesp.Name = "txtTraIEPSesp";
            this.txtTraIEPSesp.OutputFormat = resources.GetString("txtTraIEPSesp.OutputFormat");
            this.txtTraIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtTraIEPSesp.Text = null;
            this.txtTraIEPSesp.Top = 1.024F;
            this.txtTraIEPSesp.Visible = false;
            this.txtTraIEPSesp.Width = 1.02F;
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 1.951F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox72.Text = "Comprobantes:";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.797F;
            this.txtComprobantesTra.CanShrink = true;
            this.txtComprobantesTra.DataField = "IdVenta";
            this.txtComprobantesTra.DistinctField = "IdVenta";
            this.txtComprobantesTra.Height = 0.14F;
            this.txtComprobantesTra.Left = 2.774F;
            this.txtComprobantesTra.Name = "txtComprobantesTra";
            this.txtComprobantesTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtComprobantesTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesTra.Text = null;
            this.txtComprobantesTra.Top = 0F;
            this.txtComprobantesTra.Width = 0.373F;
            this.txtCantidadTra.CanShrink = true;
            this.txtCantidadTra.DataField = "VentaDetalleCantidad1";
            this.txtCantidadTra.Height = 0.14F;
            this.txtCantidadTra.Left = 4.985003F;
            this.txtCantidadTra.MultiLine = false;
            this.txtCantidadTra.Name = "txtCantidadTra";
            this.txtCantidadTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtCantidadTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadTra.Text = "123456789012";
            this.txtCantidadTra.Top = 0F;
            this.txtCantidadTra.Width = 0.728F;
            this.lblTraTasa0.CanShrink = true;
            this.lblTraTasa0.Height = 0.14F;
            this.lblTraTasa0.Left = 2.258F;
            this.lblTraTasa0.Name = "lblTraTasa0";
            this.lblTraTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTraTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblTraTasa0.Top = 1.024F;
            this.lblTraTasa0.Visible = false;
            this.lblTraTasa0.Width = 1.17F;
            this.lblTraGravadoIVA.CanShrink = true;
            this.lblTraGravadoIVA.Height = 0.14F;
            this.lblTraGravadoIVA.Left = 4.525F;
            this.lblTraGravadoIVA.Name = "lblTraGravadoIVA";
            this.lblTraGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblTraGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblTraGravadoIVA.Top = 1.024F;
            this.lblTraGravadoIVA.Visible = false;
            this.lblTraGravadoIVA.Width = 1.253F;
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 8.176001F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.03300017F;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 8.176001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.434F;
            this.textBox13.Width = 0.03300017F;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.176001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.874F;
            this.textBox14.Width = 0.03300017F;
            this.textBox63.DataField = ".";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 8.176001F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox63.Text = null;
            this.textBox63.Top = 0.143F;
            this.textBox63.Width = 0.03300017F;
            this.textBox64.DataField = ".";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 8.176001F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox64.Text = null;
            this.textBox64.Top = 0.29F;
            this.textBox64.Width = 0.03300017F;
            this.textBox66.DataField = ".";
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 8.176001F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox66.Text = null;
            this.textBox66.Top = 0.582F;
            this.textBox66.Width = 0.03300017F;
            this.textBox68.DataField = ".";
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 8.176001F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox68.Text = null;
            this.textBox68.Top = 0.724F;
            this.textBox68.Width = 0.03300017F;
            this.textBox293.CanShrink = true;
            this.textBox293.DataField = "TotalKilosDetalle";
            this.textBox293.Height = 0.14F;
            this.textBox293.Left = 1.415F;
            this.textBox293.Name = "textBox293";
            this.textBox293.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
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
            this.textBox294.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox294.Text = "Total Kilos:";
            this.textBox294.Top = 0.202F;
            this.textBox294.Width = 0.6479999F;
            // 
            // groupHeaderFolio
            // 
            this.groupHeaderFolio.DataField = "VentaFolio";
            this.groupHeaderFolio.Height = 0F;
            this.groupHeaderFolio.Name = "groupHeaderFolio";
            // 
            // groupFooterFolio
            // 
            __arControls = new DataDynamics.ActiveReports.ARControl[] {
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
            this.textBox282,
            this.textBox1};
            this.groupFooterFolio.Controls.AddRange(__arControls);
            this.groupFooterFolio.Height = 1.32025F;
            this.groupFooterFolio.Name = "groupFooterFolio";
            this.groupFooterFolio.Visible = false;
            this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
            // 
            // txtFolIVA
            // 
            this.txtFolIVA.CanShrink = true;
            this.txtFolIVA.Height = 0.14F;
            this.txtFolIVA.Left = 6.902F;
            this.txtFolIVA.Name = "txtFolIVA";
            this.txtFolIVA.OutputFormat = resources.GetString("txtFolIVA.OutputFormat");
            this.txtFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolIVA.Text = null;
            this.txtFolIVA.Top = 0.434F;
            this.txtFolIVA.Width = 0.851F;
            this.lblFolIVA.CanShrink = true;
            this.lblFolIVA.Height = 0.14F;
            this.lblFolIVA.Left = 5.623F;
            this.lblFolIVA.Name = "lblFolIVA";
            this.lblFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolIVA.Text = "I.V.A.:";
            this.lblFolIVA.Top = 0.434F;
            this.lblFolIVA.Width = 0.9810004F;
            this.txtFolIEPS.CanShrink = true;
            this.txtFolIEPS.Height = 0.14F;
            this.txtFolIEPS.Left = 6.902F;
            this.txtFolIEPS.Name = "txtFolIEPS";
            this.txtFolIEPS.OutputFormat = resources.GetString("txtFolIEPS.OutputFormat");
            this.txtFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolIEPS.Text = null;
            this.txtFolIEPS.Top = 0.29F;
            this.txtFolIEPS.Width = 0.851F;
            this.txtFolISRRet.CanShrink = true;
            this.txtFolISRRet.Height = 0.14F;
            this.txtFolISRRet.Left = 6.902F;
            this.txtFolISRRet.Name = "txtFolISRRet";
            this.txtFolISRRet.OutputFormat = resources.GetString("txtFolISRRet.OutputFormat");
            this.txtFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolISRRet.Text = null;
            this.txtFolISRRet.Top = 0.582F;
            this.txtFolISRRet.Width = 0.851F;
            this.lblFolIEPS.CanShrink = true;
            this.lblFolIEPS.Height = 0.14F;
            this.lblFolIEPS.Left = 5.623F;
            this.lblFolIEPS.Name = "lblFolIEPS";
            this.lblFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolIEPS.Text = "I.E.P.S.:";
            this.lblFolIEPS.Top = 0.29F;
            this.lblFolIEPS.Width = 0.9810004F;
            this.lblFolISRRet.CanShrink = true;
            this.lblFolISRRet.Height = 0.14F;
            this.lblFolISRRet.Left = 5.623F;
            this.lblFolISRRet.Name = "lblFolISRRet";
            this.lblFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolISRRet.Text = "ISR Retenido:";
            this.lblFolISRRet.Top = 0.582F;
            this.lblFolISRRet.Width = 0.9810004F;
            this.txtFolIVARet.CanShrink = true;
            this.txtFolIVARet.Height = 0.14F;
            this.txtFolIVARet.Left = 6.902F;
            this.txtFolIVARet.Name = "txtFolIVARet";
            this.txtFolIVARet.OutputFormat = resources.GetString("txtFolIVARet.OutputFormat");
            this.txtFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolIVARet.Text = null;
            this.txtFolIVARet.Top = 0.724F;
            this.txtFolIVARet.Width = 0.851F;
            this.lblFolIVARet.CanShrink = true;
            this.lblFolIVARet.Height = 0.14F;
            this.lblFolIVARet.Left = 5.623F;
            this.lblFolIVARet.Name = "lblFolIVARet";
            this.lblFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolIVARet.Text = "IVA Retenido:";
            this.lblFolIVARet.Top = 0.724F;
            this.lblFolIVARet.Width = 0.9810004F;
            this.textBox130.CanShrink = true;
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 3.083F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox130.Text = "Renglones:";
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.6080002F;
            this.lblFolTotalGlobal.CanShrink = true;
            this.lblFolTotalGlobal.Height = 0.14F;
            this.lblFolTotalGlobal.Left = 5.623F;
            this.lblFolTotalGlobal.Name = "lblFolTotalGlobal";
            this.lblFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolTotalGlobal.Text = "Total:";
            this.lblFolTotalGlobal.Top = 0.8740001F;
            this.lblFolTotalGlobal.Width = 0.9810004F;
            this.txtFolTotalGlobal.CanShrink = true;
            this.txtFolTotalGlobal.DataField = "VentadetalleTotal";
            this.txtFolTotalGlobal.Height = 0.14F;
            this.txtFolTotalGlobal.Left = 6.735F;
            this.txtFolTotalGlobal.Name = "txtFolTotalGlobal";
            this.txtFolTotalGlobal.OutputFormat = resources.GetString("txtFolTotalGlobal.OutputFormat");
            this.txtFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolTotalGlobal.SummaryGroup = "groupHeaderFolio";
            this.txtFolTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolTotalGlobal.Text = null;
            this.txtFolTotalGlobal.Top = 0.874F;
            this.txtFolTotalGlobal.Width = 1.018F;
            this.txtRegistrosFol.CanShrink = true;
            this.txtRegistrosFol.DataField = "IdDetalle";
            this.txtRegistrosFol.DistinctField = "IdDetalle";
            this.txtRegistrosFol.Height = 0.14F;
            this.txtRegistrosFol.Left = 3.707F;
            this.txtRegistrosFol.Name = "txtRegistrosFol";
            this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
            this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFol.Text = null;
            this.txtRegistrosFol.Top = 0F;
            this.txtRegistrosFol.Width = 0.3860002F;
            this.txtSubTotalGlobalFol.CanShrink = true;
            this.txtSubTotalGlobalFol.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalFol.Height = 0.14F;
            this.txtSubTotalGlobalFol.Left = 6.735F;
            this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
            this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
            this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
            this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFol.Text = null;
            this.txtSubTotalGlobalFol.Top = 0F;
            this.txtSubTotalGlobalFol.Width = 1.018F;
            this.lblFolDescGlobal.CanShrink = true;
            this.lblFolDescGlobal.Height = 0.14F;
            this.lblFolDescGlobal.Left = 5.623F;
            this.lblFolDescGlobal.Name = "lblFolDescGlobal";
            this.lblFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFolDescGlobal.Text = "Descuento Global:";
            this.lblFolDescGlobal.Top = 0.143F;
            this.lblFolDescGlobal.Width = 0.9810004F;
            this.txtFolDescGlobal.CanShrink = true;
            this.txtFolDescGlobal.Height = 0.14F;
            this.txtFolDescGlobal.Left = 6.902F;
            this.txtFolDescGlobal.Name = "txtFolDescGlobal";
            this.txtFolDescGlobal.OutputFormat = resources.GetString("txtFolDescGlobal.OutputFormat");
            this.txtFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFolDescGlobal.Text = null;
            this.txtFolDescGlobal.Top = 0.143F;
            this.txtFolDescGlobal.Width = 0.851F;
            this.textBox139.CanShrink = true;
            this.textBox139.Height = 0.14F;
            this.textBox139.Left = 6.056025F;
            this.textBox139.Name = "textBox139";
            this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox139.Text = "Subtotal:";
            this.textBox139.Top = 2.980232E-08F;
            this.textBox139.Width = 0.553F;
            this.lblFolExento.CanShrink = true;
            this.lblFolExento.Height = 0.14F;
            this.lblFolExento.Left = 0F;
            this.lblFolExento.Name = "lblFolExento";
        }
	}
}
