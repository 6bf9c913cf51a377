/*
 * Sets layout, bound fields and subtotal settings for controls in several report sections.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasTotalDia.
    /// </summary>
    partial class rptDiarioVentasTotalDia
    {
		/// <summary>
		/// Each OutputFormat string is loaded from resources keyed by the control's name.
		/// </summary>
		private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalDia));
            DataDynamics.ActiveReports.ARControl[] controls;
            this.lblSucursalAnticiposAplicado.Height = 0.15F;
            this.lblSucursalAnticiposAplicado.HyperLink = null;
            this.lblSucursalAnticiposAplicado.Left = 3.02F;
            this.lblSucursalAnticiposAplicado.Name = "lblSucursalAnticiposAplicado";
            this.lblSucursalAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblSucursalAnticiposAplicado.Text = "- Anticipos Aplicado";
            this.lblSucursalAnticiposAplicado.Top = 0.462F;
            this.lblSucursalAnticiposAplicado.Visible = false;
            this.lblSucursalAnticiposAplicado.Width = 1.103F;
            this.txtSucursalSubTotalAnticipoFacturado.CanShrink = true;
            this.txtSucursalSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
            this.txtSucursalSubTotalAnticipoFacturado.Height = 0.15F;
            this.txtSucursalSubTotalAnticipoFacturado.Left = 4.776999F;
            this.txtSucursalSubTotalAnticipoFacturado.Name = "txtSucursalSubTotalAnticipoFacturado";
            this.txtSucursalSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtSucursalSubTotalAnticipoFacturado.OutputFormat");
            this.txtSucursalSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSucursalSubTotalAnticipoFacturado.SummaryGroup = "groupSucursal";
            this.txtSucursalSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalSubTotalAnticipoFacturado.Text = null;
            this.txtSucursalSubTotalAnticipoFacturado.Top = 0.3020001F;
            this.txtSucursalSubTotalAnticipoFacturado.Visible = false;
            this.txtSucursalSubTotalAnticipoFacturado.Width = 1.017F;
            this.txtSucursalIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
            this.txtSucursalIvaAnticipoFacturado.Height = 0.15F;
            this.txtSucursalIvaAnticipoFacturado.Left = 5.817998F;
            this.txtSucursalIvaAnticipoFacturado.Name = "txtSucursalIvaAnticipoFacturado";
            this.txtSucursalIvaAnticipoFacturado.OutputFormat = resources.GetString("txtSucursalIvaAnticipoFacturado.OutputFormat");
            this.txtSucursalIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalIvaAnticipoFacturado.SummaryGroup = "groupSucursal";
            this.txtSucursalIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalIvaAnticipoFacturado.Text = null;
            this.txtSucursalIvaAnticipoFacturado.Top = 0.3020001F;
            this.txtSucursalIvaAnticipoFacturado.Visible = false;
            this.txtSucursalIvaAnticipoFacturado.Width = 0.8660001F;
            this.txtSucursalTotalAnticipoFacturado.CanShrink = true;
            this.txtSucursalTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
            this.txtSucursalTotalAnticipoFacturado.Height = 0.15F;
            this.txtSucursalTotalAnticipoFacturado.Left = 6.697F;
            this.txtSucursalTotalAnticipoFacturado.Name = "txtSucursalTotalAnticipoFacturado";
            this.txtSucursalTotalAnticipoFacturado.OutputFormat = resources.GetString("txtSucursalTotalAnticipoFacturado.OutputFormat");
            this.txtSucursalTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalTotalAnticipoFacturado.SummaryGroup = "groupSucursal";
            this.txtSucursalTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalTotalAnticipoFacturado.Text = null;
            this.txtSucursalTotalAnticipoFacturado.Top = 0.3020001F;
            this.txtSucursalTotalAnticipoFacturado.Visible = false;
            this.txtSucursalTotalAnticipoFacturado.Width = 1.035F;
            this.lblSucursalAnticiposFacturado.Height = 0.15F;
            this.lblSucursalAnticiposFacturado.HyperLink = null;
            this.lblSucursalAnticiposFacturado.Left = 3.019997F;
            this.lblSucursalAnticiposFacturado.Name = "lblSucursalAnticiposFacturado";
            this.lblSucursalAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblSucursalAnticiposFacturado.Text = " Anticipos Facturado";
            this.lblSucursalAnticiposFacturado.Top = 0.3020001F;
            this.lblSucursalAnticiposFacturado.Visible = false;
            this.lblSucursalAnticiposFacturado.Width = 1.103F;
            this.textBox55.CanShrink = true;
            this.textBox55.DataField = "Descuento";
            this.textBox55.DistinctField = "Id";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 4.37F;
            this.textBox55.MultiLine = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: inherit; ddo-char-set: 1";
            this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox55.SummaryGroup = "groupSucursal";
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = "0.00";
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.3800001F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.txtDocumento,
            this.textBox52,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox28,
            this.textBox29,
            this.textBox30};
            this.groupDocumento.Controls.AddRange(controls);
            this.groupDocumento.Height = 0.1666667F;
            this.groupDocumento.Name = "groupDocumento";
            this.groupDocumento.Visible = false;
            this.groupDocumento.Format += new System.EventHandler(this.groupDocumento_Format);
            this.txtDocumento.DataField = "ComprobanteClave";
            this.txtDocumento.Height = 0.14F;
            this.txtDocumento.Left = 2.031F;
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.OutputFormat = resources.GetString("txtDocumento.OutputFormat");
            this.txtDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDocumento.Text = null;
            this.txtDocumento.Top = 0F;
            this.txtDocumento.Width = 0.249F;
            this.textBox52.DataField = "ComprobanteNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 2.324F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 2.008001F;
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "SubTotal";
            this.textBox4.Height = 0.125F;
            this.textBox4.Left = 4.774F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox4.SummaryGroup = "groupDocumento";
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.0625F;
            this.textBox5.DataField = "IVA";
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 5.814F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox5.SummaryGroup = "groupDocumento";
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = "123456789012345\r\n";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.88F;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Total";
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 6.708F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox6.SummaryGroup = "groupDocumento";
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.02F;
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "Descuento";
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 4.372F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: inherit; ddo-char-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox28.SummaryGroup = "groupDocumento";
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = "00.00";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.3800001F;
            this.textBox29.CanShrink = true;
            this.textBox29.DataField = "Id";
            this.textBox29.DistinctField = "Id";
            this.textBox29.Height = 0.15F;
            this.textBox29.Left = 0F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox29.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox29.SummaryGroup = "groupDocumento";
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Visible = false;
            this.textBox29.Width = 0.26F;
            this.textBox30.CanShrink = true;
            this.textBox30.DataField = "DescuentoGlobalProrrateado";
            this.textBox30.Height = 0.125F;
            this.textBox30.Left = 0.854F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox30.SummaryGroup = "groupDocumento";
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Visible = false;
            this.textBox30.Width = 0.443F;
            this.groupFooterDocumento.CanShrink = true;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox10,
            this.textBox45,
            this.textBox51,
            this.txtRegistrosDoc,
            this.label9,
            this.textBox58,
            this.linSubDoc,
            this.linTotDoc,
            this.linIvaDoc,
            this.txtDocumentoSubTotalAnticipo,
            this.txtDocumentoIvaAnticipo,
            this.txtDocumentoTotalAnticipo,
            this.txtDocumentoVentasNetasSubtotal,
            this.txtDocumentoVentasNetasIVA,
            this.txtDocumentoVentasNetasTotal,
            this.lblDocumentoVentasNetas,
            this.lblDocumentoAnticiposAplicado,
            this.txtDocumentoSubTotalAnticipoFacturado,
            this.txtDocumentoIvaAnticipoFacturado,
            this.txtDocumentoTotalAnticipoFacturado,
            this.lblDocumentoAnticiposFacturado,
            this.textBox64};
            this.groupFooterDocumento.Controls.AddRange(controls);
            this.groupFooterDocumento.Height = 0.8160001F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            this.groupFooterDocumento.AfterPrint += new System.EventHandler(this.groupFooterDocumento_AfterPrint);
            this.lblTotalDocumento.Height = 0.15F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 1.182F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblTotalDocumento.Text = "Total Tipo Comprobante.";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 1.68F;
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "EmpresaClave";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox42.Text = "123";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.26F;
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "DocumentoClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 0.58F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox43.Text = "12";
            this.textBox43.Top = 1.504086E-07F;
            this.textBox43.Width = 0.239F;
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 0.31F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox44.Text = "123";
            this.textBox44.Top = 1.504086E-07F;
            this.textBox44.Width = 0.22F;
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "SubTotal";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 4.75F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox10.SummaryGroup = "groupDocumento";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.0625F;
            this.textBox45.DataField = "IVA";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 5.813F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox45.SummaryGroup = "groupDocumento";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = "123456789012345\r\n";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.88F;
            this.textBox51.CanShrink = true;
            this.textBox51.DataField = "Total";
            this.textBox51.Height = 0.15F;
            this.textBox51.Left = 6.708F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox51.SummaryGroup = "groupDocumento";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 1.02F;
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "Id";
            this.txtRegistrosDoc.DistinctField = "Id";
            this.txtRegistrosDoc.Height = 0.15F;
            this.txtRegistrosDoc.Left = 3.737F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 1.504086E-07F;
            this.txtRegistrosDoc.Width = 0.366F;
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.999998F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.label9.Text = "Registros: ";
            this.label9.Top = 0F;
            this.label9.Width = 0.7200021F;
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 5.814003F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox58.Text = "123.55%";
            this.textBox58.Top = 0.159F;
            this.textBox58.Width = 0.88F;
            this.linSubDoc.Height = 0F;
            this.linSubDoc.Left = 4.773001F;
            this.linSubDoc.LineWeight = 1F;
            this.linSubDoc.Name = "linSubDoc";
            this.linSubDoc.Top = 0F;
            this.linSubDoc.Width = 1.017F;
            this.linSubDoc.X1 = 4.773001F;
            this.linSubDoc.X2 = 5.790001F;
            this.linSubDoc.Y1 = 0F;
            this.linSubDoc.Y2 = 0F;
            this.linTotDoc.Height = 0F;
            this.linTotDoc.Left = 6.708F;
            this.linTotDoc.LineWeight = 1F;
            this.linTotDoc.Name = "linTotDoc";
            this.linTotDoc.Top = 0F;
            this.linTotDoc.Width = 1.017F;
            this.linTotDoc.X1 = 6.708F;
            this.linTotDoc.X2 = 7.725F;
            this.linTotDoc.Y1 = 0F;
            this.linTotDoc.Y2 = 0F;
            this.linIvaDoc.Height = 0F;
            this.linIvaDoc.Left = 5.837004F;
            this.linIvaDoc.LineWeight = 1F;
            this.linIvaDoc.Name = "linIvaDoc";
            this.linIvaDoc.Top = 0F;
            this.linIvaDoc.Width = 0.8429999F;
            this.linIvaDoc.X1 = 5.837004F;
            this.linIvaDoc.X2 = 6.680004F;
            this.linIvaDoc.Y1 = 0F;
            this.linIvaDoc.Y2 = 0F;
            this.txtDocumentoSubTotalAnticipo.CanShrink = true;
            this.txtDocumentoSubTotalAnticipo.DataField = "SubTotalAnticipo";
            this.txtDocumentoSubTotalAnticipo.Height = 0.15F;
            this.txtDocumentoSubTotalAnticipo.Left = 4.773F;
            this.txtDocumentoSubTotalAnticipo.Name = "txtDocumentoSubTotalAnticipo";
            this.txtDocumentoSubTotalAnticipo.OutputFormat = resources.GetString("txtDocumentoSubTotalAnticipo.OutputFormat");
            this.txtDocumentoSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtDocumentoSubTotalAnticipo.SummaryGroup = "groupDocumento";
            this.txtDocumentoSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoSubTotalAnticipo.Text = null;
            this.txtDocumentoSubTotalAnticipo.Top = 0.504F;
            this.txtDocumentoSubTotalAnticipo.Visible = false;
            this.txtDocumentoSubTotalAnticipo.Width = 1.017F;
            this.txtDocumentoIvaAnticipo.DataField = "IvaAnticipo";
            this.txtDocumentoIvaAnticipo.Height = 0.15F;
            this.txtDocumentoIvaAnticipo.Left = 5.814F;
            this.txtDocumentoIvaAnticipo.Name = "txtDocumentoIvaAnticipo";
            this.txtDocumentoIvaAnticipo.OutputFormat = resources.GetString("txtDocumentoIvaAnticipo.OutputFormat");
            this.txtDocumentoIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoIvaAnticipo.SummaryGroup = "groupDocumento";
            this.txtDocumentoIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoIvaAnticipo.Text = null;
            this.txtDocumentoIvaAnticipo.Top = 0.514F;
            this.txtDocumentoIvaAnticipo.Visible = false;
            this.txtDocumentoIvaAnticipo.Width = 0.8660002F;
            this.txtDocumentoTotalAnticipo.CanShrink = true;
            this.txtDocumentoTotalAnticipo.DataField = "TotalAnticipo";
            this.txtDocumentoTotalAnticipo.Height = 0.15F;
            this.txtDocumentoTotalAnticipo.Left = 6.693F;
            this.txtDocumentoTotalAnticipo.Name = "txtDocumentoTotalAnticipo";
            this.txtDocumentoTotalAnticipo.OutputFormat = resources.GetString("txtDocumentoTotalAnticipo.OutputFormat");
            this.txtDocumentoTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoTotalAnticipo.SummaryGroup = "groupDocumento";
            this.txtDocumentoTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoTotalAnticipo.Text = null;
            this.txtDocumentoTotalAnticipo.Top = 0.514F;
            this.txtDocumentoTotalAnticipo.Visible = false;
            this.txtDocumentoTotalAnticipo.Width = 1.032F;
            this.txtDocumentoVentasNetasSubtotal.CanShrink = true;
            this.txtDocumentoVentasNetasSubtotal.Height = 0.15F;
            this.txtDocumentoVentasNetasSubtotal.Left = 4.773F;
            this.txtDocumentoVentasNetasSubtotal.Name = "txtDocumentoVentasNetasSubtotal";
            this.txtDocumentoVentasNetasSubtotal.OutputFormat = resources.GetString("txtDocumentoVentasNetasSubtotal.OutputFormat");
            this.txtDocumentoVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoVentasNetasSubtotal.Text = null;
            this.txtDocumentoVentasNetasSubtotal.Top = 0.654F;
            this.txtDocumentoVentasNetasSubtotal.Visible = false;
            this.txtDocumentoVentasNetasSubtotal.Width = 1.017F;
            this.txtDocumentoVentasNetasIVA.CanShrink = true;
            this.txtDocumentoVentasNetasIVA.Height = 0.15F;
            this.txtDocumentoVentasNetasIVA.Left = 5.814F;
            this.txtDocumentoVentasNetasIVA.Name = "txtDocumentoVentasNetasIVA";
            this.txtDocumentoVentasNetasIVA.OutputFormat = resources.GetString("txtDocumentoVentasNetasIVA.OutputFormat");
            this.txtDocumentoVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoVentasNetasIVA.Text = null;
            this.txtDocumentoVentasNetasIVA.Top = 0.654F;
            this.txtDocumentoVentasNetasIVA.Visible = false;
            this.txtDocumentoVentasNetasIVA.Width = 0.8660002F;
            this.txtDocumentoVentasNetasTotal.CanShrink = true;
            this.txtDocumentoVentasNetasTotal.Height = 0.15F;
            this.txtDocumentoVentasNetasTotal.Left = 6.693F;
            this.txtDocumentoVentasNetasTotal.Name = "txtDocumentoVentasNetasTotal";
            this.txtDocumentoVentasNetasTotal.OutputFormat = resources.GetString("txtDocumentoVentasNetasTotal.OutputFormat");
            this.txtDocumentoVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoVentasNetasTotal.Text = null;
            this.txtDocumentoVentasNetasTotal.Top = 0.654F;
            this.txtDocumentoVentasNetasTotal.Visible = false;
            this.txtDocumentoVentasNetasTotal.Width = 1.035F;
            this.lblDocumentoVentasNetas.Height = 0.15F;
            this.lblDocumentoVentasNetas.HyperLink = null;
            this.lblDocumentoVentasNetas.Left = 3.016001F;
            this.lblDocumentoVentasNetas.Name = "lblDocumentoVentasNetas";
            this.lblDocumentoVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblDocumentoVentasNetas.Text = "Ventas Netas";
            this.lblDocumentoVentasNetas.Top = 0.6660001F;
            this.lblDocumentoVentasNetas.Visible = false;
            this.lblDocumentoVentasNetas.Width = 1.103F;
            this.lblDocumentoAnticiposAplicado.Height = 0.15F;
            this.lblDocumentoAnticiposAplicado.HyperLink = null;
            this.lblDocumentoAnticiposAplicado.Left = 3.016001F;
            this.lblDocumentoAnticiposAplicado.Name = "lblDocumentoAnticiposAplicado";
            this.lblDocumentoAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblDocumentoAnticiposAplicado.Text = "- Anticipos Aplicado";
            this.lblDocumentoAnticiposAplicado.Top = 0.5139999F;
            this.lblDocumentoAnticiposAplicado.Visible = false;
            this.lblDocumentoAnticiposAplicado.Width = 1.103F;
            this.txtDocumentoSubTotalAnticipoFacturado.CanShrink = true;
            this.txtDocumentoSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
            this.txtDocumentoSubTotalAnticipoFacturado.Height = 0.15F;
            this.txtDocumentoSubTotalAnticipoFacturado.Left = 4.773F;
            this.txtDocumentoSubTotalAnticipoFacturado.Name = "txtDocumentoSubTotalAnticipoFacturado";
            this.txtDocumentoSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtDocumentoSubTotalAnticipoFacturado.OutputFormat");
            this.txtDocumentoSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtDocumentoSubTotalAnticipoFacturado.SummaryGroup = "groupDocumento";
            this.txtDocumentoSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoSubTotalAnticipoFacturado.Text = null;
            this.txtDocumentoSubTotalAnticipoFacturado.Top = 0.354F;
            this.txtDocumentoSubTotalAnticipoFacturado.Visible = false;
            this.txtDocumentoSubTotalAnticipoFacturado.Width = 1.017F;
            this.txtDocumentoIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
            this.txtDocumentoIvaAnticipoFacturado.Height = 0.15F;
            this.txtDocumentoIvaAnticipoFacturado.Left = 5.814F;
            this.txtDocumentoIvaAnticipoFacturado.Name = "txtDocumentoIvaAnticipoFacturado";
            this.txtDocumentoIvaAnticipoFacturado.OutputFormat = resources.GetString("txtDocumentoIvaAnticipoFacturado.OutputFormat");
            this.txtDocumentoIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoIvaAnticipoFacturado.SummaryGroup = "groupDocumento";
            this.txtDocumentoIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoIvaAnticipoFacturado.Text = null;
            this.txtDocumentoIvaAnticipoFacturado.Top = 0.354F;
            this.txtDocumentoIvaAnticipoFacturado.Visible = false;
            this.txtDocumentoIvaAnticipoFacturado.Width = 0.8660002F;
            this.txtDocumentoTotalAnticipoFacturado.CanShrink = true;
            this.txtDocumentoTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
            this.txtDocumentoTotalAnticipoFacturado.Height = 0.15F;
            this.txtDocumentoTotalAnticipoFacturado.Left = 6.693F;
            this.txtDocumentoTotalAnticipoFacturado.Name = "txtDocumentoTotalAnticipoFacturado";
            this.txtDocumentoTotalAnticipoFacturado.OutputFormat = resources.GetString("txtDocumentoTotalAnticipoFacturado.OutputFormat");
            this.txtDocumentoTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtDocumentoTotalAnticipoFacturado.SummaryGroup = "groupDocumento";
            this.txtDocumentoTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentoTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentoTotalAnticipoFacturado.Text = null;
            this.txtDocumentoTotalAnticipoFacturado.Top = 0.354F;
            this.txtDocumentoTotalAnticipoFacturado.Visible = false;
            this.txtDocumentoTotalAnticipoFacturado.Width = 1.035F;
            this.lblDocumentoAnticiposFacturado.Height = 0.15F;
            this.lblDocumentoAnticiposFacturado.HyperLink = null;
            this.lblDocumentoAnticiposFacturado.Left = 3.016F;
            this.lblDocumentoAnticiposFacturado.Name = "lblDocumentoAnticiposFacturado";
            this.lblDocumentoAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblDocumentoAnticiposFacturado.Text = " Anticipos Facturado";
            this.lblDocumentoAnticiposFacturado.Top = 0.354F;
            this.lblDocumentoAnticiposFacturado.Visible = false;
            this.lblDocumentoAnticiposFacturado.Width = 1.103F;
            this.textBox64.CanShrink = true;
            this.textBox64.DataField = "Descuento";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 4.372F;
            this.textBox64.MultiLine = false;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: inherit; ddo-char-set: 1";
            this.textBox64.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox64.SummaryGroup = "groupDocumento";
            this.textBox64.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox64.Text = "0.00";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.3800001F;
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.line7,
            this.textBox21,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.textBox22,
            this.lblSubtotal,
            this.lblIva,
            this.lblTotal,
            this.textBox19,
            this.textBox20,
            this.lblDocumento,
            this.textBox106,
            this.textBox27};
            this.groupEtiquetas.Controls.AddRange(controls);
            this.groupEtiquetas.Height = 0.1801944F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: justify" +
    "; vertical-align: middle; ddo-char-set: 0";
            this.textBox11.Text = "Clave";
            this.textBox11.Top = 0.232F;
            this.textBox11.Width = 1F;
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 1F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox12.Text = "Nombre Artículo";
            this.textBox12.Top = 0.232F;
            this.textBox12.Width = 4.18F;
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 5.18F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox13.Text = "Cantidad Vend.";
            this.textBox13.Top = 0.232F;
            this.textBox13.Width = 0.9F;
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 6.07F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox14.Text = "Precio Unitario";
            this.textBox14.Top = 0.232F;
            this.textBox14.Width = 0.94F;
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 7.007F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox15.Text = "Total";
            this.textBox15.Top = 0.232F;
            this.textBox15.Width = 0.93F;
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.392F;
            this.line7.Width = 7.939001F;
            this.line7.X1 = 0F;
            this.line7.X2 = 7.939001F;
            this.line7.Y1 = 0.392F;
            this.line7.Y2 = 0.392F;
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.16F;
            this.textBox21.Left = 1.579F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Fecha";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.4050001F;
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.16F;
            this.lblClienteClave.Left = 2.01F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.525F;
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.16F;
            this.lblClienteNombre.Left = 2.609F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Nombre";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 1.426F;
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.16F;
            this.textBox22.Left = 0.84F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "SerieFolio";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.7189999F;
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.16F;
            this.lblSubtotal.Left = 4.773F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 1.017F;
            this.lblIva.CanShrink = true;
            this.lblIva.Height = 0.16F;
            this.lblIva.Left = 5.813F;
            this.lblIva.Name = "lblIva";
            this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblIva.Text = "I.V.A.";
            this.lblIva.Top = 0F;
            this.lblIva.Width = 0.88F;
            this.lblTotal.CanShrink = true;
            this.lblTotal.Height = 0.16F;
            this.lblTotal.Left = 6.708F;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTotal.Text = "Total";
            this.lblTotal.Top = 0F;
            this.lblTotal.Width = 0.9299984F;
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.26F;
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.31F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.22F;
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.16F;
            this.lblDocumento.Left = 0.58F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.239F;
            this.textBox106.Height = 0.16F;
            this.textBox106.Left = 7.785F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox106.Text = ".";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.083F;
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 4.372F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "%Desc";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.3800001F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.textBox1,
            this.textBox2,
            this.textBox40,
            this.label8,
            this.label12,
            this.textBox70,
            this.textBox78,
            this.textBox79,
            this.textBox105,
            this.textBox118,
            this.txtGeneralSubTotalAnticipo,
            this.txtGeneralIvaAnticipo,
            this.txtGeneralTotalAnticipo,
            this.txtGeneralVentasNetasSubtotal,
            this.txtGeneralVentasNetasIVA,
            this.txtGeneralVentasNetasTotal,
            this.lblGeneralVentasNetas,
            this.lblGeneralAnticiposAplicado,
            this.txtGeneralSubTotalAnticipoFacturado,
            this.txtGeneralIvaAnticipoFacturado,
            this.txtGeneralTotalAnticipoFacturado,
            this.lblGeneralAnticiposFacturado,
            this.textBox35};
            this.groupFooterGeneral.Controls.AddRange(controls);
            this.groupFooterGeneral.Height = 0.8895833F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.182F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.68F;
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "Id";
            this.txtRegistrosGen.DistinctField = "Id";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.737F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.366F;
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "SubTotal";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 4.774F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.02F;
            this.textBox2.DataField = "IVA";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 5.814001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.88F;
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "Total";
            this.textBox40.Height = 0.15F;
            this.textBox40.Left = 6.708001F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 1.02F;
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.762F;
            this.label8.Width = 8.167001F;
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 2.999998F;
            this.label12.Name = "label12";
        }
    }
}

#pragma warning restore 1591
