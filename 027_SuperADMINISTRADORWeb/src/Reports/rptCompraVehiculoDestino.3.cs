/*
 * Finishes the report layout by configuring the remaining text boxes, adding sections from header
 * to footer, hooking data events and ending control initialization.
 */
using System;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptCompraVehiculoDestino.
    /// </summary>
#pragma warning disable 420

    public partial class rptCompraVehiculoDestino : DataDynamics.ActiveReports.ActiveReport
    {
    	#region InitializeComponent
    	/// <summary>
    	/// Section order matters: group headers nest outermost first before detail, and their
    	/// footers follow in reverse order.
    	/// </summary>
    	private void InitializeComponentPart4()
    	{
    		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCompraVehiculoDestino));
    		this.textBox17.OutputFormat = ((string)(resources.GetObject("textBox17.OutputFormat")));
    		this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox17.SummaryGroup = "groupOrigenDestino";
    		this.textBox17.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
    		this.textBox17.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
    		this.textBox17.Text = null;
    		this.textBox17.Top = 0.2840001F;
    		this.textBox17.Width = 1.018F;
    		// 
    		// textBox18
    		// 
    		this.textBox18.CanShrink = true;
    		this.textBox18.DataField = "SubtotalProrra";
    		this.textBox18.Height = 0.14F;
    		this.textBox18.Left = 6.49F;
    		this.textBox18.Name = "textBox18";
    		this.textBox18.OutputFormat = ((string)(resources.GetObject("textBox18.OutputFormat")));
    		this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox18.SummaryGroup = "groupOrigenDestino";
    		this.textBox18.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
    		this.textBox18.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
    		this.textBox18.Text = null;
    		this.textBox18.Top = 0F;
    		this.textBox18.Width = 1.018F;
    		// 
    		// textBox22
    		// 
    		this.textBox22.CanShrink = true;
    		this.textBox22.Height = 0.14F;
    		this.textBox22.Left = 4.216F;
    		this.textBox22.Name = "textBox22";
    		this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox22.Text = "Subtotal:";
    		this.textBox22.Top = 0F;
    		this.textBox22.Width = 0.5529999F;
    		// 
    		// textBox23
    		// 
    		this.textBox23.CanShrink = true;
    		this.textBox23.Height = 0.14F;
    		this.textBox23.Left = 0F;
    		this.textBox23.Name = "textBox23";
    		this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox23.Text = "Subtotal Exento IVA:";
    		this.textBox23.Top = 0.4340004F;
    		this.textBox23.Visible = false;
    		this.textBox23.Width = 1.188F;
    		// 
    		// textBox24
    		// 
    		this.textBox24.CanShrink = true;
    		this.textBox24.Height = 0.14F;
    		this.textBox24.Left = 1.206F;
    		this.textBox24.Name = "textBox24";
    		this.textBox24.OutputFormat = ((string)(resources.GetObject("textBox24.OutputFormat")));
    		this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox24.Text = null;
    		this.textBox24.Top = 0.4340004F;
    		this.textBox24.Width = 1.02F;
    		// 
    		// textBox25
    		// 
    		this.textBox25.CanShrink = true;
    		this.textBox25.Height = 0.14F;
    		this.textBox25.Left = 3.397F;
    		this.textBox25.Name = "textBox25";
    		this.textBox25.OutputFormat = ((string)(resources.GetObject("textBox25.OutputFormat")));
    		this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox25.Text = null;
    		this.textBox25.Top = 0.4340004F;
    		this.textBox25.Width = 1.09F;
    		// 
    		// textBox26
    		// 
    		this.textBox26.CanShrink = true;
    		this.textBox26.Height = 0.14F;
    		this.textBox26.Left = 5.781001F;
    		this.textBox26.Name = "textBox26";
    		this.textBox26.OutputFormat = ((string)(resources.GetObject("textBox26.OutputFormat")));
    		this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox26.Text = null;
    		this.textBox26.Top = 0.4340004F;
    		this.textBox26.Width = 1.02F;
    		// 
    		// textBox27
    		// 
    		this.textBox27.CanShrink = true;
    		this.textBox27.Height = 0.14F;
    		this.textBox27.Left = 6.834F;
    		this.textBox27.Name = "textBox27";
    		this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox27.Text = "IEPS:";
    		this.textBox27.Top = 0.4340004F;
    		this.textBox27.Visible = false;
    		this.textBox27.Width = 0.31F;
    		// 
    		// textBox28
    		// 
    		this.textBox28.CanShrink = true;
    		this.textBox28.Height = 0.14F;
    		this.textBox28.Left = 7.169F;
    		this.textBox28.Name = "textBox28";
    		this.textBox28.OutputFormat = ((string)(resources.GetObject("textBox28.OutputFormat")));
    		this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
	"-char-set: 1";
    		this.textBox28.Text = null;
    		this.textBox28.Top = 0.4340004F;
    		this.textBox28.Visible = false;
    		this.textBox28.Width = 1.02F;
    		// 
    		// textBox29
    		// 
    		this.textBox29.CanShrink = true;
    		this.textBox29.DataField = "Sucursal.Clave";
    		this.textBox29.Height = 0.14F;
    		this.textBox29.Left = 0.278F;
    		this.textBox29.Name = "textBox29";
    		this.textBox29.OutputFormat = ((string)(resources.GetObject("textBox29.OutputFormat")));
    		this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
	"o-char-set: 1";
    		this.textBox29.Text = "123";
    		this.textBox29.Top = 0F;
    		this.textBox29.Width = 0.223F;
    		// 
    		// textBox30
    		// 
    		this.textBox30.CanShrink = true;
    		this.textBox30.DataField = "Empresa.Clave";
    		this.textBox30.Height = 0.14F;
    		this.textBox30.Left = 0F;
    		this.textBox30.Name = "textBox30";
    		this.textBox30.OutputFormat = ((string)(resources.GetObject("textBox30.OutputFormat")));
    		this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
	"o-char-set: 1";
    		this.textBox30.Text = "123";
    		this.textBox30.Top = 0F;
    		this.textBox30.Width = 0.263F;
    		// 
    		// textBox31
    		// 
    		this.textBox31.CanShrink = true;
    		this.textBox31.Height = 0.14F;
    		this.textBox31.Left = 1.981F;
    		this.textBox31.Name = "textBox31";
    		this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox31.Text = "Comprobantes:";
    		this.textBox31.Top = 0F;
    		this.textBox31.Width = 0.869F;
    		// 
    		// textBox32
    		// 
    		this.textBox32.CanShrink = true;
    		this.textBox32.DataField = "IdCompra";
    		this.textBox32.DistinctField = "IdCompra";
    		this.textBox32.Height = 0.14F;
    		this.textBox32.Left = 2.874F;
    		this.textBox32.Name = "textBox32";
    		this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox32.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
    		this.textBox32.SummaryGroup = "groupVehiculo";
    		this.textBox32.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
    		this.textBox32.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
    		this.textBox32.Text = null;
    		this.textBox32.Top = 0F;
    		this.textBox32.Width = 0.2730001F;
    		// 
    		// textBox33
    		// 
    		this.textBox33.CanShrink = true;
    		this.textBox33.DataField = "CompraDetalleCantidad1";
    		this.textBox33.Height = 0.14F;
    		this.textBox33.Left = 4.875F;
    		this.textBox33.MultiLine = false;
    		this.textBox33.Name = "textBox33";
    		this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox33.SummaryGroup = "groupVehiculo";
    		this.textBox33.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
    		this.textBox33.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
    		this.textBox33.Text = "123456789012";
    		this.textBox33.Top = 0F;
    		this.textBox33.Width = 0.728F;
    		// 
    		// textBox34
    		// 
    		this.textBox34.CanShrink = true;
    		this.textBox34.Height = 0.14F;
    		this.textBox34.Left = 2.258F;
    		this.textBox34.Name = "textBox34";
    		this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox34.Text = "Subtotal Tasa 0 IVA:";
    		this.textBox34.Top = 0.4340004F;
    		this.textBox34.Visible = false;
    		this.textBox34.Width = 1.12F;
    		// 
    		// textBox35
    		// 
    		this.textBox35.CanShrink = true;
    		this.textBox35.Height = 0.14F;
    		this.textBox35.Left = 4.524999F;
    		this.textBox35.Name = "textBox35";
    		this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
	"char-set: 1";
    		this.textBox35.Text = "Subtotal Gravado IVA:";
    		this.textBox35.Top = 0.4340004F;
    		this.textBox35.Visible = false;
    		this.textBox35.Width = 1.243F;
    		// 
    		// textBox36
    		// 
    		this.textBox36.CanGrow = false;
    		this.textBox36.DataField = ".";
    		this.textBox36.Height = 0.14F;
    		this.textBox36.Left = 7.525F;
    		this.textBox36.Name = "textBox36";
    		this.textBox36.OutputFormat = ((string)(resources.GetObject("textBox36.OutputFormat")));
    		this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
	"xt-align: center; ddo-char-set: 1";
    		this.textBox36.Text = null;
    		this.textBox36.Top = 0F;
    		this.textBox36.Width = 0.08300035F;
    		// 
    		// textBox44
    		// 
    		this.textBox44.CanGrow = false;
    		this.textBox44.DataField = ".";
    		this.textBox44.Height = 0.14F;
    		this.textBox44.Left = 7.525002F;
    		this.textBox44.Name = "textBox44";
    		this.textBox44.OutputFormat = ((string)(resources.GetObject("textBox44.OutputFormat")));
    		this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
	"xt-align: center; ddo-char-set: 1";
    		this.textBox44.Text = null;
    		this.textBox44.Top = 0.144F;
    		this.textBox44.Width = 0.08300035F;
    		// 
    		// textBox48
    		// 
    		this.textBox48.CanGrow = false;
    		this.textBox48.DataField = ".";
    		this.textBox48.Height = 0.14F;
    		this.textBox48.Left = 7.525F;
    		this.textBox48.Name = "textBox48";
    		this.textBox48.OutputFormat = ((string)(resources.GetObject("textBox48.OutputFormat")));
    		this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
	"xt-align: center; ddo-char-set: 1";
    		this.textBox48.Text = null;
    		this.textBox48.Top = 0.2840001F;
    		this.textBox48.Width = 0.08300035F;
    		// 
    		// textBox51
    		// 
    		this.textBox51.CanShrink = true;
    		this.textBox51.DataField = "TotalKilos";
    		this.textBox51.Height = 0.13F;
    		this.textBox51.Left = 2.041F;
    		this.textBox51.MultiLine = false;
    		this.textBox51.Name = "textBox51";
    		this.textBox51.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
	"rtical-align: middle; ddo-char-set: 1";
    		this.textBox51.SummaryGroup = "groupVehiculo";
    		this.textBox51.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
    		this.textBox51.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
    		this.textBox51.Text = "123456789012";
    		this.textBox51.Top = 0.154F;
    		this.textBox51.Width = 0.788F;
    		// 
    		// textBox52
    		// 
    		this.textBox52.CanShrink = true;
    		this.textBox52.Height = 0.14F;
    		this.textBox52.Left = 1.366F;
    		this.textBox52.Name = "textBox52";
    		this.textBox52.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; dd" +
	"o-char-set: 0";
    		this.textBox52.Text = "Total Kilos:";
    		this.textBox52.Top = 0.154F;
    		this.textBox52.Width = 0.6580001F;
    		// 
    		// textBox10
    		// 
    		this.textBox10.CanShrink = true;
    		this.textBox10.Height = 0.14F;
    		this.textBox10.Left = 0.8840001F;
    		this.textBox10.Name = "textBox10";
    		this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
	"xt-decoration: underline; ddo-char-set: 1";
    		this.textBox10.Text = "Fecha";
    		this.textBox10.Top = 0F;
    		this.textBox10.Width = 0.597F;
    		// 
    		// textBox11
    		// 
    		this.textBox11.CanShrink = true;
    		this.textBox11.DataField = "CompraFecha";
    		this.textBox11.Height = 0.13F;
    		this.textBox11.Left = 0.8840001F;
    		this.textBox11.Name = "textBox11";
    		this.textBox11.OutputFormat = ((string)(resources.GetObject("textBox11.OutputFormat")));
    		this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ve" +
	"rtical-align: middle; ddo-char-set: 1";
    		this.textBox11.Text = "12/12/2000";
    		this.textBox11.Top = 0F;
    		this.textBox11.Width = 0.597F;
    		// 
    		// rptCompraVehiculoDestino
    		// 
    		this.MasterReport = false;
    		this.PageSettings.PaperHeight = 11F;
    		this.PageSettings.PaperWidth = 8.5F;
    		this.PrintWidth = 8.2F;
    		this.Sections.Add(this.reportHeader1);
    		this.Sections.Add(this.pageHeader);
    		this.Sections.Add(this.groupHeaderEmpresa);
    		this.Sections.Add(this.groupEncabezados);
    		this.Sections.Add(this.groupEmpresa);
    		this.Sections.Add(this.groupSucursal);
    		this.Sections.Add(this.groupVehiculo);
    		this.Sections.Add(this.groupOrigenDestino);
    		this.Sections.Add(this.detail);
    		this.Sections.Add(this.groupFooterDestino);
    		this.Sections.Add(this.groupFooterVehiculo);
    		this.Sections.Add(this.footerSucursal);
    		this.Sections.Add(this.footerEmpresa);
    		this.Sections.Add(this.footerEncabezados);
    		this.Sections.Add(this.groupFooterEmpresa);
    		this.Sections.Add(this.pageFooter);
    		this.Sections.Add(this.reportFooter1);
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
    		        "t: normal; font-size: 10pt; color: Black", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
    		        "-style: italic", "Heading2", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
    		this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
    		this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
    		((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox181)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenGravado)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtGenIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblGenGravadoIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucGravado)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSucIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblSucGravadoIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPS)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpISRRet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpIVARet)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpTotalGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpDescGlobal)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpExento)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpGravado)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPSesp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpTasa0)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblEmpGravadoIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtVehiIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox152)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox153)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox154)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox157)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox159)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox160)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox161)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox162)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox163)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox165)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox168)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox169)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox170)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox171)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox172)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox175)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox178)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox179)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtODIVA)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    	}
    	#endregion
    }
}
