/*
 * Lays out a printable listing of raw-material receptions. Each detail row binds one
 * RecepcionMateriaPrima's fields by name, and a group header of column labels sits above the rows.
 * The group footer hosts a subreport of accumulated totals. FetchData takes the totals list from
 * the first data-source item, and the footer's Format handler later binds a freshly built
 * subRptAcumuladoRecMatPrima to that list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;





using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    public class rptRecepcionMateriaPrima : DataDynamics.ActiveReports.ActiveReport {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// The label band's text boxes share Left and Width with the matching detail boxes so
        /// headings line up with their columns.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.TextBox lblCliente;
		private DataDynamics.ActiveReports.TextBox lblProveedorNombre;
		private DataDynamics.ActiveReports.TextBox lblProveedor;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox lblRecibo;
		private DataDynamics.ActiveReports.TextBox lblFecha;
		private DataDynamics.ActiveReports.TextBox txtBarco;
		private DataDynamics.ActiveReports.TextBox txtCliente;
		private DataDynamics.ActiveReports.TextBox txtProveedor;
		private DataDynamics.ActiveReports.TextBox txtEspecie;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.TextBox txtReciboValor;
		private DataDynamics.ActiveReports.TextBox txtReduccion;
		private DataDynamics.ActiveReports.TextBox txtCorte;
		private DataDynamics.ActiveReports.TextBox lblEspecie;
		private DataDynamics.ActiveReports.TextBox lblReduccion;
		private DataDynamics.ActiveReports.TextBox lblCorte;
		private DataDynamics.ActiveReports.TextBox textBox3;
		/// <summary>
		/// Report stays null here and is assigned in groupFooterEtiquetas_Format.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptAcumulado;
        #region ActiveReports Designer generated code






		private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;

        private NHibernate.ISession db;
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        private int IdEmpresa = 0;




        /// <summary>
        /// Set by FetchData from the first record and stays null if the data source is empty.
        /// </summary>
        private List<RecepcionMateriaPrimaAcum> Acumulado;
/// <summary>
/// The order of Sections.Add decides the band order on the page.
/// </summary>
private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRecepcionMateriaPrima)); 
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtBarco = new DataDynamics.ActiveReports.TextBox();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtEspecie = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtReciboValor = new DataDynamics.ActiveReports.TextBox();
			this.txtReduccion = new DataDynamics.ActiveReports.TextBox();
			this.txtCorte = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEspecie = new DataDynamics.ActiveReports.TextBox();
			this.lblCliente = new DataDynamics.ActiveReports.TextBox();
			this.lblProveedorNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblProveedor = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.lblRecibo = new DataDynamics.ActiveReports.TextBox();
			this.lblFecha = new DataDynamics.ActiveReports.TextBox();
			this.lblReduccion = new DataDynamics.ActiveReports.TextBox();
			this.lblCorte = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.subRptAcumulado = new DataDynamics.ActiveReports.SubReport();
			((System.ComponentModel.ISupportInitialize)(this.txtBarco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEspecie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReciboValor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReduccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCorte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEspecie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProveedorNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecibo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReduccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCorte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtBarco,
            this.txtCliente,
            this.txtProveedor,
            this.txtEspecie,
            this.textBox16,
            this.txtFecha,
            this.txtReciboValor,
            this.txtReduccion,
            this.txtCorte});
			this.detail.Height = 0.15F;
			this.detail.Name = "detail";
			// 
			// txtBarco
			// 
			this.txtBarco.CanGrow = false;
			this.txtBarco.DataField = "ProveedorNombre";
			this.txtBarco.Height = 0.14F;
			this.txtBarco.Left = 4.774F;
			this.txtBarco.Name = "txtBarco";
			this.txtBarco.OutputFormat = resources.GetString("txtBarco.OutputFormat");
			this.txtBarco.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtBarco.Text = null;
			this.txtBarco.Top = 0F;
			this.txtBarco.Width = 1.567F;
			// 
			// txtCliente
			// 
			this.txtCliente.CanGrow = false;
			this.txtCliente.DataField = "Cliente";
			this.txtCliente.Height = 0.14F;
			this.txtCliente.Left = 1.208F;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.OutputFormat = resources.GetString("txtCliente.OutputFormat");
			this.txtCliente.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtCliente.Text = null;
			this.txtCliente.Top = 0F;
			this.txtCliente.Width = 0.7890002F;
			// 
			// txtProveedor
			// 
			this.txtProveedor.CanGrow = false;
			this.txtProveedor.DataField = "EmpresaProvNombre";
			this.txtProveedor.Height = 0.14F;
			this.txtProveedor.Left = 6.35F;
			this.txtProveedor.Name = "txtProveedor";
			this.txtProveedor.OutputFormat = resources.GetString("txtProveedor.OutputFormat");
			this.txtProveedor.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtProveedor.Text = null;
			this.txtProveedor.Top = 0F;
			this.txtProveedor.Width = 1.697F;
			// 
			// txtEspecie
			// 
			this.txtEspecie.CanGrow = false;
			this.txtEspecie.CanShrink = true;
			this.txtEspecie.DataField = "ArticuloNombre";
			this.txtEspecie.Height = 0.14F;
			this.txtEspecie.Left = 3.538F;
			this.txtEspecie.MultiLine = false;
			this.txtEspecie.Name = "txtEspecie";
			this.txtEspecie.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtEspecie.Text = null;
			this.txtEspecie.Top = 0F;
			this.txtEspecie.Width = 1.207F;
			// 
			// textBox16
			// 
			this.textBox16.CanGrow = false;
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 8.070004F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 3.72529E-09F;
			this.textBox16.Width = 0.044F;
			// 
			// txtFecha
			// 
			this.txtFecha.CanGrow = false;
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.14F;
			this.txtFecha.Left = 0F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtFecha.Text = "12/31/14";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.479F;
			// 
			// txtReciboValor
			// 
			this.txtReciboValor.CanGrow = false;
			this.txtReciboValor.CanShrink = true;
			this.txtReciboValor.DataField = "ReciboValor";
			this.txtReciboValor.Height = 0.14F;
			this.txtReciboValor.Left = 0.501F;
			this.txtReciboValor.Name = "txtReciboValor";
			this.txtReciboValor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtReciboValor.Text = "7654321";
			this.txtReciboValor.Top = 0F;
			this.txtReciboValor.Width = 0.6840001F;
			// 
			// txtReduccion
			// 
			this.txtReduccion.CanGrow = false;
			this.txtReduccion.CanShrink = true;
			this.txtReduccion.DataField = "CantidadRed";
			this.txtReduccion.Height = 0.14F;
			this.txtReduccion.Left = 2.021F;
			this.txtReduccion.MultiLine = false;
			this.txtReduccion.Name = "txtReduccion";
			this.txtReduccion.OutputFormat = resources.GetString("txtReduccion.OutputFormat");
			this.txtReduccion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtReduccion.Text = null;
			this.txtReduccion.Top = 0F;
			this.txtReduccion.Width = 0.737F;
			// 
			// txtCorte
			// 
			this.txtCorte.CanGrow = false;
			this.txtCorte.CanShrink = true;
			this.txtCorte.DataField = "CantidadCorte";
			this.txtCorte.Height = 0.14F;
			this.txtCorte.Left = 2.778F;
			this.txtCorte.MultiLine = false;
			this.txtCorte.Name = "txtCorte";
			this.txtCorte.OutputFormat = resources.GetString("txtCorte.OutputFormat");
			this.txtCorte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCorte.Text = null;
			this.txtCorte.Top = 0F;
			this.txtCorte.Width = 0.737F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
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
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEspecie,
            this.lblCliente,
            this.lblProveedorNombre,
            this.lblProveedor,
            this.textBox18,
            this.lblRecibo,
            this.lblFecha,
            this.lblReduccion,
            this.lblCorte,
            this.textBox3});
			this.groupHeaderEtiquetas.Height = 0.35925F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// lblEspecie
			// 
			this.lblEspecie.CanShrink = true;
			this.lblEspecie.Height = 0.151F;
			this.lblEspecie.Left = 3.538F;
			this.lblEspecie.Name = "lblEspecie";
			this.lblEspecie.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: bo" +
    "ld; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblEspecie.Text = "Especie";
			this.lblEspecie.Top = 0.16F;
			this.lblEspecie.Width = 1.207F;
			// 
			// lblCliente
			// 
			this.lblCliente.CanShrink = true;
			this.lblCliente.Height = 0.151F;
			this.lblCliente.Left = 1.208F;
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: bo" +
    "ld; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblCliente.Text = "Cliente";
			this.lblCliente.Top = 0.16F;
			this.lblCliente.Width = 0.7890002F;
			// 
			// lblProveedorNombre
			// 
			this.lblProveedorNombre.CanShrink = true;
			this.lblProveedorNombre.Height = 0.151F;
			this.lblProveedorNombre.Left = 4.774F;
			this.lblProveedorNombre.Name = "lblProveedorNombre";
			this.lblProveedorNombre.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: " +
    "bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblProveedorNombre.Text = "Barco";
			this.lblProveedorNombre.Top = 0.16F;
			this.lblProveedorNombre.Width = 1.567F;
			// 
			// lblProveedor
			// 
			this.lblProveedor.CanShrink = true;
			this.lblProveedor.Height = 0.151F;
			this.lblProveedor.Left = 6.35F;
			this.lblProveedor.Name = "lblProveedor";
			this.lblProveedor.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: " +
    "bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblProveedor.Text = "Proveedor";
			this.lblProveedor.Top = 0.16F;
			this.lblProveedor.Width = 1.697F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 8.080002F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// lblRecibo
			// 
			this.lblRecibo.CanShrink = true;
			this.lblRecibo.Height = 0.151F;
			this.lblRecibo.Left = 0.5010001F;
			this.lblRecibo.Name = "lblRecibo";
			this.lblRecibo.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: b" +
    "old; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblRecibo.Text = "Recibo";
			this.lblRecibo.Top = 0.16F;
			this.lblRecibo.Width = 0.684F;
			// 
			// lblFecha
			// 
			this.lblFecha.CanShrink = true;
			this.lblFecha.Height = 0.151F;
			this.lblFecha.Left = 0F;
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: b" +
    "old; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.lblFecha.Text = "Fecha";
			this.lblFecha.Top = 0.16F;
			this.lblFecha.Width = 0.479F;
			// 
			// lblReduccion
			// 
			this.lblReduccion.CanShrink = true;
			this.lblReduccion.Height = 0.151F;
			this.lblReduccion.Left = 2.021F;
			this.lblReduccion.Name = "lblReduccion";
			this.lblReduccion.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: b" +
    "old; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblReduccion.Text = "Reduccion";
			this.lblReduccion.Top = 0.16F;
			this.lblReduccion.Width = 0.737F;
			// 
			// lblCorte
			// 
			this.lblCorte.CanShrink = true;
			this.lblCorte.Height = 0.151F;
			this.lblCorte.Left = 2.778F;
			this.lblCorte.Name = "lblCorte";
			this.lblCorte.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: b" +
    "old; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.lblCorte.Text = "Corte";
			this.lblCorte.Top = 0.16F;
			this.lblCorte.Width = 0.737F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.151F;
			this.textBox3.Left = 2.021F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "background-color: WhiteSmoke; font-family: Arial; font-size: 8pt; font-weight: b" +
    "old; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Toneladas Para";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.504F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAcumulado});
			this.groupFooterEtiquetas.Height = 0.3758333F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
			// 
			// subRptAcumulado
			// 
			this.subRptAcumulado.CloseBorder = false;
			this.subRptAcumulado.Height = 0.23F;
			this.subRptAcumulado.Left = 0.01F;
			this.subRptAcumulado.Name = "subRptAcumulado";
			this.subRptAcumulado.Report = null;
			this.subRptAcumulado.ReportName = "Reporte Totales Periodo";
			this.subRptAcumulado.Top = 0.14F;
			this.subRptAcumulado.Width = 8.070001F;
			// 
			// rptRecepcionMateriaPrima
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.114584F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
            "e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptRecepcionMateriaPrima_FetchData);
			this.ReportStart += new System.EventHandler(this.rptMovimientosListadoCostoUltimaCompra_ReportStart);
			this.DataInitialize += new System.EventHandler(this.rptMovimientosListadoCostoUltimaCompra_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtBarco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEspecie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReciboValor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReduccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCorte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEspecie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProveedorNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecibo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReduccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCorte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

		#endregion
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The session is stored before InitializeComponent, and the company id after it.
        /// </summary>
        public rptRecepcionMateriaPrima(string ParametrosExtras, NHibernate.ISession db, int IdEmpresa) {
            this.db = db;
            InitializeComponent();
            this.IdEmpresa = IdEmpresa;
            
        }

        private void rptMovimientosListadoCostoUltimaCompra_DataInitialize(object sender, EventArgs e)
        { }

        private void rptMovimientosListadoCostoUltimaCompra_ReportStart(object sender, EventArgs e) {

        }

        /// <summary>
        /// FetchData runs for every fetched row and reassigns the same first element's Acumulado
        /// each time. The cast requires DataSource to be an IList&lt;RecepcionMateriaPrima&gt;.
        /// </summary>
        private void rptRecepcionMateriaPrima_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
            IList<RecepcionMateriaPrima> datos = (IList<RecepcionMateriaPrima>)((ActiveReport)(sender)).DataSource;
            if(datos.Count>0)
            Acumulado = datos[0].Acumulado;
        }
        private void pageFooter_Format(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// Each footer format builds a new subreport titled "Total Recibido" with both flags true,
        /// bound to whatever Acumulado holds at that moment.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
                subRptAcumuladoRecMatPrima subReport = new subRptAcumuladoRecMatPrima(
                    "Total Recibido",
                    true == true ? true : false, true == true ? true : false);
                subReport.DataSource = Acumulado;
                this.subRptAcumulado.Report = subReport;    
        }
    }
}
