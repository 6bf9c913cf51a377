namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptCompraVehiculoDestino : DataDynamics.ActiveReports.ActiveReport
	{

		#region Designer generated code

		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCompraVehiculoDestino));
			this.lblGenExento.Top = ((float)(1.024F));
			this.lblGenExento.Visible = false;
			this.lblGenExento.Width = ((float)(1.188F));
			this.txtGenExento.CanShrink = true;
			this.txtGenExento.Height = ((float)(0.14F));
			this.txtGenExento.Left = ((float)(1.206F));
			this.txtGenExento.Name = "txtGenExento";
			this.txtGenExento.OutputFormat = resources.GetString("txtGenExento.OutputFormat");
			this.txtGenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtGenExento.Text = null;
			this.txtGenExento.Top = ((float)(1.024F));
			this.txtGenExento.Width = ((float)(1.02F));
			this.txtGenTasa0.CanShrink = true;
			this.txtGenTasa0.Height = ((float)(0.14F));
			this.txtGenTasa0.Left = ((float)(3.397F));
			this.txtGenTasa0.Name = "txtGenTasa0";
			this.txtGenTasa0.OutputFormat = resources.GetString("txtGenTasa0.OutputFormat");
			this.txtGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtGenTasa0.Text = null;
			this.txtGenTasa0.Top = ((float)(1.024F));
			this.txtGenTasa0.Width = ((float)(1.09F));
			this.txtGenGravado.CanShrink = true;
			this.txtGenGravado.Height = ((float)(0.14F));
			this.txtGenGravado.Left = ((float)(5.781F));
			this.txtGenGravado.Name = "txtGenGravado";
			this.txtGenGravado.OutputFormat = resources.GetString("txtGenGravado.OutputFormat");
			this.txtGenGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtGenGravado.Text = null;
			this.txtGenGravado.Top = ((float)(1.024F));
			this.txtGenGravado.Width = ((float)(1.02F));
			this.lblGenIEPSesp.CanShrink = true;
			this.lblGenIEPSesp.Height = ((float)(0.14F));
			this.lblGenIEPSesp.Left = ((float)(6.834F));
			this.lblGenIEPSesp.Name = "lblGenIEPSesp";
			this.lblGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.lblGenIEPSesp.Text = "IEPS:";
			this.lblGenIEPSesp.Top = ((float)(1.024F));
			this.lblGenIEPSesp.Visible = false;
			this.lblGenIEPSesp.Width = ((float)(0.31F));
			this.txtGenIEPSesp.CanShrink = true;
			this.txtGenIEPSesp.Height = ((float)(0.14F));
			this.txtGenIEPSesp.Left = ((float)(7.169F));
			this.txtGenIEPSesp.Name = "txtGenIEPSesp";
			this.txtGenIEPSesp.OutputFormat = resources.GetString("txtGenIEPSesp.OutputFormat");
			this.txtGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.txtGenIEPSesp.Text = null;
			this.txtGenIEPSesp.Top = ((float)(1.024F));
			this.txtGenIEPSesp.Visible = false;
			this.txtGenIEPSesp.Width = ((float)(1.02F));
			this.textBox98.CanShrink = true;
			this.textBox98.Height = ((float)(0.14F));
			this.textBox98.Left = ((float)(1.981F));
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox98.Text = "Comprobantes:";
			this.textBox98.Top = ((float)(0F));
			this.textBox98.Width = ((float)(0.869F));
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCompra";
			this.txtComprobantesGen.DistinctField = "IdCompra";
			this.txtComprobantesGen.Height = ((float)(0.14F));
			this.txtComprobantesGen.Left = ((float)(2.874F));
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = ((float)(0F));
			this.txtComprobantesGen.Width = ((float)(0.2730001F));
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "CompraDetalleCantidad1";
			this.txtCantidadGen.Height = ((float)(0.14F));
			this.txtCantidadGen.Left = ((float)(4.875F));
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = ((float)(0F));
			this.txtCantidadGen.Width = ((float)(0.728F));
			this.lblGenTasa0.CanShrink = true;
			this.lblGenTasa0.Height = ((float)(0.14F));
			this.lblGenTasa0.Left = ((float)(2.258F));
			this.lblGenTasa0.Name = "lblGenTasa0";
			this.lblGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.lblGenTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblGenTasa0.Top = ((float)(1.024F));
			this.lblGenTasa0.Visible = false;
			this.lblGenTasa0.Width = ((float)(1.12F));
			this.lblGenGravadoIVA.CanShrink = true;
			this.lblGenGravadoIVA.Height = ((float)(0.14F));
			this.lblGenGravadoIVA.Left = ((float)(4.524999F));
			this.lblGenGravadoIVA.Name = "lblGenGravadoIVA";
			this.lblGenGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.lblGenGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblGenGravadoIVA.Top = ((float)(1.024F));
			this.lblGenGravadoIVA.Visible = false;
			this.lblGenGravadoIVA.Width = ((float)(1.243F));
			this.textBox105.CanGrow = false;
			this.textBox105.DataField = ".";
			this.textBox105.Height = ((float)(0.14F));
			this.textBox105.Left = ((float)(7.525001F));
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = ((float)(0F));
			this.textBox105.Width = ((float)(0.08300035F));
			this.textBox106.CanGrow = false;
			this.textBox106.DataField = ".";
			this.textBox106.Height = ((float)(0.14F));
			this.textBox106.Left = ((float)(7.525001F));
			this.textBox106.Name = "textBox106";
			this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox106.Text = null;
			this.textBox106.Top = ((float)(0.143F));
			this.textBox106.Width = ((float)(0.08300035F));
			this.textBox110.CanGrow = false;
			this.textBox110.DataField = ".";
			this.textBox110.Height = ((float)(0.14F));
			this.textBox110.Left = ((float)(7.525001F));
			this.textBox110.Name = "textBox110";
			this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
			this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = ((float)(0.29F));
			this.textBox110.Width = ((float)(0.08300035F));
			this.textBox111.CanGrow = false;
			this.textBox111.DataField = ".";
			this.textBox111.Height = ((float)(0.14F));
			this.textBox111.Left = ((float)(7.525001F));
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = ((float)(0.434F));
			this.textBox111.Width = ((float)(0.08300035F));
			this.textBox112.CanGrow = false;
			this.textBox112.DataField = ".";
			this.textBox112.Height = ((float)(0.14F));
			this.textBox112.Left = ((float)(7.525001F));
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox112.Text = null;
			this.textBox112.Top = ((float)(0.582F));
			this.textBox112.Width = ((float)(0.08300035F));
			this.textBox113.CanGrow = false;
			this.textBox113.DataField = ".";
			this.textBox113.Height = ((float)(0.14F));
			this.textBox113.Left = ((float)(7.525001F));
			this.textBox113.Name = "textBox113";
			this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
			this.textBox113.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox113.Text = null;
			this.textBox113.Top = ((float)(0.724F));
			this.textBox113.Width = ((float)(0.08300035F));
			this.textBox114.CanGrow = false;
			this.textBox114.DataField = ".";
			this.textBox114.Height = ((float)(0.14F));
			this.textBox114.Left = ((float)(7.525001F));
			this.textBox114.Name = "textBox114";
			this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
			this.textBox114.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox114.Text = null;
			this.textBox114.Top = ((float)(0.874F));
			this.textBox114.Width = ((float)(0.08300035F));
			this.textBox129.CanShrink = true;
			this.textBox129.DataField = "TotalKilos";
			this.textBox129.Height = ((float)(0.13F));
			this.textBox129.Left = ((float)(2.041F));
			this.textBox129.MultiLine = false;
			this.textBox129.Name = "textBox129";
			this.textBox129.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
				"rtical-align: middle; ddo-char-set: 1";
			this.textBox129.SummaryGroup = "groupEncabezados";
			this.textBox129.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox129.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox129.Text = "123456789012";
			this.textBox129.Top = ((float)(0.29F));
			this.textBox129.Width = ((float)(0.788F));
			this.textBox131.CanShrink = true;
			this.textBox131.Height = ((float)(0.14F));
			this.textBox131.Left = ((float)(1.366F));
			this.textBox131.Name = "textBox131";
			this.textBox131.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
				"char-set: 0";
			this.textBox131.Text = "Total Kilos:";
			this.textBox131.Top = ((float)(0.29F));
			this.textBox131.Width = ((float)(0.6580001F));
			this.reportHeader1.Height = ((float)(0F));
			this.reportHeader1.Name = "reportHeader1";
			this.reportFooter1.Height = ((float)(0F));
			this.reportFooter1.Name = "reportFooter1";
			this.groupSucursal.CanGrow = false;
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
			this.groupSucursal.Height = ((float)(0.14F));
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Visible = false;
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			this.groupSucursal.BeforePrint += new System.EventHandler(this.groupSucursal_BeforePrint);
			this.groupSucursal.AfterPrint += new System.EventHandler(this.groupSucursal_AfterPrint);
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = ((float)(0.14F));
			this.textBox54.Left = ((float)(0F));
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = ((float)(0F));
			this.textBox54.Width = ((float)(0.263F));
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = ((float)(0.14F));
			this.txtHeaderSucursal.Left = ((float)(0.278F));
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = ((float)(0F));
			this.txtHeaderSucursal.Width = ((float)(0.223F));
			this.textBox41.DataField = "SucursalNombre";
			this.textBox41.Height = ((float)(0.14F));
			this.textBox41.Left = ((float)(1.019F));
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = ((float)(0F));
			this.textBox41.Width = ((float)(7.17F));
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
            this.textBox84,
            this.textBox86,
            this.textBox88,
            this.textBox90,
            this.textBox91,
            this.textBox92,
            this.textBox94,
            this.textBox125,
            this.textBox126,
            this.textBox13});
			this.footerSucursal.Height = ((float)(1.164F));
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Visible = false;
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			this.textBox391.CanShrink = true;
			this.textBox391.Height = ((float)(0.14F));
			this.textBox391.Left = ((float)(0.829F));
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = ((float)(0F));
			this.textBox391.Width = ((float)(1.127F));
			this.txtSucIVA.CanShrink = true;
			this.txtSucIVA.Height = ((float)(0.14F));
			this.txtSucIVA.Left = ((float)(6.66F));
			this.txtSucIVA.Name = "txtSucIVA";
			this.txtSucIVA.OutputFormat = resources.GetString("txtSucIVA.OutputFormat");
			this.txtSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucIVA.SummaryGroup = "groupSucursal";
			this.txtSucIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucIVA.Text = null;
			this.txtSucIVA.Top = ((float)(0.434F));
			this.txtSucIVA.Width = ((float)(0.851F));
			this.lblSucIVA.CanShrink = true;
			this.lblSucIVA.Height = ((float)(0.14F));
			this.lblSucIVA.Left = ((float)(3.393F));
			this.lblSucIVA.Name = "lblSucIVA";
			this.lblSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblSucIVA.Text = "I.V.A.:";
			this.lblSucIVA.Top = ((float)(0.434F));
			this.lblSucIVA.Width = ((float)(1.376F));
			this.txtSucIEPS.CanShrink = true;
			this.txtSucIEPS.Height = ((float)(0.14F));
			this.txtSucIEPS.Left = ((float)(6.66F));
			this.txtSucIEPS.Name = "txtSucIEPS";
			this.txtSucIEPS.OutputFormat = resources.GetString("txtSucIEPS.OutputFormat");
			this.txtSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucIEPS.Text = null;
			this.txtSucIEPS.Top = ((float)(0.29F));
			this.txtSucIEPS.Width = ((float)(0.851F));
			this.txtSucISRRet.CanShrink = true;
			this.txtSucISRRet.Height = ((float)(0.14F));
			this.txtSucISRRet.Left = ((float)(6.66F));
			this.txtSucISRRet.Name = "txtSucISRRet";
			this.txtSucISRRet.OutputFormat = resources.GetString("txtSucISRRet.OutputFormat");
			this.txtSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucISRRet.Text = null;
			this.txtSucISRRet.Top = ((float)(0.582F));
			this.txtSucISRRet.Width = ((float)(0.851F));
			this.lblSucIEPS.CanShrink = true;
			this.lblSucIEPS.Height = ((float)(0.14F));
			this.lblSucIEPS.Left = ((float)(3.397F));
			this.lblSucIEPS.Name = "lblSucIEPS";
			this.lblSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblSucIEPS.Text = "I.E.P.S.:";
			this.lblSucIEPS.Top = ((float)(0.29F));
			this.lblSucIEPS.Width = ((float)(1.376F));
			this.lblSucISRRet.CanShrink = true;
			this.lblSucISRRet.Height = ((float)(0.14F));
			this.lblSucISRRet.Left = ((float)(3.401F));
			this.lblSucISRRet.Name = "lblSucISRRet";
			this.lblSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblSucISRRet.Text = "ISR Retenido:";
			this.lblSucISRRet.Top = ((float)(0.582F));
			this.lblSucISRRet.Width = ((float)(1.376F));
			this.txtSucIVARet.CanShrink = true;
			this.txtSucIVARet.Height = ((float)(0.14F));
			this.txtSucIVARet.Left = ((float)(6.66F));
			this.txtSucIVARet.Name = "txtSucIVARet";
			this.txtSucIVARet.OutputFormat = resources.GetString("txtSucIVARet.OutputFormat");
			this.txtSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucIVARet.Text = null;
			this.txtSucIVARet.Top = ((float)(0.724F));
			this.txtSucIVARet.Width = ((float)(0.851F));
			this.lblSucIVARet.CanShrink = true;
			this.lblSucIVARet.Height = ((float)(0.14F));
			this.lblSucIVARet.Left = ((float)(3.393F));
			this.lblSucIVARet.Name = "lblSucIVARet";
			this.lblSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblSucIVARet.Text = "IVA Retenido:";
			this.lblSucIVARet.Top = ((float)(0.724F));
			this.lblSucIVARet.Width = ((float)(1.376F));
			this.textBox417.CanShrink = true;
			this.textBox417.Height = ((float)(0.14F));
			this.textBox417.Left = ((float)(3.163F));
			this.textBox417.Name = "textBox417";
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox417.Text = "Renglones:";
			this.textBox417.Top = ((float)(0F));
			this.textBox417.Width = ((float)(0.628F));
			this.lblSucTotalGlobal.CanShrink = true;
			this.lblSucTotalGlobal.Height = ((float)(0.14F));
			this.lblSucTotalGlobal.Left = ((float)(3.397F));
			this.lblSucTotalGlobal.Name = "lblSucTotalGlobal";
			this.lblSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblSucTotalGlobal.Text = "Total:";
			this.lblSucTotalGlobal.Top = ((float)(0.874F));
			this.lblSucTotalGlobal.Width = ((float)(1.376F));
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = ((float)(0.14F));
			this.txtRegistrosSuc.Left = ((float)(3.817F));
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = ((float)(0F));
			this.txtRegistrosSuc.Width = ((float)(0.386F));
			this.txtSucTotalGlobal.CanShrink = true;
			this.txtSucTotalGlobal.DataField = "TotalProrra";
			this.txtSucTotalGlobal.Height = ((float)(0.14F));
			this.txtSucTotalGlobal.Left = ((float)(6.49F));
			this.txtSucTotalGlobal.Name = "txtSucTotalGlobal";
			this.txtSucTotalGlobal.OutputFormat = resources.GetString("txtSucTotalGlobal.OutputFormat");
			this.txtSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucTotalGlobal.SummaryGroup = "groupSucursal";
			this.txtSucTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucTotalGlobal.Text = null;
			this.txtSucTotalGlobal.Top = ((float)(0.874F));
			this.txtSucTotalGlobal.Width = ((float)(1.018F));
			this.txtSubTotalGlobalSuc.CanShrink = true;
			this.txtSubTotalGlobalSuc.DataField = "SubtotalProrra";
			this.txtSubTotalGlobalSuc.Height = ((float)(0.14F));
			this.txtSubTotalGlobalSuc.Left = ((float)(6.49F));
			this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
			this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
			this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
			this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalSuc.Text = null;
			this.txtSubTotalGlobalSuc.Top = ((float)(0F));
			this.txtSubTotalGlobalSuc.Width = ((float)(1.018F));
			this.lblSucDescGlobal.CanShrink = true;
			this.lblSucDescGlobal.Height = ((float)(0.14F));
			this.lblSucDescGlobal.Left = ((float)(3.397F));
			this.lblSucDescGlobal.Name = "lblSucDescGlobal";
			this.lblSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblSucDescGlobal.Text = "Descuento Global:";
			this.lblSucDescGlobal.Top = ((float)(0.143F));
			this.lblSucDescGlobal.Width = ((float)(1.376F));
			this.txtSucDescGlobal.CanShrink = true;
			this.txtSucDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtSucDescGlobal.Height = ((float)(0.14F));
			this.txtSucDescGlobal.Left = ((float)(6.66F));
			this.txtSucDescGlobal.Name = "txtSucDescGlobal";
			this.txtSucDescGlobal.OutputFormat = resources.GetString("txtSucDescGlobal.OutputFormat");
			this.txtSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucDescGlobal.SummaryGroup = "groupSucursal";
			this.txtSucDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucDescGlobal.Text = null;
			this.txtSucDescGlobal.Top = ((float)(0.143F));
			this.txtSucDescGlobal.Width = ((float)(0.851F));
			this.textBox133.CanShrink = true;
			this.textBox133.Height = ((float)(0.14F));
			this.textBox133.Left = ((float)(4.216F));
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox133.Text = "Subtotal:";
			this.textBox133.Top = ((float)(0F));
			this.textBox133.Width = ((float)(0.553F));
			this.lblSucExento.CanShrink = true;
			this.lblSucExento.Height = ((float)(0.14F));
			this.lblSucExento.Left = ((float)(0F));
			this.lblSucExento.Name = "lblSucExento";
			this.lblSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblSucExento.Text = "Subtotal Exento IVA:";
			this.lblSucExento.Top = ((float)(1.024F));
			this.lblSucExento.Visible = false;
			this.lblSucExento.Width = ((float)(1.188F));
			this.txtSucExento.CanShrink = true;
			this.txtSucExento.Height = ((float)(0.14F));
			this.txtSucExento.Left = ((float)(1.206F));
			this.txtSucExento.Name = "txtSucExento";
			this.txtSucExento.OutputFormat = resources.GetString("txtSucExento.OutputFormat");
			this.txtSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucExento.Text = null;
			this.txtSucExento.Top = ((float)(1.024F));
			this.txtSucExento.Width = ((float)(1.02F));
			this.txtSucTasa0.CanShrink = true;
			this.txtSucTasa0.Height = ((float)(0.14F));
			this.txtSucTasa0.Left = ((float)(3.397F));
			this.txtSucTasa0.Name = "txtSucTasa0";
			this.txtSucTasa0.OutputFormat = resources.GetString("txtSucTasa0.OutputFormat");
			this.txtSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucTasa0.Text = null;
			this.txtSucTasa0.Top = ((float)(1.024F));
			this.txtSucTasa0.Width = ((float)(1.09F));
			this.txtSucGravado.CanShrink = true;
			this.txtSucGravado.Height = ((float)(0.14F));
			this.txtSucGravado.Left = ((float)(5.781F));
			this.txtSucGravado.Name = "txtSucGravado";
			this.txtSucGravado.OutputFormat = resources.GetString("txtSucGravado.OutputFormat");
			this.txtSucGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucGravado.Text = null;
			this.txtSucGravado.Top = ((float)(1.024F));
			this.txtSucGravado.Width = ((float)(1.02F));
			this.lblSucIEPSesp.CanShrink = true;
			this.lblSucIEPSesp.Height = ((float)(0.14F));
			this.lblSucIEPSesp.Left = ((float)(6.834F));
			this.lblSucIEPSesp.Name = "lblSucIEPSesp";
			this.lblSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblSucIEPSesp.Text = "IEPS:";
			this.lblSucIEPSesp.Top = ((float)(1.024F));
			this.lblSucIEPSesp.Visible = false;
			this.lblSucIEPSesp.Width = ((float)(0.31F));
			this.txtSucIEPSesp.CanShrink = true;
			this.txtSucIEPSesp.Height = ((float)(0.14F));
			this.txtSucIEPSesp.Left = ((float)(7.169F));
			this.txtSucIEPSesp.Name = "txtSucIEPSesp";
			this.txtSucIEPSesp.OutputFormat = resources.GetString("txtSucIEPSesp.OutputFormat");
			this.txtSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtSucIEPSesp.Text = null;
			this.txtSucIEPSesp.Top = ((float)(1.024F));
			this.txtSucIEPSesp.Visible = false;
			this.txtSucIEPSesp.Width = ((float)(1.02F));
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Sucursal.Clave";
			this.textBox49.Height = ((float)(0.14F));
			this.textBox49.Left = ((float)(0.278F));
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = ((float)(0F));
			this.textBox49.Width = ((float)(0.223F));
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = ((float)(0.14F));
			this.textBox50.Left = ((float)(0F));
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = ((float)(0F));
			this.textBox50.Width = ((float)(0.263F));
			this.textBox93.CanShrink = true;
			this.textBox93.Height = ((float)(0.14F));
			this.textBox93.Left = ((float)(1.981F));
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox93.Text = "Comprobantes:";
			this.textBox93.Top = ((float)(0F));
			this.textBox93.Width = ((float)(0.869F));
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdCompra";
			this.txtComprobantesSuc.DistinctField = "IdCompra";
			this.txtComprobantesSuc.Height = ((float)(0.14F));
			this.txtComprobantesSuc.Left = ((float)(2.874F));
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = ((float)(0F));
			this.txtComprobantesSuc.Width = ((float)(0.2730001F));
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "CompraDetalleCantidad1";
			this.txtCantidadSuc.Height = ((float)(0.14F));
			this.txtCantidadSuc.Left = ((float)(4.875F));
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = ((float)(0F));
			this.txtCantidadSuc.Width = ((float)(0.728F));
			this.lblSucTasa0.CanShrink = true;
			this.lblSucTasa0.Height = ((float)(0.14F));
			this.lblSucTasa0.Left = ((float)(2.258F));
			this.lblSucTasa0.Name = "lblSucTasa0";
			this.lblSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblSucTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblSucTasa0.Top = ((float)(1.024F));
			this.lblSucTasa0.Visible = false;
			this.lblSucTasa0.Width = ((float)(1.12F));
			this.lblSucGravadoIVA.CanShrink = true;
			this.lblSucGravadoIVA.Height = ((float)(0.14F));
			this.lblSucGravadoIVA.Left = ((float)(4.524999F));
			this.lblSucGravadoIVA.Name = "lblSucGravadoIVA";
			this.lblSucGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.lblSucGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblSucGravadoIVA.Top = ((float)(1.024F));
			this.lblSucGravadoIVA.Visible = false;
			this.lblSucGravadoIVA.Width = ((float)(1.243F));
			this.textBox84.CanGrow = false;
			this.textBox84.DataField = ".";
			this.textBox84.Height = ((float)(0.14F));
			this.textBox84.Left = ((float)(7.525001F));
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox84.Text = null;
			this.textBox84.Top = ((float)(0F));
			this.textBox84.Width = ((float)(0.08300035F));
			this.textBox86.CanGrow = false;
			this.textBox86.DataField = ".";
			this.textBox86.Height = ((float)(0.14F));
			this.textBox86.Left = ((float)(7.525001F));
			this.textBox86.Name = "textBox86";
			this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			this.textBox86.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox86.Text = null;
			this.textBox86.Top = ((float)(0.143F));
			this.textBox86.Width = ((float)(0.08300035F));
			this.textBox88.CanGrow = false;
			this.textBox88.DataField = ".";
			this.textBox88.Height = ((float)(0.14F));
			this.textBox88.Left = ((float)(7.525001F));
			this.textBox88.Name = "textBox88";
			this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
			this.textBox88.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox88.Text = null;
			this.textBox88.Top = ((float)(0.29F));
			this.textBox88.Width = ((float)(0.08300035F));
			this.textBox90.CanGrow = false;
			this.textBox90.DataField = ".";
			this.textBox90.Height = ((float)(0.14F));
			this.textBox90.Left = ((float)(7.525001F));
			this.textBox90.Name = "textBox90";
			this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
			this.textBox90.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox90.Text = null;
			this.textBox90.Top = ((float)(0.434F));
			this.textBox90.Width = ((float)(0.08300035F));
			this.textBox91.CanGrow = false;
			this.textBox91.DataField = ".";
			this.textBox91.Height = ((float)(0.14F));
			this.textBox91.Left = ((float)(7.525001F));
			this.textBox91.Name = "textBox91";
			this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			this.textBox91.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox91.Text = null;
			this.textBox91.Top = ((float)(0.582F));
			this.textBox91.Width = ((float)(0.08300035F));
			this.textBox92.CanGrow = false;
			this.textBox92.DataField = ".";
			this.textBox92.Height = ((float)(0.14F));
			this.textBox92.Left = ((float)(7.525001F));
			this.textBox92.Name = "textBox92";
			this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
			this.textBox92.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox92.Text = null;
			this.textBox92.Top = ((float)(0.724F));
			this.textBox92.Width = ((float)(0.08300035F));
			this.textBox94.CanGrow = false;
			this.textBox94.DataField = ".";
			this.textBox94.Height = ((float)(0.14F));
			this.textBox94.Left = ((float)(7.525001F));
			this.textBox94.Name = "textBox94";
			this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			this.textBox94.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox94.Text = null;
			this.textBox94.Top = ((float)(0.874F));
			this.textBox94.Width = ((float)(0.08300035F));
			this.textBox125.CanShrink = true;
			this.textBox125.DataField = "TotalKilos";
			this.textBox125.Height = ((float)(0.13F));
			this.textBox125.Left = ((float)(2.041F));
			this.textBox125.MultiLine = false;
			this.textBox125.Name = "textBox125";
			this.textBox125.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
				"rtical-align: middle; ddo-char-set: 1";
			this.textBox125.SummaryGroup = "groupSucursal";
			this.textBox125.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox125.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox125.Text = "123456789012";
			this.textBox125.Top = ((float)(0.304F));
			this.textBox125.Width = ((float)(0.788F));
			this.textBox126.CanShrink = true;
			this.textBox126.Height = ((float)(0.14F));
			this.textBox126.Left = ((float)(1.366F));
			this.textBox126.Name = "textBox126";
			this.textBox126.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
				"char-set: 0";
			this.textBox126.Text = "Total Kilos:";
			this.textBox126.Top = ((float)(0.304F));
			this.textBox126.Width = ((float)(0.6580001F));
			this.textBox13.CanShrink = true;
			this.textBox13.Height = ((float)(0.14F));
			this.textBox13.Left = ((float)(3.01F));
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
				"char-set: 0";
			this.textBox13.Text = "Kilos suc:";
			this.textBox13.Top = ((float)(0.14F));
			this.textBox13.Width = ((float)(0.6580001F));
			this.groupEmpresa.CanGrow = false;
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.Height = ((float)(0.14F));
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = ((float)(0.14F));
			this.txtHeaderEmpresa.Left = ((float)(0F));
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = ((float)(0F));
			this.txtHeaderEmpresa.Width = ((float)(0.263F));
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = ((float)(0.14F));
			this.textBox40.Left = ((float)(1.019F));
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = ((float)(0F));
			this.textBox40.Width = ((float)(7.157F));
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
            this.textBox96,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102,
            this.textBox103,
            this.textBox104,
            this.textBox127,
            this.textBox128,
            this.textBox12});
			this.footerEmpresa.Height = ((float)(1.164F));
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Visible = false;
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			this.textBox429.CanShrink = true;
			this.textBox429.Height = ((float)(0.14F));
			this.textBox429.Left = ((float)(0.829F));
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = ((float)(0F));
			this.textBox429.Width = ((float)(1.127F));
			this.txtEmpIVA.CanShrink = true;
			this.txtEmpIVA.Height = ((float)(0.14F));
			this.txtEmpIVA.Left = ((float)(6.66F));
			this.txtEmpIVA.Name = "txtEmpIVA";
			this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
			this.txtEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpIVA.SummaryGroup = "groupEmpresa";
			this.txtEmpIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtEmpIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtEmpIVA.Text = null;
			this.txtEmpIVA.Top = ((float)(0.434F));
			this.txtEmpIVA.Width = ((float)(0.851F));
			this.lblEmpIVA.CanShrink = true;
			this.lblEmpIVA.Height = ((float)(0.14F));
			this.lblEmpIVA.Left = ((float)(3.397F));
			this.lblEmpIVA.Name = "lblEmpIVA";
			this.lblEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblEmpIVA.Text = "I.V.A.:";
			this.lblEmpIVA.Top = ((float)(0.434F));
			this.lblEmpIVA.Width = ((float)(1.376F));
			this.txtEmpIEPS.CanShrink = true;
			this.txtEmpIEPS.Height = ((float)(0.14F));
			this.txtEmpIEPS.Left = ((float)(6.66F));
			this.txtEmpIEPS.Name = "txtEmpIEPS";
			this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
			this.txtEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpIEPS.Text = null;
			this.txtEmpIEPS.Top = ((float)(0.29F));
			this.txtEmpIEPS.Width = ((float)(0.851F));
			this.txtEmpISRRet.CanShrink = true;
			this.txtEmpISRRet.Height = ((float)(0.14F));
			this.txtEmpISRRet.Left = ((float)(6.66F));
			this.txtEmpISRRet.Name = "txtEmpISRRet";
			this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
			this.txtEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpISRRet.Text = null;
			this.txtEmpISRRet.Top = ((float)(0.582F));
			this.txtEmpISRRet.Width = ((float)(0.851F));
			this.lblEmpIEPS.CanShrink = true;
			this.lblEmpIEPS.Height = ((float)(0.14F));
			this.lblEmpIEPS.Left = ((float)(3.397F));
			this.lblEmpIEPS.Name = "lblEmpIEPS";
			this.lblEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblEmpIEPS.Text = "I.E.P.S.:";
			this.lblEmpIEPS.Top = ((float)(0.29F));
			this.lblEmpIEPS.Width = ((float)(1.376F));
			this.lblEmpISRRet.CanShrink = true;
			this.lblEmpISRRet.Height = ((float)(0.14F));
			this.lblEmpISRRet.Left = ((float)(3.397F));
			this.lblEmpISRRet.Name = "lblEmpISRRet";
			this.lblEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.lblEmpISRRet.Text = "ISR Retenido:";
			this.lblEmpISRRet.Top = ((float)(0.582F));
			this.lblEmpISRRet.Width = ((float)(1.376F));
			this.txtEmpIVARet.CanShrink = true;
			this.txtEmpIVARet.Height = ((float)(0.14F));
			this.txtEmpIVARet.Left = ((float)(6.66F));
			this.txtEmpIVARet.Name = "txtEmpIVARet";
			this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
			this.txtEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.txtEmpIVARet.Text = null;
			this.txtEmpIVARet.Top = ((float)(0.724F));
			this.txtEmpIVARet.Width = ((float)(0.851F));
			this.lblEmpIVARet.CanShrink = true;
			this.lblEmpIVARet.Height = ((float)(0.14F));
			this.lblEmpIVARet.Left = ((float)(3.397F));
			this.lblEmpIVARet.Name = "lblEmpIVARet";
		}
		#endregion
	}
}
