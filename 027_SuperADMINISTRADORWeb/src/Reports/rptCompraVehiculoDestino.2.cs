/*
 * Sets layout, data fields and per-group subtotals and distinct counts for the company, vehicle
 * and origin-destination sections.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptCompraVehiculoDestino.
	/// </summary>
	public partial class rptCompraVehiculoDestino : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Number output formats are read from this report type's resources.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCompraVehiculoDestino));
			this.lblEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char" +
				"-set: 1";
			this.lblEmpIVARet.Text = "IVA Retenido:";
			this.lblEmpIVARet.Top = 0.724F;
			this.lblEmpIVARet.Width = 1.376F;
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 3.163F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox455.Text = "Renglones:";
			this.textBox455.Top = 0F;
			this.textBox455.Width = 0.628F;
			this.lblEmpTotalGlobal.CanShrink = true;
			this.lblEmpTotalGlobal.Height = 0.14F;
			this.lblEmpTotalGlobal.Left = 3.393F;
			this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
			this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblEmpTotalGlobal.Text = "Total:";
			this.lblEmpTotalGlobal.Top = 0.8740001F;
			this.lblEmpTotalGlobal.Width = 1.376F;
			this.txtEmpTotalGlobal.CanShrink = true;
			this.txtEmpTotalGlobal.DataField = "TotalProrra";
			this.txtEmpTotalGlobal.Height = 0.14F;
			this.txtEmpTotalGlobal.Left = 6.49F;
			this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
			this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
			this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
			this.txtEmpTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpTotalGlobal.Text = null;
			this.txtEmpTotalGlobal.Top = 0.874F;
			this.txtEmpTotalGlobal.Width = 1.018F;
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.14F;
			this.txtRegistrosEmp.Left = 3.817F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.386F;
			this.txtSubTotalGlobalEmp.CanShrink = true;
			this.txtSubTotalGlobalEmp.DataField = "SubtotalProrra";
			this.txtSubTotalGlobalEmp.Height = 0.14F;
			this.txtSubTotalGlobalEmp.Left = 6.49F;
			this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
			this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
			this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
			this.txtSubTotalGlobalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalEmp.Text = null;
			this.txtSubTotalGlobalEmp.Top = 0F;
			this.txtSubTotalGlobalEmp.Width = 1.018F;
			this.lblEmpDescGlobal.CanShrink = true;
			this.lblEmpDescGlobal.Height = 0.14F;
			this.lblEmpDescGlobal.Left = 3.397F;
			this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
			this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblEmpDescGlobal.Text = "Descuento Global:";
			this.lblEmpDescGlobal.Top = 0.143F;
			this.lblEmpDescGlobal.Width = 1.376F;
			this.txtEmpDescGlobal.CanShrink = true;
			this.txtEmpDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtEmpDescGlobal.Height = 0.14F;
			this.txtEmpDescGlobal.Left = 6.66F;
			this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
			this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
			this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpDescGlobal.SummaryGroup = "groupEmpresa";
			this.txtEmpDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpDescGlobal.Text = null;
			this.txtEmpDescGlobal.Top = 0.143F;
			this.txtEmpDescGlobal.Width = 0.851F;
			this.textBox145.CanShrink = true;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 4.216F;
			this.textBox145.Name = "textBox145";
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox145.Text = "Subtotal:";
			this.textBox145.Top = 0F;
			this.textBox145.Width = 0.553F;
			this.lblEmpExento.CanShrink = true;
			this.lblEmpExento.Height = 0.14F;
			this.lblEmpExento.Left = 0F;
			this.lblEmpExento.Name = "lblEmpExento";
			this.lblEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblEmpExento.Text = "Subtotal Exento IVA:";
			this.lblEmpExento.Top = 1.024F;
			this.lblEmpExento.Visible = false;
			this.lblEmpExento.Width = 1.188F;
			this.txtEmpExento.CanShrink = true;
			this.txtEmpExento.Height = 0.14F;
			this.txtEmpExento.Left = 1.206F;
			this.txtEmpExento.Name = "txtEmpExento";
			this.txtEmpExento.OutputFormat = resources.GetString("txtEmpExento.OutputFormat");
			this.txtEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpExento.Text = null;
			this.txtEmpExento.Top = 1.024F;
			this.txtEmpExento.Width = 1.02F;
			this.txtEmpTasa0.CanShrink = true;
			this.txtEmpTasa0.Height = 0.14F;
			this.txtEmpTasa0.Left = 3.397F;
			this.txtEmpTasa0.Name = "txtEmpTasa0";
			this.txtEmpTasa0.OutputFormat = resources.GetString("txtEmpTasa0.OutputFormat");
			this.txtEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpTasa0.Text = null;
			this.txtEmpTasa0.Top = 1.024F;
			this.txtEmpTasa0.Width = 1.09F;
			this.txtEmpGravado.CanShrink = true;
			this.txtEmpGravado.Height = 0.14F;
			this.txtEmpGravado.Left = 5.781F;
			this.txtEmpGravado.Name = "txtEmpGravado";
			this.txtEmpGravado.OutputFormat = resources.GetString("txtEmpGravado.OutputFormat");
			this.txtEmpGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpGravado.Text = null;
			this.txtEmpGravado.Top = 1.024F;
			this.txtEmpGravado.Width = 1.02F;
			this.lblEmpIEPSesp.CanShrink = true;
			this.lblEmpIEPSesp.Height = 0.14F;
			this.lblEmpIEPSesp.Left = 6.834F;
			this.lblEmpIEPSesp.Name = "lblEmpIEPSesp";
			this.lblEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblEmpIEPSesp.Text = "IEPS:";
			this.lblEmpIEPSesp.Top = 1.024F;
			this.lblEmpIEPSesp.Visible = false;
			this.lblEmpIEPSesp.Width = 0.31F;
			this.txtEmpIEPSesp.CanShrink = true;
			this.txtEmpIEPSesp.Height = 0.14F;
			this.txtEmpIEPSesp.Left = 7.169F;
			this.txtEmpIEPSesp.Name = "txtEmpIEPSesp";
			this.txtEmpIEPSesp.OutputFormat = resources.GetString("txtEmpIEPSesp.OutputFormat");
			this.txtEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpIEPSesp.Text = null;
			this.txtEmpIEPSesp.Top = 1.024F;
			this.txtEmpIEPSesp.Visible = false;
			this.txtEmpIEPSesp.Width = 1.02F;
			this.textBox71.CanShrink = true;
			this.textBox71.DataField = "Empresa.Clave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.233F;
			this.textBox95.CanShrink = true;
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 1.981F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox95.Text = "Comprobantes:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.869F;
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdCompra";
			this.txtComprobantesEmp.DistinctField = "IdCompra";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.874F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.2730001F;
			this.txtCantidadEmp.CanShrink = true;
			this.txtCantidadEmp.DataField = "CompraDetalleCantidad1";
			this.txtCantidadEmp.Height = 0.14F;
			this.txtCantidadEmp.Left = 4.875F;
			this.txtCantidadEmp.MultiLine = false;
			this.txtCantidadEmp.Name = "txtCantidadEmp";
			this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
			this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadEmp.Text = "123456789012";
			this.txtCantidadEmp.Top = 0F;
			this.txtCantidadEmp.Width = 0.728F;
			this.lblEmpTasa0.CanShrink = true;
			this.lblEmpTasa0.Height = 0.14F;
			this.lblEmpTasa0.Left = 2.258F;
			this.lblEmpTasa0.Name = "lblEmpTasa0";
			this.lblEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblEmpTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblEmpTasa0.Top = 1.024F;
			this.lblEmpTasa0.Visible = false;
			this.lblEmpTasa0.Width = 1.12F;
			this.lblEmpGravadoIVA.CanShrink = true;
			this.lblEmpGravadoIVA.Height = 0.14F;
			this.lblEmpGravadoIVA.Left = 4.524999F;
			this.lblEmpGravadoIVA.Name = "lblEmpGravadoIVA";
			this.lblEmpGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.lblEmpGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblEmpGravadoIVA.Top = 1.024F;
			this.lblEmpGravadoIVA.Visible = false;
			this.lblEmpGravadoIVA.Width = 1.243F;
			this.textBox96.CanGrow = false;
			this.textBox96.DataField = ".";
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 7.525001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.08300035F;
			this.textBox99.CanGrow = false;
			this.textBox99.DataField = ".";
			this.textBox99.Height = 0.14F;
			this.textBox99.Left = 7.525001F;
			this.textBox99.Name = "textBox99";
			this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
			this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox99.Text = null;
			this.textBox99.Top = 0.143F;
			this.textBox99.Width = 0.08300035F;
			this.textBox100.CanGrow = false;
			this.textBox100.DataField = ".";
			this.textBox100.Height = 0.14F;
			this.textBox100.Left = 7.525001F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox100.Text = null;
			this.textBox100.Top = 0.29F;
			this.textBox100.Width = 0.08300035F;
			this.textBox101.CanGrow = false;
			this.textBox101.DataField = ".";
			this.textBox101.Height = 0.14F;
			this.textBox101.Left = 7.525001F;
			this.textBox101.Name = "textBox101";
			this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox101.Text = null;
			this.textBox101.Top = 0.434F;
			this.textBox101.Width = 0.08300035F;
			this.textBox102.CanGrow = false;
			this.textBox102.DataField = ".";
			this.textBox102.Height = 0.14F;
			this.textBox102.Left = 7.525001F;
			this.textBox102.Name = "textBox102";
			this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox102.Text = null;
			this.textBox102.Top = 0.582F;
			this.textBox102.Width = 0.08300035F;
			this.textBox103.CanGrow = false;
			this.textBox103.DataField = ".";
			this.textBox103.Height = 0.14F;
			this.textBox103.Left = 7.525001F;
			this.textBox103.Name = "textBox103";
			this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
			this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox103.Text = null;
			this.textBox103.Top = 0.724F;
			this.textBox103.Width = 0.08300035F;
			this.textBox104.CanGrow = false;
			this.textBox104.DataField = ".";
			this.textBox104.Height = 0.14F;
			this.textBox104.Left = 7.525001F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0.874F;
			this.textBox104.Width = 0.08300035F;
			this.textBox127.CanShrink = true;
			this.textBox127.DataField = "TotalKilos";
			this.textBox127.Height = 0.13F;
			this.textBox127.Left = 2.041F;
			this.textBox127.MultiLine = false;
			this.textBox127.Name = "textBox127";
			this.textBox127.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
				"rtical-align: middle; ddo-char-set: 1";
			this.textBox127.SummaryGroup = "groupEmpresa";
			this.textBox127.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox127.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox127.Text = "123456789012";
			this.textBox127.Top = 0.29F;
			this.textBox127.Width = 0.788F;
			this.textBox128.CanShrink = true;
			this.textBox128.Height = 0.14F;
			this.textBox128.Left = 1.366F;
			this.textBox128.Name = "textBox128";
			this.textBox128.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo" +
				"-char-set: 0";
			this.textBox128.Text = "Total Kilos:";
			this.textBox128.Top = 0.29F;
			this.textBox128.Width = 0.6580001F;
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 5.768F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
				"char-set: 0";
			this.textBox12.Text = "Total Kilos:";
			this.textBox12.Top = 0.14F;
			this.textBox12.Width = 0.6580001F;
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			this.groupFooterEmpresa.Height = 0F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			DataDynamics.ActiveReports.ARControl[] ctrlArray10 = new DataDynamics.ActiveReports.ARControl[] {
						this.textBox132,
						this.textBox134,
						this.textBox135,
						this.textBox136};
			this.groupVehiculo.Controls.AddRange(ctrlArray10);
			this.groupVehiculo.Height = 0.14F;
			this.groupVehiculo.Name = "groupVehiculo";
			this.textBox132.DataField = "VehiculoNombre";
			this.textBox132.Height = 0.14F;
			this.textBox132.Left = 1.019F;
			this.textBox132.Name = "textBox132";
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox132.Text = null;
			this.textBox132.Top = 0F;
			this.textBox132.Width = 7.17F;
			this.textBox134.DataField = "SucursalClave";
			this.textBox134.Height = 0.14F;
			this.textBox134.Left = 0.278F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.223F;
			this.textBox135.DataField = "EmpresaClave";
			this.textBox135.Height = 0.14F;
			this.textBox135.Left = 0F;
			this.textBox135.MultiLine = false;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.263F;
			this.textBox136.DataField = "VehiculoClave";
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 0.571F;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox136.Text = null;
			this.textBox136.Top = 0F;
			this.textBox136.Width = 0.243F;
			DataDynamics.ActiveReports.ARControl[] ctrlArray24 = new DataDynamics.ActiveReports.ARControl[] {
						this.textBox137,
						this.txtVehiIVA,
						this.textBox140,
						this.textBox150,
						this.textBox151,
						this.textBox152,
						this.textBox153,
						this.textBox154,
						this.textBox157,
						this.textBox159,
						this.textBox160,
						this.textBox161,
						this.textBox162,
						this.textBox163,
						this.textBox164,
						this.textBox165,
						this.textBox166,
						this.textBox167,
						this.textBox168,
						this.textBox169,
						this.textBox170,
						this.textBox171,
						this.textBox172,
						this.textBox175,
						this.textBox178,
						this.textBox179,
						this.textBox180};
			this.groupFooterVehiculo.Controls.AddRange(ctrlArray24);
			this.groupFooterVehiculo.Height = 0.63275F;
			this.groupFooterVehiculo.Name = "groupFooterVehiculo";
			this.groupFooterVehiculo.Visible = false;
			this.groupFooterVehiculo.Format += new System.EventHandler(this.groupFooterVehiculo_Format);
			this.textBox137.CanShrink = true;
			this.textBox137.Height = 0.14F;
			this.textBox137.Left = 0.829F;
			this.textBox137.Name = "textBox137";
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox137.Text = "Total Vehículo.";
			this.textBox137.Top = 0F;
			this.textBox137.Width = 1.127F;
			this.txtVehiIVA.CanShrink = true;
			this.txtVehiIVA.DataField = "IVATrasladado";
			this.txtVehiIVA.Height = 0.14F;
			this.txtVehiIVA.Left = 6.66F;
			this.txtVehiIVA.Name = "txtVehiIVA";
			this.txtVehiIVA.OutputFormat = resources.GetString("txtVehiIVA.OutputFormat");
			this.txtVehiIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtVehiIVA.SummaryGroup = "groupVehiculo";
			this.txtVehiIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtVehiIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtVehiIVA.Text = null;
			this.txtVehiIVA.Top = 0.154F;
			this.txtVehiIVA.Width = 0.851F;
			this.textBox140.CanShrink = true;
			this.textBox140.Height = 0.14F;
			this.textBox140.Left = 3.393001F;
			this.textBox140.Name = "textBox140";
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox140.Text = "I.V.A.:";
			this.textBox140.Top = 0.154F;
			this.textBox140.Width = 1.376F;
			this.textBox150.CanShrink = true;
			this.textBox150.Height = 0.14F;
			this.textBox150.Left = 3.163F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox150.Text = "Renglones:";
			this.textBox150.Top = 0F;
			this.textBox150.Width = 0.628F;
			this.textBox151.CanShrink = true;
			this.textBox151.Height = 0.14F;
			this.textBox151.Left = 3.397F;
			this.textBox151.Name = "textBox151";
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox151.Text = "Total:";
			this.textBox151.Top = 0.314F;
			this.textBox151.Width = 1.376F;
			this.textBox152.CanShrink = true;
			this.textBox152.DataField = "IdDetalle";
			this.textBox152.DistinctField = "IdDetalle";
			this.textBox152.Height = 0.14F;
			this.textBox152.Left = 3.817F;
			this.textBox152.Name = "textBox152";
			this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox152.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox152.SummaryGroup = "groupVehiculo";
			this.textBox152.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox152.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox152.Text = null;
			this.textBox152.Top = 0F;
			this.textBox152.Width = 0.386F;
			this.textBox153.CanShrink = true;
			this.textBox153.DataField = "TotalProrra";
			this.textBox153.Height = 0.14F;
			this.textBox153.Left = 6.49F;
			this.textBox153.Name = "textBox153";
			this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
			this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox153.SummaryGroup = "groupVehiculo";
			this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox153.Text = null;
			this.textBox153.Top = 0.314F;
			this.textBox153.Width = 1.018F;
			this.textBox154.CanShrink = true;
			this.textBox154.DataField = "SubtotalProrra";
			this.textBox154.Height = 0.14F;
			this.textBox154.Left = 6.49F;
			this.textBox154.Name = "textBox154";
			this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
			this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox154.SummaryGroup = "groupVehiculo";
			this.textBox154.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox154.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox154.Text = null;
			this.textBox154.Top = 0F;
			this.textBox154.Width = 1.018F;
			this.textBox157.CanShrink = true;
			this.textBox157.Height = 0.14F;
			this.textBox157.Left = 4.216F;
			this.textBox157.Name = "textBox157";
			this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox157.Text = "Subtotal:";
			this.textBox157.Top = 0F;
			this.textBox157.Width = 0.5529999F;
			this.textBox159.CanShrink = true;
			this.textBox159.Height = 0.14F;
			this.textBox159.Left = 0F;
			this.textBox159.Name = "textBox159";
			this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox159.Text = "Subtotal Exento IVA:";
			this.textBox159.Top = 0.4640002F;
			this.textBox159.Visible = false;
			this.textBox159.Width = 1.188F;
			this.textBox160.CanShrink = true;
			this.textBox160.Height = 0.14F;
			this.textBox160.Left = 1.206F;
			this.textBox160.Name = "textBox160";
			this.textBox160.OutputFormat = resources.GetString("textBox160.OutputFormat");
			this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox160.Text = null;
			this.textBox160.Top = 0.4640002F;
			this.textBox160.Width = 1.02F;
			this.textBox161.CanShrink = true;
			this.textBox161.Height = 0.14F;
			this.textBox161.Left = 3.397F;
			this.textBox161.Name = "textBox161";
			this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
			this.textBox161.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox161.Text = null;
			this.textBox161.Top = 0.4640002F;
			this.textBox161.Width = 1.09F;
			this.textBox162.CanShrink = true;
			this.textBox162.Height = 0.14F;
			this.textBox162.Left = 5.781001F;
			this.textBox162.Name = "textBox162";
			this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
			this.textBox162.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox162.Text = null;
			this.textBox162.Top = 0.4640002F;
			this.textBox162.Width = 1.02F;
			this.textBox163.CanShrink = true;
			this.textBox163.Height = 0.14F;
			this.textBox163.Left = 6.834F;
			this.textBox163.Name = "textBox163";
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox163.Text = "IEPS:";
			this.textBox163.Top = 0.4640002F;
			this.textBox163.Visible = false;
			this.textBox163.Width = 0.31F;
			this.textBox164.CanShrink = true;
			this.textBox164.Height = 0.14F;
			this.textBox164.Left = 7.169F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox164.Text = null;
			this.textBox164.Top = 0.4640002F;
			this.textBox164.Visible = false;
			this.textBox164.Width = 1.02F;
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "Sucursal.Clave";
			this.textBox165.Height = 0.14F;
			this.textBox165.Left = 0.278F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.223F;
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "Empresa.Clave";
			this.textBox166.Height = 0.14F;
			this.textBox166.Left = 0F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox166.Text = "123";
			this.textBox166.Top = 0F;
			this.textBox166.Width = 0.263F;
			this.textBox167.CanShrink = true;
			this.textBox167.Height = 0.14F;
			this.textBox167.Left = 1.981F;
			this.textBox167.Name = "textBox167";
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox167.Text = "Comprobantes:";
			this.textBox167.Top = 0F;
			this.textBox167.Width = 0.869F;
			this.textBox168.CanShrink = true;
			this.textBox168.DataField = "IdCompra";
			this.textBox168.DistinctField = "IdCompra";
			this.textBox168.Height = 0.14F;
			this.textBox168.Left = 2.874F;
			this.textBox168.Name = "textBox168";
			this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox168.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox168.SummaryGroup = "groupVehiculo";
			this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox168.Text = null;
			this.textBox168.Top = 0F;
			this.textBox168.Width = 0.2730001F;
			this.textBox169.CanShrink = true;
			this.textBox169.DataField = "CompraDetalleCantidad1";
			this.textBox169.Height = 0.14F;
			this.textBox169.Left = 4.875F;
			this.textBox169.MultiLine = false;
			this.textBox169.Name = "textBox169";
			this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox169.SummaryGroup = "groupVehiculo";
			this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox169.Text = "123456789012";
			this.textBox169.Top = 0F;
			this.textBox169.Width = 0.728F;
			this.textBox170.CanShrink = true;
			this.textBox170.Height = 0.14F;
			this.textBox170.Left = 2.258F;
			this.textBox170.Name = "textBox170";
			this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox170.Text = "Subtotal Tasa 0 IVA:";
			this.textBox170.Top = 0.4640002F;
			this.textBox170.Visible = false;
			this.textBox170.Width = 1.12F;
			this.textBox171.CanShrink = true;
			this.textBox171.Height = 0.14F;
			this.textBox171.Left = 4.524999F;
			this.textBox171.Name = "textBox171";
			this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox171.Text = "Subtotal Gravado IVA:";
			this.textBox171.Top = 0.4640002F;
			this.textBox171.Visible = false;
			this.textBox171.Width = 1.243F;
			this.textBox172.CanGrow = false;
			this.textBox172.DataField = ".";
			this.textBox172.Height = 0.14F;
			this.textBox172.Left = 7.525F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
			this.textBox172.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox172.Text = null;
			this.textBox172.Top = 0F;
			this.textBox172.Width = 0.08300035F;
			this.textBox175.CanGrow = false;
			this.textBox175.DataField = ".";
			this.textBox175.Height = 0.14F;
			this.textBox175.Left = 7.525002F;
			this.textBox175.Name = "textBox175";
			this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
			this.textBox175.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox175.Text = null;
			this.textBox175.Top = 0.154F;
			this.textBox175.Width = 0.08300035F;
			this.textBox178.CanGrow = false;
			this.textBox178.DataField = ".";
			this.textBox178.Height = 0.14F;
			this.textBox178.Left = 7.525F;
			this.textBox178.Name = "textBox178";
			this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
			this.textBox178.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
				"xt-align: center; ddo-char-set: 1";
			this.textBox178.Text = null;
			this.textBox178.Top = 0.314F;
			this.textBox178.Width = 0.08300035F;
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "TotalKilos";
			this.textBox179.Height = 0.13F;
			this.textBox179.Left = 2.041F;
			this.textBox179.MultiLine = false;
			this.textBox179.Name = "textBox179";
			this.textBox179.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
				"rtical-align: middle; ddo-char-set: 1";
			this.textBox179.SummaryGroup = "groupVehiculo";
			this.textBox179.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox179.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox179.Text = "123456789012";
			this.textBox179.Top = 0.304F;
			this.textBox179.Width = 0.788F;
			this.textBox180.CanShrink = true;
			this.textBox180.Height = 0.14F;
			this.textBox180.Left = 1.366F;
			this.textBox180.Name = "textBox180";
			this.textBox180.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo" +
				"-char-set: 0";
			this.textBox180.Text = "Total Kilos:";
			this.textBox180.Top = 0.304F;
			this.textBox180.Width = 0.6580001F;
			DataDynamics.ActiveReports.ARControl[] ctrlArray40 = new DataDynamics.ActiveReports.ARControl[] {
						this.textBox1,
						this.textBox3,
						this.textBox5,
						this.textBox7,
						this.textBox9};
			this.groupOrigenDestino.Controls.AddRange(ctrlArray40);
			this.groupOrigenDestino.DataField = "OrigenDestinoClave";
			this.groupOrigenDestino.Height = 0.21875F;
			this.groupOrigenDestino.Name = "groupOrigenDestino";
			this.textBox1.DataField = "OrigenDestinoNombre";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 1.019F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 4.144F;
			this.textBox3.DataField = "OrigenDestinoClave";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.571F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.243F;
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "SubtotalProrra";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 5.203F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
				"e-space: inherit; ddo-char-set: 1";
			this.textBox5.SummaryGroup = "groupOrigenDestino";
			this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Visible = false;
			this.textBox5.Width = 1.018F;
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "IVATrasladado";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 6.25F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox7.SummaryGroup = "groupOrigenDestino";
			this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Visible = false;
			this.textBox7.Width = 0.851F;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "TotalProrra";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 7.131001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox9.SummaryGroup = "groupOrigenDestino";
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Visible = false;
			this.textBox9.Width = 1.018F;
			DataDynamics.ActiveReports.ARControl[] ctrlArray49 = new DataDynamics.ActiveReports.ARControl[] {
						this.textBox4,
						this.txtODIVA,
						this.textBox6,
						this.textBox14,
						this.textBox15,
						this.textBox16,
						this.textBox17,
						this.textBox18,
						this.textBox22,
						this.textBox23,
						this.textBox24,
						this.textBox25,
						this.textBox26,
						this.textBox27,
						this.textBox28,
						this.textBox29,
						this.textBox30,
						this.textBox31,
						this.textBox32,
						this.textBox33,
						this.textBox34,
						this.textBox35,
						this.textBox36,
						this.textBox44,
						this.textBox48,
						this.textBox51,
						this.textBox52};
			this.groupFooterDestino.Controls.AddRange(ctrlArray49);
			this.groupFooterDestino.Height = 0.6015F;
			this.groupFooterDestino.Name = "groupFooterDestino";
			this.groupFooterDestino.Format += new System.EventHandler(this.groupFooter2_Format);
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0.829F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox4.Text = "Total OrigenDestino";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.127F;
			this.txtODIVA.CanShrink = true;
			this.txtODIVA.Height = 0.14F;
			this.txtODIVA.Left = 6.66F;
			this.txtODIVA.Name = "txtODIVA";
			this.txtODIVA.OutputFormat = resources.GetString("txtODIVA.OutputFormat");
			this.txtODIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtODIVA.SummaryGroup = "groupOrigenDestino";
			this.txtODIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtODIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtODIVA.Text = null;
			this.txtODIVA.Top = 0.144F;
			this.txtODIVA.Width = 0.851F;
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 3.393001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox6.Text = "I.V.A.:";
			this.textBox6.Top = 0.144F;
			this.textBox6.Width = 1.376F;
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 3.163F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox14.Text = "Renglones:";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.628F;
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 3.397F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox15.Text = "Total:";
			this.textBox15.Top = 0.2840001F;
			this.textBox15.Width = 1.376F;
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "IdDetalle";
			this.textBox16.DistinctField = "IdDetalle";
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 3.817F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.textBox16.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox16.SummaryGroup = "groupVehiculo";
			this.textBox16.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.386F;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "TotalProrra";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 6.49F;
			this.textBox17.Name = "textBox17";
		}
	}
}
