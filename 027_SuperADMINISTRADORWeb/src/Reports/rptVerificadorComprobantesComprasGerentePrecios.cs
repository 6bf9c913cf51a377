/*
 * Builds a purchase-voucher report in ActiveReports. For each voucher line it prints the article,
 * quantity with unit, cost, prorated cost, list price and profit percentage, and it can group the
 * lines by company and branch, by document and folio, by date or by supplier. The constructor
 * splits a pipe-delimited parameter string. DataInitialize then reads those positions to switch
 * group sections on and give them their grouping fields. FetchData walks the bound
 * IList<VerificadorCompra> with a private cursor and shows or hides the company header per row.
 * The footer Format handlers compare the text of a footer's counters with the text of a
 * lower-level footer. When they match, the footer is hidden, so identical totals are not printed
 * twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SuperADMINISTRADOR.Core;
using System.Web;
using NHibernate;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Verificador de comprobantes de compras con precios para gerente.
    /// </summary>
    public class rptVerificadorComprobantesComprasGerentePrecios : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Holds an ActiveReports expression string built in DataInitialize from the chosen
        /// groupings. The branches there make sure it starts with exactly one "=".
        /// </summary>
        private string dateFieldgrupos = string.Empty;
        /// <summary>
        /// Company id given by the caller. FetchData compares it with each row's IdEmpresa to
        /// decide whether the company group header shows.
        /// </summary>
        private int idEmpresa = 0;
        /// <summary>
        /// Cursor into the data source list. It moves forward once per FetchData call that finds a
        /// row.
        /// </summary>
        private int _i = 0;
        /// <summary>
        /// Counts the rows FetchData has visited; it is incremented together with _i.
        /// </summary>
        private int contador = 0;
        string[] _propiedades = new string[] { "ClaveComisionista", "LineaImpresion", "TipoComision", "ImporteComision", "PorcentajeComision" ,"ComisionistaLinea"};

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer sections exist before the
        /// fields are set. The handlers read positions 0 (detail), 2 (grouping key), 3
        /// (company/branch grouping) and 7 (page break per branch), so the string must split into
        /// at least eight parts. A null string throws at Split.
        /// </summary>
        public rptVerificadorComprobantesComprasGerentePrecios(string extraParametros,ISession db,int idEmpresa):this()
        {
            this.db = db;
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }

        /// <summary>
        /// Builds only the layout. _parametros stays null here, and DataInitialize, FetchData and
        /// groupSucursal_Format all index it, so a report built this way needs its parameters set
        /// before it runs.
        /// </summary>
        public rptVerificadorComprobantesComprasGerentePrecios()
        {
            //
            // Required for designer support
            //
            InitializeComponent();
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Required method for ActiveReports designer support - 
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorComprobantesComprasGerentePrecios));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtArtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtArtCantidad1 = new DataDynamics.ActiveReports.TextBox();
			this.txtArtPrecioBase = new DataDynamics.ActiveReports.TextBox();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArticulo = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArtDescrip = new DataDynamics.ActiveReports.TextBox();
			this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
			this.lblPrecioBase = new DataDynamics.ActiveReports.TextBox();
			this.lblTotImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.lblMoneda = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox158 = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.groupFactura = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorClave = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHora = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
			this.txtMoneda = new DataDynamics.ActiveReports.TextBox();
			this.txtTipoCambio = new DataDynamics.ActiveReports.TextBox();
			this.txtheader1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterFactura = new DataDynamics.ActiveReports.GroupFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox391 = new DataDynamics.ActiveReports.TextBox();
			this.textBox417 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox133 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox429 = new DataDynamics.ActiveReports.TextBox();
			this.textBox455 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox145 = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFec = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox107 = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesFec = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosCli = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalCli = new DataDynamics.ActiveReports.TextBox();
			this.textBox87 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadCli = new DataDynamics.ActiveReports.TextBox();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox353 = new DataDynamics.ActiveReports.TextBox();
			this.textBox379 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderFolio = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFolio = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox130 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFol = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox139 = new DataDynamics.ActiveReports.TextBox();
			this.textBox148 = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSerie = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSerie = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).BeginInit();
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
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArtClave,
            this.txtArtNombre,
            this.txtArtCantidad1,
            this.txtArtPrecioBase,
            this.txtImporte,
            this.textBox19,
            this.textBox7,
            this.textBox9});
			this.detail.Height = 0.1870834F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtArtClave
			// 
			this.txtArtClave.CanShrink = true;
			this.txtArtClave.DataField = "ArticuloClave";
			this.txtArtClave.Height = 0.13F;
			this.txtArtClave.Left = 0.701F;
			this.txtArtClave.Name = "txtArtClave";
			this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
			this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtClave.Text = "1234567890123";
			this.txtArtClave.Top = 0F;
			this.txtArtClave.Width = 0.897F;
			// 
			// txtArtNombre
			// 
			this.txtArtNombre.CanShrink = true;
			this.txtArtNombre.DataField = "ArticuloNombre";
			this.txtArtNombre.Height = 0.13F;
			this.txtArtNombre.Left = 1.666F;
			this.txtArtNombre.MultiLine = false;
			this.txtArtNombre.Name = "txtArtNombre";
			this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
    "l-align: middle; ddo-char-set: 1";
			this.txtArtNombre.Text = "1234567890123456789012345678901234567890";
			this.txtArtNombre.Top = 0F;
			this.txtArtNombre.Width = 2.504F;
			// 
			// txtArtCantidad1
			// 
			this.txtArtCantidad1.CanShrink = true;
			this.txtArtCantidad1.DataField = "=Cantidad+\" \"+UnidadMedida";
			this.txtArtCantidad1.Height = 0.13F;
			this.txtArtCantidad1.Left = 4.216F;
			this.txtArtCantidad1.MultiLine = false;
			this.txtArtCantidad1.Name = "txtArtCantidad1";
			this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
    "l-align: middle; ddo-char-set: 1";
			this.txtArtCantidad1.Text = "123456789012";
			this.txtArtCantidad1.Top = 0F;
			this.txtArtCantidad1.Width = 0.728F;
			// 
			// txtArtPrecioBase
			// 
			this.txtArtPrecioBase.CanShrink = true;
			this.txtArtPrecioBase.DataField = "Costo";
			this.txtArtPrecioBase.Height = 0.13F;
			this.txtArtPrecioBase.Left = 4.964F;
			this.txtArtPrecioBase.Name = "txtArtPrecioBase";
			this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
			this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtPrecioBase.Text = "1234567890123";
			this.txtArtPrecioBase.Top = 0F;
			this.txtArtPrecioBase.Width = 0.845F;
			// 
			// txtImporte
			// 
			this.txtImporte.CanShrink = true;
			this.txtImporte.DataField = "CostoProrrateado";
			this.txtImporte.Height = 0.13F;
			this.txtImporte.Left = 5.829F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtImporte.Text = "1234567890123467";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 1.018F;
			// 
			// textBox19
			// 
			this.textBox19.CanGrow = false;
			this.textBox19.DataField = ".";
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 7.628F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.083F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "PrecioVenta";
			this.textBox7.Height = 0.13F;
			this.textBox7.Left = 6.887001F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.textBox7.Text = "1234567890123";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.8410003F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "PorcUtilidad";
			this.textBox9.Height = 0.13F;
			this.textBox9.Left = 7.789001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.textBox9.Text = "99.99";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.347F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblTitArticulo,
            this.lblTitArtDescrip,
            this.lblCantidad,
            this.lblPrecioBase,
            this.lblTotImporte,
            this.textBox2,
            this.textBox46,
            this.lblMoneda,
            this.textBox44,
            this.textBox4,
            this.textBox6});
			this.groupEncabezados.Height = 0.29F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// lblEmpresa
			// 
			this.lblEmpresa.CanShrink = true;
			this.lblEmpresa.Height = 0.14F;
			this.lblEmpresa.Left = 0F;
			this.lblEmpresa.Name = "lblEmpresa";
			this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblEmpresa.Text = "Emp";
			this.lblEmpresa.Top = 0F;
			this.lblEmpresa.Width = 0.263F;
			// 
			// lblSucursal
			// 
			this.lblSucursal.CanShrink = true;
			this.lblSucursal.Height = 0.14F;
			this.lblSucursal.Left = 0.278F;
			this.lblSucursal.Name = "lblSucursal";
			this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblSucursal.Text = "Suc";
			this.lblSucursal.Top = 0F;
			this.lblSucursal.Width = 0.223F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.CanShrink = true;
			this.lblDocumento.Height = 0.14F;
			this.lblDocumento.Left = 0.571F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TCo";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.243F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.656F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 2.45F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Proveedor";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.6F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.14F;
			this.lblClienteNombre.Left = 3.072F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "N o m b r e";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.742F;
			// 
			// lblTitArticulo
			// 
			this.lblTitArticulo.CanShrink = true;
			this.lblTitArticulo.Height = 0.14F;
			this.lblTitArticulo.Left = 1.089F;
			this.lblTitArticulo.Name = "lblTitArticulo";
			this.lblTitArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblTitArticulo.Text = "Artículo";
			this.lblTitArticulo.Top = 0.15F;
			this.lblTitArticulo.Width = 0.499F;
			// 
			// lblTitArtDescrip
			// 
			this.lblTitArtDescrip.CanShrink = true;
			this.lblTitArtDescrip.Height = 0.14F;
			this.lblTitArtDescrip.Left = 1.666F;
			this.lblTitArtDescrip.Name = "lblTitArtDescrip";
			this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblTitArtDescrip.Text = "Descripción";
			this.lblTitArtDescrip.Top = 0.15F;
			this.lblTitArtDescrip.Width = 2.256F;
			// 
			// lblCantidad
			// 
			this.lblCantidad.CanShrink = true;
			this.lblCantidad.Height = 0.14F;
			this.lblCantidad.Left = 4.216F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblCantidad.Text = "CantidadUM";
			this.lblCantidad.Top = 0.15F;
			this.lblCantidad.Width = 0.728F;
			// 
			// lblPrecioBase
			// 
			this.lblPrecioBase.CanShrink = true;
			this.lblPrecioBase.Height = 0.14F;
			this.lblPrecioBase.Left = 5.408F;
			this.lblPrecioBase.Name = "lblPrecioBase";
			this.lblPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblPrecioBase.Text = "Costo";
			this.lblPrecioBase.Top = 0.15F;
			this.lblPrecioBase.Width = 0.396F;
			// 
			// lblTotImporte
			// 
			this.lblTotImporte.CanShrink = true;
			this.lblTotImporte.Height = 0.14F;
			this.lblTotImporte.Left = 6.387F;
			this.lblTotImporte.Name = "lblTotImporte";
			this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblTotImporte.Text = "Importe";
			this.lblTotImporte.Top = 0.15F;
			this.lblTotImporte.Width = 0.46F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.869F;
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
			this.textBox46.Left = 2.08F;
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
			this.lblMoneda.Left = 6.295F;
			this.lblMoneda.Name = "lblMoneda";
			this.lblMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblMoneda.Text = "MonedaTC";
			this.lblMoneda.Top = 0F;
			this.lblMoneda.Width = 0.6600005F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 5.575F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox44.Text = "FactProv";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.58F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 6.887001F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "P/Lista Neto";
			this.textBox4.Top = 0.15F;
			this.textBox4.Width = 0.8409996F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 7.789001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox6.Text = "% Ut";
			this.textBox6.Top = 0.15F;
			this.textBox6.Width = 0.3070002F;
			// 
			// footerEncabezados
			// 
			this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtSubTotalGlobalGen,
            this.textBox158,
            this.textBox98,
            this.txtComprobantesGen,
            this.txtCantidadGen,
            this.textBox105});
			this.footerEncabezados.Height = 0.16F;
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
			this.textBox37.Left = 2.853F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox37.Text = "Reng:";
			this.textBox37.Top = 0F;
			this.textBox37.Visible = false;
			this.textBox37.Width = 0.328F;
			// 
			// txtRegistrosGen
			// 
			this.txtRegistrosGen.CanShrink = true;
			this.txtRegistrosGen.DataField = "IdDetalle";
			this.txtRegistrosGen.DistinctField = "IdDetalle";
			this.txtRegistrosGen.Height = 0.14F;
			this.txtRegistrosGen.Left = 3.187F;
			this.txtRegistrosGen.Name = "txtRegistrosGen";
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
			this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosGen.Text = null;
			this.txtRegistrosGen.Top = 0F;
			this.txtRegistrosGen.Visible = false;
			this.txtRegistrosGen.Width = 0.386F;
			// 
			// txtSubTotalGlobalGen
			// 
			this.txtSubTotalGlobalGen.CanShrink = true;
			this.txtSubTotalGlobalGen.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalGen.Height = 0.14F;
			this.txtSubTotalGlobalGen.Left = 5.828999F;
			this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
			this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
			this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
			this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalGen.Text = null;
			this.txtSubTotalGlobalGen.Top = 0F;
			this.txtSubTotalGlobalGen.Width = 1.018F;
			// 
			// textBox158
			// 
			this.textBox158.CanShrink = true;
			this.textBox158.Height = 0.14F;
			this.textBox158.Left = 3.596F;
			this.textBox158.Name = "textBox158";
			this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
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
			this.textBox98.Text = "Comp:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.379F;
			// 
			// txtComprobantesGen
			// 
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCompra";
			this.txtComprobantesGen.DistinctField = "IdCompra";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.414F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.2730001F;
			// 
			// txtCantidadGen
			// 
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "Cantidad";
			this.txtCantidadGen.Height = 0.14F;
			this.txtCantidadGen.Left = 4.216F;
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.OutputFormat = resources.GetString("txtCantidadGen.OutputFormat");
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = 0F;
			this.txtCantidadGen.Width = 0.728F;
			// 
			// textBox105
			// 
			this.textBox105.CanGrow = false;
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 6.864F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.08300035F;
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
            this.textBox47});
			this.groupFactura.DataField = "DocuSerieClave";
			this.groupFactura.Height = 0.1766667F;
			this.groupFactura.Name = "groupFactura";
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.CanShrink = true;
			this.txtEmpresa.DataField = "EmpresaClave";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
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
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtSucursal.Text = "123";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.223F;
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "DocumentoClave";
			this.txtNumeroDocumento.Height = 0.14F;
			this.txtNumeroDocumento.Left = 0.571F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtNumeroDocumento.Text = "123";
			this.txtNumeroDocumento.Top = 0F;
			this.txtNumeroDocumento.Width = 0.243F;
			// 
			// txtFecha
			// 
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.14F;
			this.txtFecha.Left = 1.656F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFecha.Text = "121220";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.4F;
			// 
			// txtProveedorClave
			// 
			this.txtProveedorClave.CanShrink = true;
			this.txtProveedorClave.DataField = "ProveedorClave";
			this.txtProveedorClave.Height = 0.14F;
			this.txtProveedorClave.Left = 2.44F;
			this.txtProveedorClave.Name = "txtProveedorClave";
			this.txtProveedorClave.OutputFormat = resources.GetString("txtProveedorClave.OutputFormat");
			this.txtProveedorClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtProveedorClave.Text = "1234567";
			this.txtProveedorClave.Top = 0F;
			this.txtProveedorClave.Width = 0.41F;
			// 
			// txtProveedorNombre
			// 
			this.txtProveedorNombre.CanShrink = true;
			this.txtProveedorNombre.DataField = "ProveedorNombre";
			this.txtProveedorNombre.Height = 0.14F;
			this.txtProveedorNombre.Left = 2.934F;
			this.txtProveedorNombre.Name = "txtProveedorNombre";
			this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtProveedorNombre.Text = "123456789012345678901234567890123456789012";
			this.txtProveedorNombre.Top = 0F;
			this.txtProveedorNombre.Width = 2.598F;
			// 
			// txtHora
			// 
			this.txtHora.CanShrink = true;
			this.txtHora.DataField = "HoraEmision";
			this.txtHora.Height = 0.14F;
			this.txtHora.Left = 2.08F;
			this.txtHora.Name = "txtHora";
			this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
			this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHora.Text = "08:30";
			this.txtHora.Top = 0F;
			this.txtHora.Width = 0.3100002F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "= Serie + Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.14F;
			this.txtSerieFolioEst.Left = 0.859F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtSerieFolioEst.Text = "1234567890c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.729F;
			// 
			// txtMoneda
			// 
			this.txtMoneda.CanShrink = true;
			this.txtMoneda.DataField = "=MonedaClave=\"1\"?\"\":MonedaClave";
			this.txtMoneda.Height = 0.14F;
			this.txtMoneda.Left = 6.295F;
			this.txtMoneda.Name = "txtMoneda";
			this.txtMoneda.OutputFormat = resources.GetString("txtMoneda.OutputFormat");
			this.txtMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtMoneda.Text = "88";
			this.txtMoneda.Top = 0F;
			this.txtMoneda.Width = 0.145F;
			// 
			// txtTipoCambio
			// 
			this.txtTipoCambio.CanShrink = true;
			this.txtTipoCambio.DataField = "=TipoCambioClave=0?\"\":TipoCambioClave";
			this.txtTipoCambio.Height = 0.14F;
			this.txtTipoCambio.Left = 6.455F;
			this.txtTipoCambio.Name = "txtTipoCambio";
			this.txtTipoCambio.OutputFormat = resources.GetString("txtTipoCambio.OutputFormat");
			this.txtTipoCambio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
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
			this.txtheader1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtheader1.Text = "Cadena completa";
			this.txtheader1.Top = 0.272F;
			this.txtheader1.Visible = false;
			this.txtheader1.Width = 0.839F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.DataField = "FacturaProveedor";
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 5.575F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox47.Text = "12345678";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.58F;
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
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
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
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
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
            this.textBox417,
            this.txtRegistrosSuc,
            this.txtSubTotalGlobalSuc,
            this.textBox133,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.txtCantidadSuc,
            this.textBox84});
			this.footerSucursal.Height = 0.16F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			// 
			// textBox391
			// 
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 0.829F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = 0F;
			this.textBox391.Width = 1.127F;
			// 
			// textBox417
			// 
			this.textBox417.CanShrink = true;
			this.textBox417.Height = 0.14F;
			this.textBox417.Left = 2.853F;
			this.textBox417.Name = "textBox417";
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox417.Text = "Reng:";
			this.textBox417.Top = 0F;
			this.textBox417.Visible = false;
			this.textBox417.Width = 0.328F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = 0.14F;
			this.txtRegistrosSuc.Left = 3.187F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Visible = false;
			this.txtRegistrosSuc.Width = 0.386F;
			// 
			// txtSubTotalGlobalSuc
			// 
			this.txtSubTotalGlobalSuc.CanShrink = true;
			this.txtSubTotalGlobalSuc.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalSuc.Height = 0.14F;
			this.txtSubTotalGlobalSuc.Left = 5.828999F;
			this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
			this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
			this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
			this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalSuc.Text = null;
			this.txtSubTotalGlobalSuc.Top = 0F;
			this.txtSubTotalGlobalSuc.Width = 1.018F;
			// 
			// textBox133
			// 
			this.textBox133.CanShrink = true;
			this.textBox133.Height = 0.14F;
			this.textBox133.Left = 3.596F;
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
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
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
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
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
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
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox93.Text = "Comp:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.379F;
			// 
			// txtComprobantesSuc
			// 
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdCompra";
			this.txtComprobantesSuc.DistinctField = "IdCompra";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.414F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.2730001F;
			// 
			// txtCantidadSuc
			// 
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "Cantidad";
			this.txtCantidadSuc.Height = 0.14F;
			this.txtCantidadSuc.Left = 4.216F;
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.OutputFormat = resources.GetString("txtCantidadSuc.OutputFormat");
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = 0F;
			this.txtCantidadSuc.Width = 0.728F;
			// 
			// textBox84
			// 
			this.textBox84.CanGrow = false;
			this.textBox84.DataField = ".";
			this.textBox84.Height = 0.14F;
			this.textBox84.Left = 6.864F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox84.Text = null;
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.08300035F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.CanGrow = false;
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.263F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 1.019F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 7.157F;
			// 
			// footerEmpresa
			// 
			this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.txtSubTotalGlobalEmp,
            this.textBox145,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.textBox96});
			this.footerEmpresa.Height = 0.16F;
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Visible = false;
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			// 
			// textBox429
			// 
			this.textBox429.CanShrink = true;
			this.textBox429.Height = 0.14F;
			this.textBox429.Left = 0.829F;
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = 0F;
			this.textBox429.Width = 1.127F;
			// 
			// textBox455
			// 
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 2.853F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox455.Text = "Reng:";
			this.textBox455.Top = 0F;
			this.textBox455.Visible = false;
			this.textBox455.Width = 0.328F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.14F;
			this.txtRegistrosEmp.Left = 3.187F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Visible = false;
			this.txtRegistrosEmp.Width = 0.386F;
			// 
			// txtSubTotalGlobalEmp
			// 
			this.txtSubTotalGlobalEmp.CanShrink = true;
			this.txtSubTotalGlobalEmp.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalEmp.Height = 0.14F;
			this.txtSubTotalGlobalEmp.Left = 5.828999F;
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
			// 
			// textBox145
			// 
			this.textBox145.CanShrink = true;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 3.596F;
			this.textBox145.Name = "textBox145";
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox145.Text = "Subtotal:";
			this.textBox145.Top = 0F;
			this.textBox145.Width = 0.553F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.DataField = "Empresa.Clave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.233F;
			// 
			// textBox95
			// 
			this.textBox95.CanShrink = true;
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 1.981F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox95.Text = "Comp:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.379F;
			// 
			// txtComprobantesEmp
			// 
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdCompra";
			this.txtComprobantesEmp.DistinctField = "IdCompra";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.414F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.2730001F;
			// 
			// txtCantidadEmp
			// 
			this.txtCantidadEmp.CanShrink = true;
			this.txtCantidadEmp.DataField = "Cantidad";
			this.txtCantidadEmp.Height = 0.14F;
			this.txtCantidadEmp.Left = 4.216F;
			this.txtCantidadEmp.MultiLine = false;
			this.txtCantidadEmp.Name = "txtCantidadEmp";
			this.txtCantidadEmp.OutputFormat = resources.GetString("txtCantidadEmp.OutputFormat");
			this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
			this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadEmp.Text = "123456789012";
			this.txtCantidadEmp.Top = 0F;
			this.txtCantidadEmp.Width = 0.728F;
			// 
			// textBox96
			// 
			this.textBox96.CanGrow = false;
			this.textBox96.DataField = ".";
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 6.864F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.08300035F;
			// 
			// groupHeaderFecha
			// 
			this.groupHeaderFecha.Height = 0F;
			this.groupHeaderFecha.Name = "groupHeaderFecha";
			this.groupHeaderFecha.Visible = false;
			// 
			// groupFooterFecha
			// 
			this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox74,
            this.textBox108,
            this.txtRegistrosFec,
            this.txtSubTotalGlobalFec,
            this.textBox107,
            this.textBox65,
            this.txtComprobantesFec,
            this.txtCantidadFec,
            this.textBox75});
			this.groupFooterFecha.Height = 0.16F;
			this.groupFooterFecha.Name = "groupFooterFecha";
			this.groupFooterFecha.Visible = false;
			// 
			// textBox74
			// 
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 0.829F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox74.Text = "Total Fecha.";
			this.textBox74.Top = 0F;
			this.textBox74.Width = 1.127F;
			// 
			// textBox108
			// 
			this.textBox108.CanShrink = true;
			this.textBox108.Height = 0.14F;
			this.textBox108.Left = 2.853F;
			this.textBox108.Name = "textBox108";
			this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox108.Text = "Reng:";
			this.textBox108.Top = 0F;
			this.textBox108.Visible = false;
			this.textBox108.Width = 0.328F;
			// 
			// txtRegistrosFec
			// 
			this.txtRegistrosFec.CanShrink = true;
			this.txtRegistrosFec.DataField = "IdDetalle";
			this.txtRegistrosFec.DistinctField = "IdDetalle";
			this.txtRegistrosFec.Height = 0.14F;
			this.txtRegistrosFec.Left = 3.187F;
			this.txtRegistrosFec.Name = "txtRegistrosFec";
			this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
			this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFec.Text = null;
			this.txtRegistrosFec.Top = 0F;
			this.txtRegistrosFec.Visible = false;
			this.txtRegistrosFec.Width = 0.386F;
			// 
			// txtSubTotalGlobalFec
			// 
			this.txtSubTotalGlobalFec.CanShrink = true;
			this.txtSubTotalGlobalFec.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalFec.Height = 0.14F;
			this.txtSubTotalGlobalFec.Left = 5.828999F;
			this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
			this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
			this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
			this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalFec.Text = null;
			this.txtSubTotalGlobalFec.Top = 0F;
			this.txtSubTotalGlobalFec.Width = 1.018F;
			// 
			// textBox107
			// 
			this.textBox107.CanShrink = true;
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 3.596F;
			this.textBox107.Name = "textBox107";
			this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox107.Text = "Subtotal:";
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.553F;
			// 
			// textBox65
			// 
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 1.981F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox65.Text = "Comp:";
			this.textBox65.Top = 0F;
			this.textBox65.Width = 0.379F;
			// 
			// txtComprobantesFec
			// 
			this.txtComprobantesFec.CanShrink = true;
			this.txtComprobantesFec.DataField = "IdCompra";
			this.txtComprobantesFec.DistinctField = "IdCompra";
			this.txtComprobantesFec.Height = 0.14F;
			this.txtComprobantesFec.Left = 2.414F;
			this.txtComprobantesFec.Name = "txtComprobantesFec";
			this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
			this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesFec.Text = null;
			this.txtComprobantesFec.Top = 0F;
			this.txtComprobantesFec.Width = 0.2730001F;
			// 
			// txtCantidadFec
			// 
			this.txtCantidadFec.CanShrink = true;
			this.txtCantidadFec.DataField = "Cantidad";
			this.txtCantidadFec.Height = 0.14F;
			this.txtCantidadFec.Left = 4.216F;
			this.txtCantidadFec.MultiLine = false;
			this.txtCantidadFec.Name = "txtCantidadFec";
			this.txtCantidadFec.OutputFormat = resources.GetString("txtCantidadFec.OutputFormat");
			this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
			this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFec.Text = "123456789012";
			this.txtCantidadFec.Top = 0F;
			this.txtCantidadFec.Width = 0.728F;
			// 
			// textBox75
			// 
			this.textBox75.CanGrow = false;
			this.textBox75.DataField = ".";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 6.864F;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox75.Text = null;
			this.textBox75.Top = 0F;
			this.textBox75.Width = 0.08300035F;
			// 
			// groupHeaderProveedor
			// 
			this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox10,
            this.textBox11,
            this.textBox13});
			this.groupHeaderProveedor.Height = 0.56F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			this.groupHeaderProveedor.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "ProveedorNombre";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.494F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox1.Text = "123456789012345678901234567890123456789012";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 4.45F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "ProveedorClave";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 0F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox10.Text = "1234567";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.41F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "DireccionProveedor";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 0F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.142F;
			this.textBox11.Width = 7.99F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "=\" * \"+ (EstadoProcesado=\"False\"?\"NO PROCESADA\":\"PROCESADA\")+\" * \"";
			this.textBox13.Height = 0.13F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
			this.textBox13.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; text-" +
    "decoration: underline; vertical-align: middle; ddo-char-set: 0";
			this.textBox13.Text = null;
			this.textBox13.Top = 0.364F;
			this.textBox13.Width = 1.449F;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox189,
            this.txtRegistrosCli,
            this.txtSubTotalGlobalCli,
            this.textBox87,
            this.textBox83,
            this.txtComprobantesCli,
            this.txtCantidadCli,
            this.textBox62});
			this.groupFooterProveedor.Height = 0.16F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Visible = false;
			// 
			// textBox109
			// 
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.14F;
			this.textBox109.Left = 0.829F;
			this.textBox109.Name = "textBox109";
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox109.Text = "Total Proveedor.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 1.127F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 2.853F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox189.Text = "Reng:";
			this.textBox189.Top = 0F;
			this.textBox189.Visible = false;
			this.textBox189.Width = 0.328F;
			// 
			// txtRegistrosCli
			// 
			this.txtRegistrosCli.CanShrink = true;
			this.txtRegistrosCli.DataField = "IdDetalle";
			this.txtRegistrosCli.DistinctField = "IdDetalle";
			this.txtRegistrosCli.Height = 0.14F;
			this.txtRegistrosCli.Left = 3.187F;
			this.txtRegistrosCli.Name = "txtRegistrosCli";
			this.txtRegistrosCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCli.SummaryGroup = "groupHeaderProveedor";
			this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCli.Text = null;
			this.txtRegistrosCli.Top = 0F;
			this.txtRegistrosCli.Visible = false;
			this.txtRegistrosCli.Width = 0.386F;
			// 
			// txtSubTotalGlobalCli
			// 
			this.txtSubTotalGlobalCli.CanShrink = true;
			this.txtSubTotalGlobalCli.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalCli.Height = 0.14F;
			this.txtSubTotalGlobalCli.Left = 5.828999F;
			this.txtSubTotalGlobalCli.Name = "txtSubTotalGlobalCli";
			this.txtSubTotalGlobalCli.OutputFormat = resources.GetString("txtSubTotalGlobalCli.OutputFormat");
			this.txtSubTotalGlobalCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalCli.SummaryGroup = "groupHeaderProveedor";
			this.txtSubTotalGlobalCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalCli.Text = null;
			this.txtSubTotalGlobalCli.Top = 0F;
			this.txtSubTotalGlobalCli.Width = 1.018F;
			// 
			// textBox87
			// 
			this.textBox87.CanShrink = true;
			this.textBox87.Height = 0.14F;
			this.textBox87.Left = 3.596F;
			this.textBox87.Name = "textBox87";
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox87.Text = "Subtotal:";
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.553F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 1.981F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox83.Text = "Comp:";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.379F;
			// 
			// txtComprobantesCli
			// 
			this.txtComprobantesCli.CanShrink = true;
			this.txtComprobantesCli.DataField = "IdCompra";
			this.txtComprobantesCli.DistinctField = "IdCompra";
			this.txtComprobantesCli.Height = 0.14F;
			this.txtComprobantesCli.Left = 2.414F;
			this.txtComprobantesCli.Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderProveedor";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.273F;
			// 
			// txtCantidadCli
			// 
			this.txtCantidadCli.CanShrink = true;
			this.txtCantidadCli.DataField = "Cantidad";
			this.txtCantidadCli.Height = 0.14F;
			this.txtCantidadCli.Left = 4.216F;
			this.txtCantidadCli.MultiLine = false;
			this.txtCantidadCli.Name = "txtCantidadCli";
			this.txtCantidadCli.OutputFormat = resources.GetString("txtCantidadCli.OutputFormat");
			this.txtCantidadCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadCli.SummaryGroup = "groupHeaderProveedor";
			this.txtCantidadCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadCli.Text = "123456789012";
			this.txtCantidadCli.Top = 0F;
			this.txtCantidadCli.Width = 0.728F;
			// 
			// textBox62
			// 
			this.textBox62.CanGrow = false;
			this.textBox62.DataField = ".";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 6.864F;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox62.Text = null;
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.08300035F;
			// 
			// groupHeaderDocumento
			// 
			this.groupHeaderDocumento.CanGrow = false;
			this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
			this.groupHeaderDocumento.Height = 0.141F;
			this.groupHeaderDocumento.Name = "groupHeaderDocumento";
			this.groupHeaderDocumento.Visible = false;
			// 
			// textBox56
			// 
			this.textBox56.DataField = "EmpresaClave";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 0F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox56.Text = null;
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.263F;
			// 
			// textBox55
			// 
			this.textBox55.DataField = "SucursalClave";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.278F;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.223F;
			// 
			// txtSerie
			// 
			this.txtSerie.DataField = "DocumentoClave";
			this.txtSerie.Height = 0.14F;
			this.txtSerie.Left = 0.571F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.243F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "DocumentoNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 1.019F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.157F;
			// 
			// groupFooterDocumento
			// 
			this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox379,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtSubTotalGlobalDoc,
            this.textBox121,
            this.textBox89,
            this.txtComprobantesDoc,
            this.txtCantidadDoc,
            this.textBox12});
			this.groupFooterDocumento.Height = 0.16F;
			this.groupFooterDocumento.Name = "groupFooterDocumento";
			this.groupFooterDocumento.Visible = false;
			this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
			// 
			// textBox353
			// 
			this.textBox353.CanShrink = true;
			this.textBox353.Height = 0.14F;
			this.textBox353.Left = 0.829F;
			this.textBox353.Name = "textBox353";
			this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox353.Text = "Total Comprobante." + "\r\n";
			this.textBox353.Top = 0F;
			this.textBox353.Width = 1.147F;
			// 
			// textBox379
			// 
			this.textBox379.CanShrink = true;
			this.textBox379.Height = 0.14F;
			this.textBox379.Left = 2.863F;
			this.textBox379.Name = "textBox379";
			this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox379.Text = "Reng:";
			this.textBox379.Top = 0F;
			this.textBox379.Visible = false;
			this.textBox379.Width = 0.328F;
			// 
			// txtRegistrosDoc
			// 
			this.txtRegistrosDoc.CanShrink = true;
			this.txtRegistrosDoc.DataField = "IdDetalle";
			this.txtRegistrosDoc.DistinctField = "IdDetalle";
			this.txtRegistrosDoc.Height = 0.14F;
			this.txtRegistrosDoc.Left = 3.197F;
			this.txtRegistrosDoc.Name = "txtRegistrosDoc";
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosDoc.Text = null;
			this.txtRegistrosDoc.Top = 0F;
			this.txtRegistrosDoc.Visible = false;
			this.txtRegistrosDoc.Width = 0.3760003F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.DataField = "DocuClave";
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 0.571F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox34.Text = "12";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.213F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.DataField = "Sucursal.Clave";
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 0.278F;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox35.Text = "123";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.223F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.DataField = "Empresa.Clave";
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox36.Text = "123";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.263F;
			// 
			// txtSubTotalGlobalDoc
			// 
			this.txtSubTotalGlobalDoc.CanShrink = true;
			this.txtSubTotalGlobalDoc.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalDoc.Height = 0.14F;
			this.txtSubTotalGlobalDoc.Left = 5.828999F;
			this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
			this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
			this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalDoc.Text = null;
			this.txtSubTotalGlobalDoc.Top = 0F;
			this.txtSubTotalGlobalDoc.Width = 1.018F;
			// 
			// textBox121
			// 
			this.textBox121.CanShrink = true;
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 3.596F;
			this.textBox121.Name = "textBox121";
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox121.Text = "Subtotal:";
			this.textBox121.Top = 0F;
			this.textBox121.Width = 0.553F;
			// 
			// textBox89
			// 
			this.textBox89.CanShrink = true;
			this.textBox89.Height = 0.14F;
			this.textBox89.Left = 2.001F;
			this.textBox89.Name = "textBox89";
			this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox89.Text = "Comp:";
			this.textBox89.Top = 0F;
			this.textBox89.Width = 0.3590003F;
			// 
			// txtComprobantesDoc
			// 
			this.txtComprobantesDoc.CanShrink = true;
			this.txtComprobantesDoc.DataField = "IdCompra";
			this.txtComprobantesDoc.DistinctField = "IdCompra";
			this.txtComprobantesDoc.Height = 0.14F;
			this.txtComprobantesDoc.Left = 2.424F;
			this.txtComprobantesDoc.Name = "txtComprobantesDoc";
			this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesDoc.Text = null;
			this.txtComprobantesDoc.Top = 0F;
			this.txtComprobantesDoc.Width = 0.2730001F;
			// 
			// txtCantidadDoc
			// 
			this.txtCantidadDoc.CanShrink = true;
			this.txtCantidadDoc.DataField = "Cantidad";
			this.txtCantidadDoc.Height = 0.14F;
			this.txtCantidadDoc.Left = 4.216F;
			this.txtCantidadDoc.MultiLine = false;
			this.txtCantidadDoc.Name = "txtCantidadDoc";
			this.txtCantidadDoc.OutputFormat = resources.GetString("txtCantidadDoc.OutputFormat");
			this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadDoc.Text = "123456789012";
			this.txtCantidadDoc.Top = 0F;
			this.txtCantidadDoc.Width = 0.728F;
			// 
			// textBox12
			// 
			this.textBox12.CanGrow = false;
			this.textBox12.DataField = ".";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 6.864F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.08300035F;
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Height = 0F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// groupHeaderFolio
			// 
			this.groupHeaderFolio.DataField = "Folio";
			this.groupHeaderFolio.Height = 0F;
			this.groupHeaderFolio.Name = "groupHeaderFolio";
			// 
			// groupFooterFolio
			// 
			this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.txtRegistrosFol,
            this.txtSubTotalGlobalFol,
            this.textBox139,
            this.textBox148,
            this.txtCantidadFol,
            this.textBox3});
			this.groupFooterFolio.Height = 0.16F;
			this.groupFooterFolio.Name = "groupFooterFolio";
			this.groupFooterFolio.Visible = false;
			// 
			// textBox130
			// 
			this.textBox130.CanShrink = true;
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 2.853F;
			this.textBox130.Name = "textBox130";
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox130.Text = "Reng:";
			this.textBox130.Top = 0F;
			this.textBox130.Visible = false;
			this.textBox130.Width = 0.3279998F;
			// 
			// txtRegistrosFol
			// 
			this.txtRegistrosFol.CanShrink = true;
			this.txtRegistrosFol.DataField = "IdDetalle";
			this.txtRegistrosFol.DistinctField = "IdDetalle";
			this.txtRegistrosFol.Height = 0.14F;
			this.txtRegistrosFol.Left = 3.197F;
			this.txtRegistrosFol.Name = "txtRegistrosFol";
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0F;
			this.txtRegistrosFol.Visible = false;
			this.txtRegistrosFol.Width = 0.3760003F;
			// 
			// txtSubTotalGlobalFol
			// 
			this.txtSubTotalGlobalFol.CanShrink = true;
			this.txtSubTotalGlobalFol.DataField = "CostoProrrateado";
			this.txtSubTotalGlobalFol.Height = 0.14F;
			this.txtSubTotalGlobalFol.Left = 5.829F;
			this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
			this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
			this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
			this.txtSubTotalGlobalFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalFol.Text = null;
			this.txtSubTotalGlobalFol.Top = 0F;
			this.txtSubTotalGlobalFol.Width = 1.018F;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.Height = 0.14F;
			this.textBox139.Left = 3.596F;
			this.textBox139.Name = "textBox139";
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox139.Text = "Subtotal:";
			this.textBox139.Top = 0F;
			this.textBox139.Width = 0.553F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "Empresa.Clave";
			this.textBox148.Height = 0.14F;
			this.textBox148.Left = 0F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox148.Text = "123";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.263F;
			// 
			// txtCantidadFol
			// 
			this.txtCantidadFol.CanShrink = true;
			this.txtCantidadFol.DataField = "Cantidad";
			this.txtCantidadFol.Height = 0.14F;
			this.txtCantidadFol.Left = 4.216F;
			this.txtCantidadFol.MultiLine = false;
			this.txtCantidadFol.Name = "txtCantidadFol";
			this.txtCantidadFol.OutputFormat = resources.GetString("txtCantidadFol.OutputFormat");
			this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
			this.txtCantidadFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFol.Text = "123456789012";
			this.txtCantidadFol.Top = 0F;
			this.txtCantidadFol.Width = 0.728F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.DataField = ".";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 6.864002F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.08300035F;
			// 
			// groupHeaderSerie
			// 
			this.groupHeaderSerie.Height = 0F;
			this.groupHeaderSerie.Name = "groupHeaderSerie";
			// 
			// groupFooterSerie
			// 
			this.groupFooterSerie.Height = 0F;
			this.groupFooterSerie.Name = "groupFooterSerie";
			// 
			// rptVerificadorComprobantesComprasGerentePrecios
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
			this.Sections.Add(this.groupHeaderFecha);
			this.Sections.Add(this.groupHeaderProveedor);
			this.Sections.Add(this.groupHeaderDocumento);
			this.Sections.Add(this.groupHeaderSerie);
			this.Sections.Add(this.groupHeaderFolio);
			this.Sections.Add(this.groupFactura);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterFactura);
			this.Sections.Add(this.groupFooterFolio);
			this.Sections.Add(this.groupFooterSerie);
			this.Sections.Add(this.groupFooterDocumento);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.groupFooterFecha);
			this.Sections.Add(this.footerSucursal);
			this.Sections.Add(this.footerEmpresa);
			this.Sections.Add(this.footerEncabezados);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
            "ize: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox379)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region Eventos

        /// <summary>
        /// Pipe-separated report options, split in the parameterized constructor and indexed by
        /// position in the event handlers.
        /// </summary>
        string[] _parametros;
        /// <summary>
        /// NHibernate session handed in by the caller.
        /// </summary>
        NHibernate.ISession db;

        // Nos aseguramos de liberar todos los componentes de ActiveReport2 al cerrar la ventana
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nada que hacer
            }
            base.Dispose(disposing);

        }


        /// <summary>
        /// Runs once before data is fetched and turns the parameters into group settings. Example:
        /// with [3] = "ninguno" and [2] = "cd.Compra.Proveedor.Clave", the company and branch
        /// groups get empty fields. dateFieldgrupos becomes "=\"Documento: \"…" followed by the
        /// supplier part, and the supplier header and footer are shown, breaking on ProveedorClave.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            bool agrupaSucursal= false; 

            // Any value other than "ninguno" turns on company and branch grouping, breaking on
            // EmpresaClave and SucursalClave, and starts the expression with its "=".
            if (_parametros[3] != "ninguno")
            {
                groupEmpresa.Visible = true;
                groupEmpresa.DataField = "EmpresaClave";
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                groupSucursal.DataField = "SucursalClave";
                footerSucursal.Visible = true;

                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                agrupaSucursal = true;
            }
            else
            {
                // Clearing the DataField means these group headers never break on a field value.
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
            }

            // Only the first fragment may carry the leading "=". The document part adds it only
            // when the company part did not.
            if (agrupaSucursal) 
            {
                dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + Serie +\" Folio: \" + Folio";
            }
            else
            {
                dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + Serie +\" Folio: \" + Folio";
            }

            // The value is trimmed before matching, so surrounding spaces still select a case.
            // This switch runs after the [3] check, so "ninguno" here hides the company and branch
            // groups even if [3] enabled them.
            switch (_parametros[2].ToString().Trim())
            {   
                case "ninguno":
                    groupEmpresa.Visible = false;
                    groupEmpresa.DataField = "";
                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;
                // Groups by document key and then by folio, and shows both footers so each level
                // gets its totals.
                case "1":
                    groupHeaderDocumento.Visible = true;
                    groupHeaderDocumento.DataField = "DocumentoClave";
                    groupFooterDocumento.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "Folio";
                    groupFooterFolio.Visible = true;
                    dateFieldgrupos += "+ \" Estado: \" + (Estado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                // Breaks on CompraFecha and shows the date footer with its line count, quantity
                // and subtotal.
                case "cd.Compra.FechaEmision":
                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "CompraFecha";
                    groupFooterFecha.Visible = true;
                    dateFieldgrupos += "+ \" Fecha: \" + CompraFecha.ToString(\"dd/MM/yyyy\")";
                    break;
                // Shows the supplier header (key, name, address and processed state) and a footer
                // with its totals, breaking on ProveedorClave.
                case "cd.Compra.Proveedor.Clave":
                    groupHeaderProveedor .Visible = true;
                    groupHeaderProveedor.DataField = "ProveedorClave";
                    groupFooterProveedor.Visible = true;
                    dateFieldgrupos += "+ \" Proveedor: \" + ProveedorClave.ToString(\"0000000\") +\" \" +ProveedorNombre";
                    break;
                // Any other key leaves only the groups configured above.
                default :
                    break;
            }

            // Only "1" or "4" in the first position forces the detail lines visible. Other values
            // leave detail.Visible as it already is.
            if (_parametros[0] == "1" || _parametros[0] == "4")
            {
                detail.Visible = true;
            }
         
        }
        private void detail_Format(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Does not supply field values or end-of-data; it only tracks which row the engine is on.
        /// The DataSource must be an IList&lt;VerificadorCompra&gt;, or the cast throws. Once _i
        /// reaches the list count, calls do nothing.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            int registro = ((IList<VerificadorCompra>)((ActiveReport)sender).DataSource).Count;

            if (_i < registro)
            {

                ArrayList numero = new ArrayList();
                // Reads the row at the cursor before the cursor advances, so the visibility below
                // matches the current record.
                VerificadorCompra nota = ((IList<VerificadorCompra>)((ActiveReport)sender).DataSource)[this._i];
              
                //Si es igual no muestramos la clave, ya que el grupoEmpresa no se mostrará
               
                if (idEmpresa == nota.IdEmpresa) 
                {
                    // Rows of the caller's own company hide the company header. Example: with
                    // idEmpresa 1 and rows with IdEmpresa 1, 1, 2, the header is hidden, hidden,
                    // then shown.
                    groupEmpresa.Visible = false;
                } 
                else 
                {
                    //Si contiene alguna sucursal mostramos el groupEmpresa ya que el grupoEmpresa se mostrará
                    if (_parametros[3] != "ninguno")
                    {
                        // Another company's row re-shows the header, but only when company/branch
                        // grouping was requested.
                        groupEmpresa.Visible = true;
                    }
                }
                
                contador++;
                this._i++;
            }

        }
        /// <summary>
        /// Joins the folio footer's line count, quantity and subtotal text and compares it with the
        /// document footer's. Example: "3", "10" and "150.00" at both levels give equal strings, so
        /// the document footer is hidden as a repeat. The comparison is on formatted text, not on
        /// numbers.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            string Folio = txtRegistrosFol.Text + txtCantidadFol.Text + txtSubTotalGlobalFol.Text;
            string Documento = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
            if (Folio == Documento)
            {
                groupFooterDocumento.Visible = false;
            }
            else
            {
                groupFooterDocumento.Visible = true;
            }
        }
       
        /// <summary>
        /// Hides the branch footer when its joined counter text equals the document footer's,
        /// meaning the branch held a single document's totals.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            string Documento = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
            string Sucursal = txtRegistrosSuc.Text + txtCantidadSuc.Text + txtSubTotalGlobalSuc.Text;
            if (Documento == Sucursal)
            {
                footerSucursal.Visible = false;
            }
            else
            {
                footerSucursal.Visible = true;
            }
        }
        
        /// <summary>
        /// Hides the company footer when its totals text matches either the document level or the
        /// branch level.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            string Documento = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
            string Sucursal = txtRegistrosSuc.Text + txtCantidadSuc.Text + txtSubTotalGlobalSuc.Text;
            string Empresa = txtRegistrosEmp.Text + txtCantidadEmp.Text + txtSubTotalGlobalEmp.Text;

            // Both comparisons use the text the lower footers hold when this footer formats.
            if (Documento == Empresa || Sucursal == Empresa)
            {
                footerEmpresa.Visible = false;
            }
            else
            {
                footerEmpresa.Visible = true;
            }


        }
        /// <summary>
        /// Hides the grand total when it repeats the document, branch or company totals, so a
        /// report covering one group prints only one total line.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            string Documento = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
            string Sucursal = txtRegistrosSuc.Text + txtCantidadSuc.Text + txtSubTotalGlobalSuc.Text;
            string Empresa = txtRegistrosEmp.Text + txtCantidadEmp.Text + txtSubTotalGlobalEmp.Text;
            string gen = txtRegistrosGen.Text + txtCantidadGen.Text + txtSubTotalGlobalGen.Text;

            if (Documento == gen || Sucursal == gen || Empresa == gen)
            {
                footerEncabezados.Visible = false;
            }
            else
            {
                footerEncabezados.Visible = true;
            }


        }

        /// <summary>
        /// Sets the page break for every branch group as it formats. The match is exact and
        /// case-sensitive, so "true" or "TRUE" gives no break.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            if (_parametros[7] == "True")
            {
                footerSucursal.NewPage = NewPage.After;
            }
            else
            {
                footerSucursal.NewPage = NewPage.None;
            }
        }

        #endregion


        /// <summary>
        /// Designer-created sections and text boxes, assigned in InitializeComponent. The Format
        /// handlers read the Text of the summary boxes, whose SummaryGroup names the group header
        /// each total resets on.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private TextBox lblEmpresa;
        private GroupFooter footerEncabezados;
        private TextBox lblSucursal;
        private TextBox lblDocumento;
        private TextBox textBox5;
        private TextBox lblClienteClave;
        private TextBox lblClienteNombre;
        private GroupHeader groupFactura;
        private GroupFooter groupFooterFactura;
        private TextBox lblTitArticulo;
        private TextBox lblTitArtDescrip;
        private TextBox lblCantidad;
        private TextBox lblPrecioBase;
        private TextBox lblTotImporte;
        private TextBox txtArtClave;
        private TextBox txtArtNombre;
        private TextBox txtArtCantidad1;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtEmpresa;
        private TextBox txtNumeroDocumento;
        private TextBox txtFecha;
        private TextBox txtProveedorClave;
        private TextBox txtProveedorNombre;
        private TextBox txtHora;
        private GroupHeader groupSucursal;
        private GroupFooter footerSucursal;
        private GroupHeader groupEmpresa;
        private GroupFooter footerEmpresa;
        private TextBox txtSerieFolioEst;
        private Detail detail;
        private TextBox textBox2;
        private TextBox textBox46;
        private GroupHeader groupHeaderFecha;
        private GroupFooter groupFooterFecha;
        private GroupHeader groupHeaderProveedor;
        private GroupFooter groupFooterProveedor;
        private GroupHeader groupHeaderDocumento;
        private GroupFooter groupFooterDocumento;
        private TextBox lblMoneda;
        private TextBox txtMoneda;
        private TextBox txtTipoCambio;
        private TextBox txtSucursal;
        private TextBox txtArtPrecioBase;
        private TextBox txtImporte;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox txtheader1;
        private TextBox txtHeaderEmpresa;
        private TextBox textBox40;
        private TextBox textBox54;
        private TextBox txtHeaderSucursal;
        private TextBox textBox41;
        private TextBox textBox56;
        private TextBox textBox55;
        private TextBox txtSerie;
        private TextBox textBox52;
        private GroupHeader groupHeaderFolio;
        private GroupFooter groupFooterFolio;
        private GroupHeader groupHeaderSerie;
        private GroupFooter groupFooterSerie;
        private TextBox textBox130;
        private TextBox txtRegistrosFol;
        private TextBox txtSubTotalGlobalFol;
        private TextBox textBox139;
        private TextBox textBox148;
        private TextBox txtCantidadFol;
        private TextBox textBox353;
        private TextBox textBox379;
        private TextBox txtRegistrosDoc;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox txtSubTotalGlobalDoc;
        private TextBox textBox121;
        private TextBox textBox89;
        private TextBox txtComprobantesDoc;
        private TextBox txtCantidadDoc;
        private TextBox textBox109;
        private TextBox textBox189;
        private TextBox txtRegistrosCli;
        private TextBox txtSubTotalGlobalCli;
        private TextBox textBox87;
        private TextBox textBox83;
        private TextBox txtComprobantesCli;
        private TextBox txtCantidadCli;
        private TextBox textBox74;
        private TextBox textBox108;
        private TextBox txtRegistrosFec;
        private TextBox txtSubTotalGlobalFec;
        private TextBox textBox107;
        private TextBox textBox65;
        private TextBox txtComprobantesFec;
        private TextBox txtCantidadFec;
        private TextBox textBox391;
        private TextBox textBox417;
        private TextBox txtRegistrosSuc;
        private TextBox txtSubTotalGlobalSuc;
        private TextBox textBox133;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox93;
        private TextBox txtComprobantesSuc;
        private TextBox txtCantidadSuc;
        private TextBox textBox429;
        private TextBox textBox455;
        private TextBox txtRegistrosEmp;
        private TextBox txtSubTotalGlobalEmp;
        private TextBox textBox145;
        private TextBox textBox71;
        private TextBox textBox95;
        private TextBox txtComprobantesEmp;
        private TextBox txtCantidadEmp;
        private TextBox textBox8;
        private TextBox textBox37;
        private TextBox txtRegistrosGen;
        private TextBox txtSubTotalGlobalGen;
        private TextBox textBox158;
        private TextBox textBox98;
        private TextBox txtComprobantesGen;
        private TextBox txtCantidadGen;
        private TextBox textBox44;
        private TextBox textBox47;
        private TextBox textBox19;
        private TextBox textBox3;
        private TextBox textBox105;
        private TextBox textBox84;
        private TextBox textBox96;
        private TextBox textBox75;
        private TextBox textBox62;
        private TextBox textBox12;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox4;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox13;
    }
}
