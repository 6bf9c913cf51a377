/*
 * Sets up the report's row fields, branch and company group headers, and subtotal footers.
 */
using System;
using System.Text;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Footer counters tally distinct IdVenta and IdDetalle values and restart for each group.
		/// </summary>
		private void InitializeComponentPart3()
		{
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 3.53F;
            this.txtHora.CanShrink = true;
            this.txtHora.DataField = "VentaHora";
            this.txtHora.Height = 0.12F;
            this.txtHora.Left = 1.88F;
            this.txtHora.Name = "txtHora";
            this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
            this.txtHora.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtHora.Text = "08:30";
            this.txtHora.Top = 0F;
            this.txtHora.Width = 0.28F;
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= VentaSerie + VentaFolio + (VentaEstado==false? \"C\":\"\" )";
            this.txtSerieFolioEst.Height = 0.12F;
            this.txtSerieFolioEst.Left = 0.7590001F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSerieFolioEst.Text = "123456789012c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.729F;
            this.txtMoneda.CanShrink = true;
            this.txtMoneda.DataField = "=VentaMonedaClave=\"1\"?\"\":VentaMonedaClave";
            this.txtMoneda.Height = 0.12F;
            this.txtMoneda.Left = 6.315001F;
            this.txtMoneda.Name = "txtMoneda";
            this.txtMoneda.OutputFormat = resources.GetString("txtMoneda.OutputFormat");
            this.txtMoneda.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtMoneda.Text = "88";
            this.txtMoneda.Top = 0F;
            this.txtMoneda.Width = 0.145F;
            this.txtTipoCambio.CanShrink = true;
            this.txtTipoCambio.DataField = "=VentaTipoCambio=0?\"\":VentaTipoCambio";
            this.txtTipoCambio.Height = 0.12F;
            this.txtTipoCambio.Left = 6.465F;
            this.txtTipoCambio.Name = "txtTipoCambio";
            this.txtTipoCambio.OutputFormat = resources.GetString("txtTipoCambio.OutputFormat");
            this.txtTipoCambio.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtTipoCambio.Text = "12345678";
            this.txtTipoCambio.Top = 0F;
            this.txtTipoCambio.Width = 0.5F;
            this.textBox1.DataField = resources.GetString("textBox1.DataField");
            this.textBox1.Height = 0.12F;
            this.textBox1.Left = 1.198F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.245F;
            this.textBox1.Width = 10.43F;
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "FormaPago";
            this.textBox58.Height = 0.12F;
            this.textBox58.Left = 7.505F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox58.Text = "FormaPag";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 2.241F;
            this.groupFooterFactura.CanShrink = true;
            this.groupFooterFactura.Height = 0F;
            this.groupFooterFactura.Name = "groupFooterFactura";
            this.groupFooterFactura.Visible = false;
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.125F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.12F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.233F;
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.12F;
            this.txtHeaderSucursal.Left = 0.248F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.203F;
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.12F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.472F;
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
            this.lblSucExento,
            this.txtSucExento,
            this.txtSucTasa0,
            this.txtSucGravado,
            this.lblSucIEPSesp,
            this.txtSucIEPSesp,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.txtCantidadSuc,
            this.lblSucTasa0,
            this.lblSucGravadoIVA,
            this.txtTotVendedorSuc,
            this.txtTotTrabajadorSuc,
            this.txtPorcVendedorSuc,
            this.txtPorcTrabajadorSuc});
            this.footerSucursal.Height = 0.9708333F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Visible = false;
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.12F;
            this.textBox391.Left = 0.759F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.087F;
            this.txtSucIVA.CanShrink = true;
            this.txtSucIVA.Height = 0.12F;
            this.txtSucIVA.Left = 6.646F;
            this.txtSucIVA.Name = "txtSucIVA";
            this.txtSucIVA.OutputFormat = resources.GetString("txtSucIVA.OutputFormat");
            this.txtSucIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVA.Text = null;
            this.txtSucIVA.Top = 0.348F;
            this.txtSucIVA.Width = 0.8629997F;
            this.lblSucIVA.CanShrink = true;
            this.lblSucIVA.Height = 0.12F;
            this.lblSucIVA.Left = 3.448F;
            this.lblSucIVA.Name = "lblSucIVA";
            this.lblSucIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVA.Text = "I.V.A.:";
            this.lblSucIVA.Top = 0.34F;
            this.lblSucIVA.Width = 1.326F;
            this.txtSucIEPS.CanShrink = true;
            this.txtSucIEPS.Height = 0.12F;
            this.txtSucIEPS.Left = 6.646F;
            this.txtSucIEPS.Name = "txtSucIEPS";
            this.txtSucIEPS.OutputFormat = resources.GetString("txtSucIEPS.OutputFormat");
            this.txtSucIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIEPS.Text = null;
            this.txtSucIEPS.Top = 0.228F;
            this.txtSucIEPS.Width = 0.8629997F;
            this.txtSucISRRet.CanShrink = true;
            this.txtSucISRRet.Height = 0.12F;
            this.txtSucISRRet.Left = 6.646F;
            this.txtSucISRRet.Name = "txtSucISRRet";
            this.txtSucISRRet.OutputFormat = resources.GetString("txtSucISRRet.OutputFormat");
            this.txtSucISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucISRRet.Text = null;
            this.txtSucISRRet.Top = 0.46F;
            this.txtSucISRRet.Width = 0.8629997F;
            this.lblSucIEPS.CanShrink = true;
            this.lblSucIEPS.Height = 0.12F;
            this.lblSucIEPS.Left = 3.444F;
            this.lblSucIEPS.Name = "lblSucIEPS";
            this.lblSucIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIEPS.Text = "I.E.P.S.:";
            this.lblSucIEPS.Top = 0.232F;
            this.lblSucIEPS.Width = 1.326F;
            this.lblSucISRRet.CanShrink = true;
            this.lblSucISRRet.Height = 0.12F;
            this.lblSucISRRet.Left = 3.444F;
            this.lblSucISRRet.Name = "lblSucISRRet";
            this.lblSucISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucISRRet.Text = "ISR Retenido:";
            this.lblSucISRRet.Top = 0.462F;
            this.lblSucISRRet.Width = 1.326F;
            this.txtSucIVARet.CanShrink = true;
            this.txtSucIVARet.Height = 0.12F;
            this.txtSucIVARet.Left = 6.647F;
            this.txtSucIVARet.Name = "txtSucIVARet";
            this.txtSucIVARet.OutputFormat = resources.GetString("txtSucIVARet.OutputFormat");
            this.txtSucIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVARet.Text = null;
            this.txtSucIVARet.Top = 0.572F;
            this.txtSucIVARet.Width = 0.8629997F;
            this.lblSucIVARet.CanShrink = true;
            this.lblSucIVARet.Height = 0.12F;
            this.lblSucIVARet.Left = 3.449F;
            this.lblSucIVARet.Name = "lblSucIVARet";
            this.lblSucIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVARet.Text = "IVA Retenido:";
            this.lblSucIVARet.Top = 0.574F;
            this.lblSucIVARet.Width = 1.326F;
            this.textBox417.CanShrink = true;
            this.textBox417.Height = 0.12F;
            this.textBox417.Left = 3.043F;
            this.textBox417.Name = "textBox417";
            this.textBox417.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox417.Text = "Renglones:";
            this.textBox417.Top = 0F;
            this.textBox417.Width = 0.618F;
            this.lblSucTotalGlobal.CanShrink = true;
            this.lblSucTotalGlobal.Height = 0.12F;
            this.lblSucTotalGlobal.Left = 3.445F;
            this.lblSucTotalGlobal.Name = "lblSucTotalGlobal";
            this.lblSucTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucTotalGlobal.Text = "Total:";
            this.lblSucTotalGlobal.Top = 0.684F;
            this.lblSucTotalGlobal.Width = 1.326F;
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdDetalle";
            this.txtRegistrosSuc.DistinctField = "IdDetalle";
            this.txtRegistrosSuc.Height = 0.12F;
            this.txtRegistrosSuc.Left = 3.667F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.3860002F;
            this.txtSucTotalGlobal.CanShrink = true;
            this.txtSucTotalGlobal.DataField = "VentadetalleTotal";
            this.txtSucTotalGlobal.Height = 0.12F;
            this.txtSucTotalGlobal.Left = 6.483F;
            this.txtSucTotalGlobal.Name = "txtSucTotalGlobal";
            this.txtSucTotalGlobal.OutputFormat = resources.GetString("txtSucTotalGlobal.OutputFormat");
            this.txtSucTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucTotalGlobal.SummaryGroup = "groupSucursal";
            this.txtSucTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucTotalGlobal.Text = null;
            this.txtSucTotalGlobal.Top = 0.684F;
            this.txtSucTotalGlobal.Width = 1.03F;
            this.txtSubTotalGlobalSuc.CanShrink = true;
            this.txtSubTotalGlobalSuc.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalSuc.Height = 0.12F;
            this.txtSubTotalGlobalSuc.Left = 6.464F;
            this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
            this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
            this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
            this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalSuc.Text = null;
            this.txtSubTotalGlobalSuc.Top = 2.980232E-08F;
            this.txtSubTotalGlobalSuc.Width = 1.04F;
            this.lblSucDescGlobal.CanShrink = true;
            this.lblSucDescGlobal.Height = 0.12F;
            this.lblSucDescGlobal.Left = 3.446001F;
            this.lblSucDescGlobal.Name = "lblSucDescGlobal";
            this.lblSucDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblSucDescGlobal.Text = "Descuento Global:";
            this.lblSucDescGlobal.Top = 0.11F;
            this.lblSucDescGlobal.Width = 1.326F;
            this.txtSucDescGlobal.CanShrink = true;
            this.txtSucDescGlobal.Height = 0.12F;
            this.txtSucDescGlobal.Left = 6.643001F;
            this.txtSucDescGlobal.Name = "txtSucDescGlobal";
            this.txtSucDescGlobal.OutputFormat = resources.GetString("txtSucDescGlobal.OutputFormat");
            this.txtSucDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucDescGlobal.Text = null;
            this.txtSucDescGlobal.Top = 0.113F;
            this.txtSucDescGlobal.Width = 0.8629997F;
            this.textBox133.CanShrink = true;
            this.textBox133.Height = 0.12F;
            this.textBox133.Left = 4.216F;
            this.textBox133.Name = "textBox133";
            this.textBox133.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox133.Text = "Subtotal:";
            this.textBox133.Top = 0F;
            this.textBox133.Width = 0.553F;
            this.lblSucExento.CanShrink = true;
            this.lblSucExento.Height = 0.12F;
            this.lblSucExento.Left = 0F;
            this.lblSucExento.Name = "lblSucExento";
            this.lblSucExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblSucExento.Text = "Subtotal Exento IVA:";
            this.lblSucExento.Top = 0.8060001F;
            this.lblSucExento.Visible = false;
            this.lblSucExento.Width = 1.198F;
            this.txtSucExento.CanShrink = true;
            this.txtSucExento.Height = 0.12F;
            this.txtSucExento.Left = 1.206F;
            this.txtSucExento.Name = "txtSucExento";
            this.txtSucExento.OutputFormat = resources.GetString("txtSucExento.OutputFormat");
            this.txtSucExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucExento.Text = null;
            this.txtSucExento.Top = 0.807F;
            this.txtSucExento.Width = 1.02F;
            this.txtSucTasa0.CanShrink = true;
            this.txtSucTasa0.Height = 0.12F;
            this.txtSucTasa0.Left = 3.466F;
            this.txtSucTasa0.Name = "txtSucTasa0";
            this.txtSucTasa0.OutputFormat = resources.GetString("txtSucTasa0.OutputFormat");
            this.txtSucTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucTasa0.Text = null;
            this.txtSucTasa0.Top = 0.804F;
            this.txtSucTasa0.Width = 1.02F;
            this.txtSucGravado.CanShrink = true;
            this.txtSucGravado.Height = 0.12F;
            this.txtSucGravado.Left = 5.781F;
            this.txtSucGravado.Name = "txtSucGravado";
            this.txtSucGravado.OutputFormat = resources.GetString("txtSucGravado.OutputFormat");
            this.txtSucGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucGravado.Text = null;
            this.txtSucGravado.Top = 0.804F;
            this.txtSucGravado.Width = 1.02F;
            this.lblSucIEPSesp.CanShrink = true;
            this.lblSucIEPSesp.Height = 0.12F;
            this.lblSucIEPSesp.Left = 6.834F;
            this.lblSucIEPSesp.Name = "lblSucIEPSesp";
            this.lblSucIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblSucIEPSesp.Text = "IEPS:";
            this.lblSucIEPSesp.Top = 0.804F;
            this.lblSucIEPSesp.Visible = false;
            this.lblSucIEPSesp.Width = 0.32F;
            this.txtSucIEPSesp.CanShrink = true;
            this.txtSucIEPSesp.Height = 0.12F;
            this.txtSucIEPSesp.Left = 7.169F;
            this.txtSucIEPSesp.Name = "txtSucIEPSesp";
            this.txtSucIEPSesp.OutputFormat = resources.GetString("txtSucIEPSesp.OutputFormat");
            this.txtSucIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucIEPSesp.Text = null;
            this.txtSucIEPSesp.Top = 0.8060001F;
            this.txtSucIEPSesp.Visible = false;
            this.txtSucIEPSesp.Width = 1.02F;
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.12F;
            this.textBox49.Left = 0.248F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.203F;
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.12F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.233F;
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.12F;
            this.textBox93.Left = 1.841F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox93.Text = "Comprobantes:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.816F;
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "IdVenta";
            this.txtComprobantesSuc.DistinctField = "IdVenta";
            this.txtComprobantesSuc.Height = 0.12F;
            this.txtComprobantesSuc.Left = 2.644F;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0F;
            this.txtComprobantesSuc.Width = 0.403F;
            this.txtCantidadSuc.CanShrink = true;
            this.txtCantidadSuc.DataField = "VentaDetalleCantidad1";
            this.txtCantidadSuc.Height = 0.12F;
            this.txtCantidadSuc.Left = 4.875F;
            this.txtCantidadSuc.MultiLine = false;
            this.txtCantidadSuc.Name = "txtCantidadSuc";
            this.txtCantidadSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadSuc.SummaryGroup = "groupSucursal";
            this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadSuc.Text = "123456789012";
            this.txtCantidadSuc.Top = 0F;
            this.txtCantidadSuc.Width = 0.728F;
            this.lblSucTasa0.CanShrink = true;
            this.lblSucTasa0.Height = 0.12F;
            this.lblSucTasa0.Left = 2.258F;
            this.lblSucTasa0.Name = "lblSucTasa0";
            this.lblSucTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblSucTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblSucTasa0.Top = 0.804F;
            this.lblSucTasa0.Visible = false;
            this.lblSucTasa0.Width = 1.2F;
            this.lblSucGravadoIVA.CanShrink = true;
            this.lblSucGravadoIVA.Height = 0.12F;
            this.lblSucGravadoIVA.Left = 4.525F;
            this.lblSucGravadoIVA.Name = "lblSucGravadoIVA";
            this.lblSucGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblSucGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblSucGravadoIVA.Top = 0.804F;
            this.lblSucGravadoIVA.Visible = false;
            this.lblSucGravadoIVA.Width = 1.253F;
            this.txtTotVendedorSuc.CanShrink = true;
            this.txtTotVendedorSuc.Height = 0.12F;
            this.txtTotVendedorSuc.Left = 7.645F;
            this.txtTotVendedorSuc.MultiLine = false;
            this.txtTotVendedorSuc.Name = "txtTotVendedorSuc";
            this.txtTotVendedorSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotVendedorSuc.Text = null;
            this.txtTotVendedorSuc.Top = 0.003F;
            this.txtTotVendedorSuc.Width = 1.059001F;
            this.txtTotTrabajadorSuc.CanShrink = true;
            this.txtTotTrabajadorSuc.Height = 0.12F;
            this.txtTotTrabajadorSuc.Left = 8.975F;
            this.txtTotTrabajadorSuc.MultiLine = false;
            this.txtTotTrabajadorSuc.Name = "txtTotTrabajadorSuc";
            this.txtTotTrabajadorSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotTrabajadorSuc.Text = null;
            this.txtTotTrabajadorSuc.Top = 0.003F;
            this.txtTotTrabajadorSuc.Width = 1.095F;
            this.txtPorcVendedorSuc.CanShrink = true;
            this.txtPorcVendedorSuc.Height = 0.12F;
            this.txtPorcVendedorSuc.Left = 8.704F;
            this.txtPorcVendedorSuc.MultiLine = false;
            this.txtPorcVendedorSuc.Name = "txtPorcVendedorSuc";
            this.txtPorcVendedorSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcVendedorSuc.Text = null;
            this.txtPorcVendedorSuc.Top = 0F;
            this.txtPorcVendedorSuc.Width = 0.27F;
            this.txtPorcTrabajadorSuc.CanShrink = true;
            this.txtPorcTrabajadorSuc.Height = 0.12F;
            this.txtPorcTrabajadorSuc.Left = 10.07F;
            this.txtPorcTrabajadorSuc.MultiLine = false;
            this.txtPorcTrabajadorSuc.Name = "txtPorcTrabajadorSuc";
            this.txtPorcTrabajadorSuc.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtPorcTrabajadorSuc.Text = null;
            this.txtPorcTrabajadorSuc.Top = 0.003000006F;
            this.txtPorcTrabajadorSuc.Width = 0.27F;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.125F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.12F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.233F;
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.12F;
            this.textBox40.Left = 1.019F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 8.079F;
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.txtEmpIVA,
            this.lblEmpIVA,
            this.txtEmpIEPS,
            this.txtEmpISRRet,
            this.lblEmpIEPS,
            this.lblEmpISRRet,
            this.txtEmpIVARet,
            this.lblEmpIVARet,
            this.textBox455,
            this.lblEmpTotalGlobal,
            this.txtEmpTotalGlobal,
            this.txtRegistrosEmp,
            this.txtSubTotalGlobalEmp,
            this.lblEmpDescGlobal,
            this.txtEmpDescGlobal,
            this.textBox145,
            this.lblEmpExento,
            this.txtEmpExento,
            this.txtEmpTasa0,
            this.txtEmpGravado,
            this.lblEmpIEPSesp,
            this.txtEmpIEPSesp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.lblEmpTasa0,
            this.lblEmpGravadoIVA,
            this.txtTotVendedorEmp,
            this.txtTotTrabajadorEmp,
            this.txtPorcVendedorEmp,
            this.txtPorcTrabajadorEmp});
            this.footerEmpresa.Height = 1.0125F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.125F;
            this.textBox429.Left = 0.759F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.087F;
            this.txtEmpIVA.CanShrink = true;
            this.txtEmpIVA.Height = 0.12F;
            this.txtEmpIVA.Left = 6.628F;
            this.txtEmpIVA.Name = "txtEmpIVA";
            this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
            this.txtEmpIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpIVA.Text = null;
            this.txtEmpIVA.Top = 0.344F;
            this.txtEmpIVA.Width = 0.8839996F;
            this.lblEmpIVA.CanShrink = true;
            this.lblEmpIVA.Height = 0.12F;
            this.lblEmpIVA.Left = 3.446001F;
            this.lblEmpIVA.Name = "lblEmpIVA";
            this.lblEmpIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpIVA.Text = "I.V.A.:";
            this.lblEmpIVA.Top = 0.344F;
            this.lblEmpIVA.Width = 1.326F;
            this.txtEmpIEPS.CanShrink = true;
            this.txtEmpIEPS.Height = 0.12F;
            this.txtEmpIEPS.Left = 6.628F;
            this.txtEmpIEPS.Name = "txtEmpIEPS";
            this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
            this.txtEmpIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpIEPS.Text = null;
            this.txtEmpIEPS.Top = 0.23F;
            this.txtEmpIEPS.Width = 0.8839996F;
            this.txtEmpISRRet.CanShrink = true;
            this.txtEmpISRRet.Height = 0.12F;
            this.txtEmpISRRet.Left = 6.628F;
            this.txtEmpISRRet.Name = "txtEmpISRRet";
            this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
            this.txtEmpISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpISRRet.Text = null;
            this.txtEmpISRRet.Top = 0.462F;
            this.txtEmpISRRet.Width = 0.8839996F;
            this.lblEmpIEPS.CanShrink = true;
            this.lblEmpIEPS.Height = 0.12F;
            this.lblEmpIEPS.Left = 3.446001F;
            this.lblEmpIEPS.Name = "lblEmpIEPS";
            this.lblEmpIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpIEPS.Text = "I.E.P.S.:";
            this.lblEmpIEPS.Top = 0.227F;
            this.lblEmpIEPS.Width = 1.326F;
            this.lblEmpISRRet.CanShrink = true;
            this.lblEmpISRRet.Height = 0.12F;
            this.lblEmpISRRet.Left = 3.446001F;
            this.lblEmpISRRet.Name = "lblEmpISRRet";
            this.lblEmpISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpISRRet.Text = "ISR Retenido:";
            this.lblEmpISRRet.Top = 0.462F;
            this.lblEmpISRRet.Width = 1.326F;
            this.txtEmpIVARet.CanShrink = true;
            this.txtEmpIVARet.Height = 0.12F;
            this.txtEmpIVARet.Left = 6.629F;
            this.txtEmpIVARet.Name = "txtEmpIVARet";
            this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
            this.txtEmpIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtEmpIVARet.Text = null;
            this.txtEmpIVARet.Top = 0.574F;
            this.txtEmpIVARet.Width = 0.8839996F;
            this.lblEmpIVARet.CanShrink = true;
            this.lblEmpIVARet.Height = 0.12F;
            this.lblEmpIVARet.Left = 3.445998F;
            this.lblEmpIVARet.Name = "lblEmpIVARet";
            this.lblEmpIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpIVARet.Text = "IVA Retenido:";
            this.lblEmpIVARet.Top = 0.574F;
            this.lblEmpIVARet.Width = 1.326F;
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.12F;
            this.textBox455.Left = 3.043F;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0F;
            this.textBox455.Width = 0.618F;
            this.lblEmpTotalGlobal.CanShrink = true;
            this.lblEmpTotalGlobal.Height = 0.12F;
            this.lblEmpTotalGlobal.Left = 3.446F;
            this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
            this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblEmpTotalGlobal.Text = "Total:";
            this.lblEmpTotalGlobal.Top = 0.684F;
            this.lblEmpTotalGlobal.Width = 1.326F;
            this.txtEmpTotalGlobal.CanShrink = true;
            this.txtEmpTotalGlobal.DataField = "VentadetalleTotal";
            this.txtEmpTotalGlobal.Height = 0.12F;
            this.txtEmpTotalGlobal.Left = 6.455003F;
            this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
            this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
            this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpTotalGlobal.Text = null;
            this.txtEmpTotalGlobal.Top = 0.684F;
            this.txtEmpTotalGlobal.Width = 1.051F;
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.12F;
            this.txtRegistrosEmp.Left = 3.667F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.3860002F;
            this.txtSubTotalGlobalEmp.CanShrink = true;
            this.txtSubTotalGlobalEmp.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalEmp.Height = 0.12F;
            this.txtSubTotalGlobalEmp.Left = 6.464001F;
            this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
            this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
            this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
            this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalEmp.Text = null;
            this.txtSubTotalGlobalEmp.Top = 0F;
            this.txtSubTotalGlobalEmp.Width = 1.04F;
            this.lblEmpDescGlobal.CanShrink = true;
            this.lblEmpDescGlobal.Height = 0.12F;
            this.lblEmpDescGlobal.Left = 3.446001F;
            this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
            this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblEmpDescGlobal.Text = "Descuento Global:";
            this.lblEmpDescGlobal.Top = 0.117F;
            this.lblEmpDescGlobal.Width = 1.326F;
            this.txtEmpDescGlobal.CanShrink = true;
            this.txtEmpDescGlobal.Height = 0.12F;
            this.txtEmpDescGlobal.Left = 6.624002F;
            this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
            this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
            this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpDescGlobal.Text = null;
            this.txtEmpDescGlobal.Top = 0.11F;
            this.txtEmpDescGlobal.Width = 0.8839996F;
            this.textBox145.CanShrink = true;
            this.textBox145.Height = 0.12F;
            this.textBox145.Left = 4.216F;
            this.textBox145.Name = "textBox145";
            this.textBox145.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox145.Text = "Subtotal:";
            this.textBox145.Top = 0F;
            this.textBox145.Width = 0.553F;
            this.lblEmpExento.CanShrink = true;
            this.lblEmpExento.Height = 0.12F;
            this.lblEmpExento.Left = 0F;
            this.lblEmpExento.Name = "lblEmpExento";
            this.lblEmpExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblEmpExento.Text = "Subtotal Exento IVA:";
            this.lblEmpExento.Top = 0.8060001F;
            this.lblEmpExento.Visible = false;
            this.lblEmpExento.Width = 1.198F;
            this.txtEmpExento.CanShrink = true;
            this.txtEmpExento.Height = 0.12F;
            this.txtEmpExento.Left = 1.206F;
            this.txtEmpExento.Name = "txtEmpExento";
            this.txtEmpExento.OutputFormat = resources.GetString("txtEmpExento.OutputFormat");
            this.txtEmpExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpExento.Text = null;
            this.txtEmpExento.Top = 0.807F;
            this.txtEmpExento.Width = 1.02F;
            this.txtEmpTasa0.CanShrink = true;
            this.txtEmpTasa0.Height = 0.12F;
            this.txtEmpTasa0.Left = 3.466F;
            this.txtEmpTasa0.Name = "txtEmpTasa0";
            this.txtEmpTasa0.OutputFormat = resources.GetString("txtEmpTasa0.OutputFormat");
            this.txtEmpTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpTasa0.Text = null;
            this.txtEmpTasa0.Top = 0.804F;
            this.txtEmpTasa0.Width = 1.02F;
            this.txtEmpGravado.CanShrink = true;
            this.txtEmpGravado.Height = 0.12F;
            this.txtEmpGravado.Left = 5.781F;
            this.txtEmpGravado.Name = "txtEmpGravado";
            this.txtEmpGravado.OutputFormat = resources.GetString("txtEmpGravado.OutputFormat");
            this.txtEmpGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpGravado.Text = null;
            this.txtEmpGravado.Top = 0.804F;
            this.txtEmpGravado.Width = 1.02F;
            this.lblEmpIEPSesp.CanShrink = true;
            this.lblEmpIEPSesp.Height = 0.12F;
            this.lblEmpIEPSesp.Left = 6.834F;
            this.lblEmpIEPSesp.Name = "lblEmpIEPSesp";
            this.lblEmpIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblEmpIEPSesp.Text = "IEPS:";
            this.lblEmpIEPSesp.Top = 0.804F;
            this.lblEmpIEPSesp.Visible = false;
            this.lblEmpIEPSesp.Width = 0.32F;
            this.txtEmpIEPSesp.CanShrink = true;
            this.txtEmpIEPSesp.Height = 0.12F;
            this.txtEmpIEPSesp.Left = 7.169F;
            this.txtEmpIEPSesp.Name = "txtEmpIEPSesp";
            this.txtEmpIEPSesp.OutputFormat = resources.GetString("txtEmpIEPSesp.OutputFormat");
            this.txtEmpIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtEmpIEPSesp.Text = null;
            this.txtEmpIEPSesp.Top = 0.8060001F;
            this.txtEmpIEPSesp.Visible = false;
            this.txtEmpIEPSesp.Width = 1.02F;
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.12F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.233F;
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.12F;
            this.textBox95.Left = 1.841F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0.005F;
            this.textBox95.Width = 0.816F;
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdVenta";
            this.txtComprobantesEmp.DistinctField = "IdVenta";
            this.txtComprobantesEmp.Height = 0.12F;
            this.txtComprobantesEmp.Left = 2.644F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.403F;
            this.txtCantidadEmp.CanShrink = true;
            this.txtCantidadEmp.DataField = "VentaDetalleCantidad1";
            this.txtCantidadEmp.Height = 0.12F;
            this.txtCantidadEmp.Left = 4.875F;
            this.txtCantidadEmp.MultiLine = false;
            this.txtCantidadEmp.Name = "txtCantidadEmp";
            this.txtCantidadEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
        }
	}
}
