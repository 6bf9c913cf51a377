/*
 * Lays out and fills an ActiveReports report of driver commissions on delivered sales to foreign
 * destinations, nested as company, branch, driver, exit folio and invoice around the detail band.
 * The constructor reads the parameter object to pick a detailed or a summary layout and to switch
 * company/branch grouping on or off. It also unbinds the destination commission when the report
 * type is SinSerialHojasStock. Commission amounts are not bound summaries. Group-header Format
 * handlers compute them, either from the bound DestinoForaneoComision or from the
 * additional-charge list matched by EntradaId, and add them into four running decimal fields.
 * Headers zero those fields as their group opens and footers print them as it closes, so the
 * totals rely on each header being formatted before its nested sections and each footer after
 * them.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;
using System.Web;
using System.Text;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptComisionesVentasEntregadasForaneas : ActiveReport
	{
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.TextBox txtHeaderFolioSalida;
        private DataDynamics.ActiveReports.TextBox txtTituloSerieFolio;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox txtCliente;
        private DataDynamics.ActiveReports.TextBox txtHeaderClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.GroupHeader ghChofer;
        private DataDynamics.ActiveReports.GroupFooter gfChofer;
        private DataDynamics.ActiveReports.TextBox txtChoferNombre;
        private DataDynamics.ActiveReports.TextBox txtChoferClave;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtFacturaImporte;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtSerieFolio;
        private DataDynamics.ActiveReports.TextBox txtFolioSalida;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtDestinoForaneoComision;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox txtFolio;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtChoferAyudante;
        private DataDynamics.ActiveReports.TextBox txtTotalChofer;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalImporte;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaImporte;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaGranTotal;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaGranImporte;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox txtChoferComision;
        private DataDynamics.ActiveReports.GroupHeader ghFactura;
        private DataDynamics.ActiveReports.GroupFooter gfFactura;
        private DataDynamics.ActiveReports.GroupHeader ghSalida;
        private DataDynamics.ActiveReports.GroupFooter gfSalida;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtChoferId;
        private DataDynamics.ActiveReports.TextBox txtFacturaId;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.SubReport subRptCargasAdicionales;
        private DataDynamics.ActiveReports.TextBox txtEntradaId;
        private DataDynamics.ActiveReports.TextBox txtTipoChoferAyudante;
        private DataDynamics.ActiveReports.TextBox txtParticipantes;

        /// <summary>
        /// Company name compared in ghEmpresa_Format; a company header showing exactly this name is
        /// hidden.
        /// </summary>
        private string _nombreEmpresa;
        /// <summary>
        /// Its Contenido, Orden and TipoReporte values decide the layout in the constructor and
        /// which commission path every handler takes.
        /// </summary>
        private rptComisionesVentasEntregadasUI _rptParametros;
        /// <summary>
        /// Additional-charge items read through dynamic: EntradaId, ConceptoCargaSoloChofer and
        /// ConceptoCargaImporteComision. gfSalida_Format writes a pagoComision member onto each
        /// matched item. When null, no charge commission is computed anywhere.
        /// </summary>
        private List<object> _listaCargasAdicionales;
        /// <summary>
        /// True when Contenido is 4 or 6; it shows the exit, invoice and detail bands and the
        /// driver footer.
        /// </summary>
        private bool _esDetalle;
        /// <summary>
        /// True only when Orden is 1; it enables company and branch grouping.
        /// </summary>
        private bool _esEmpresaSucursal;
        /// <summary>
        /// 7pt Arial pair swapped onto the driver key and name: bold in the detailed layout,
        /// regular in the summary.
        /// </summary>
        private Font _fontRegular;
        private Font _fontBold;

        /// <summary>
        /// Running commissions. The driver total is zeroed in ghChofer_Format, branch in
        /// ghSucursal_Format and company in ghEmpresa_Format; the grand total is zeroed only in the
        /// constructor. They are printed by gfChofer, gfSucursal, gfEmpresa and the report footer.
        /// </summary>
        private decimal _choferComision;
        private decimal _sucursalComision;
        private decimal _empresaComision;
        private decimal _totalComision;

        #region RptTrabajadorHistManten_Designer
        protected override void Dispose(bool disposing) {
            if(disposing)
            {
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sections.Add order fixes the nesting: the exit header is added before the invoice
        /// header, so one exit folio encloses its invoices. Hidden bound boxes such as txtChoferId,
        /// txtEntradaId, txtSerie, txtFolio, txtTipoChoferAyudante and txtParticipantes carry row
        /// values that the Format handlers read. The constructor later overrides several group
        /// DataField and Visible settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComisionesVentasEntregadasForaneas));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.txtFacturaImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioSalida = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.txtDestinoForaneoComision = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.txtFolio = new DataDynamics.ActiveReports.TextBox();
			this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderFolioSalida = new DataDynamics.ActiveReports.TextBox();
			this.txtTituloSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.textBox60 = new DataDynamics.ActiveReports.TextBox();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
			this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.ghChofer = new DataDynamics.ActiveReports.GroupHeader();
			this.txtChoferNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtChoferClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtChoferComision = new DataDynamics.ActiveReports.TextBox();
			this.txtChoferId = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.gfChofer = new DataDynamics.ActiveReports.GroupFooter();
			this.txtChoferAyudante = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalChofer = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.txtEtiquetaGranTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.txtEtiquetaGranImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.ghFactura = new DataDynamics.ActiveReports.GroupHeader();
			this.txtFacturaId = new DataDynamics.ActiveReports.TextBox();
			this.gfFactura = new DataDynamics.ActiveReports.GroupFooter();
			this.ghSalida = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.txtEntradaId = new DataDynamics.ActiveReports.TextBox();
			this.gfSalida = new DataDynamics.ActiveReports.GroupFooter();
			this.subRptCargasAdicionales = new DataDynamics.ActiveReports.SubReport();
			this.txtTipoChoferAyudante = new DataDynamics.ActiveReports.TextBox();
			this.txtParticipantes = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFacturaImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDestinoForaneoComision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferComision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferAyudante)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalChofer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFacturaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoChoferAyudante)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtParticipantes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.15F;
			this.textBox19.Left = 8.371F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox19.Text = "A";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.09300041F;
			// 
			// txtFacturaImporte
			// 
			this.txtFacturaImporte.DataField = "FacturaImporte";
			this.txtFacturaImporte.Height = 0.15F;
			this.txtFacturaImporte.Left = 6.791F;
			this.txtFacturaImporte.Name = "txtFacturaImporte";
			this.txtFacturaImporte.OutputFormat = resources.GetString("txtFacturaImporte.OutputFormat");
			this.txtFacturaImporte.Style = "font-size: 7pt; font-weight: normal; text-align: right";
			this.txtFacturaImporte.Text = null;
			this.txtFacturaImporte.Top = 0F;
			this.txtFacturaImporte.Width = 0.77F;
			// 
			// txtClienteNombre
			// 
			this.txtClienteNombre.DataField = "ClienteNombre";
			this.txtClienteNombre.Height = 0.15F;
			this.txtClienteNombre.Left = 1.669F;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-size: 7pt; font-weight: normal; text-align: left";
			this.txtClienteNombre.Text = null;
			this.txtClienteNombre.Top = 0F;
			this.txtClienteNombre.Width = 5.079F;
			// 
			// txtClienteClave
			// 
			this.txtClienteClave.DataField = "ClienteClave";
			this.txtClienteClave.Height = 0.15F;
			this.txtClienteClave.Left = 1.182F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.Style = "font-size: 7pt; font-weight: normal; text-align: right";
			this.txtClienteClave.Text = null;
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 0.467F;
			// 
			// txtFecha
			// 
			this.txtFecha.DataField = "FacturaFecha";
			this.txtFecha.Height = 0.15F;
			this.txtFecha.Left = 0.611F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-size: 7pt; font-weight: normal; text-align: left";
			this.txtFecha.Text = null;
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.5289999F;
			// 
			// txtSerieFolio
			// 
			this.txtSerieFolio.Height = 0.15F;
			this.txtSerieFolio.Left = 0F;
			this.txtSerieFolio.Name = "txtSerieFolio";
			this.txtSerieFolio.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.txtSerieFolio.Text = null;
			this.txtSerieFolio.Top = 0F;
			this.txtSerieFolio.Width = 0.571F;
			// 
			// txtFolioSalida
			// 
			this.txtFolioSalida.DataField = "FolioSalida";
			this.txtFolioSalida.Height = 0.15F;
			this.txtFolioSalida.Left = 0.02F;
			this.txtFolioSalida.Name = "txtFolioSalida";
			this.txtFolioSalida.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.txtFolioSalida.Text = null;
			this.txtFolioSalida.Top = 0F;
			this.txtFolioSalida.Width = 0.5710001F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "DestinoForaneoNombre";
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 1.182F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 6.379F;
			// 
			// txtDestinoForaneoComision
			// 
			this.txtDestinoForaneoComision.DataField = "DestinoForaneoComision";
			this.txtDestinoForaneoComision.Height = 0.15F;
			this.txtDestinoForaneoComision.Left = 7.581F;
			this.txtDestinoForaneoComision.Name = "txtDestinoForaneoComision";
			this.txtDestinoForaneoComision.OutputFormat = resources.GetString("txtDestinoForaneoComision.OutputFormat");
			this.txtDestinoForaneoComision.Style = "font-size: 7pt; font-weight: normal; text-align: right";
			this.txtDestinoForaneoComision.Text = null;
			this.txtDestinoForaneoComision.Top = 0F;
			this.txtDestinoForaneoComision.Width = 0.7700005F;
			// 
			// txtSerie
			// 
			this.txtSerie.DataField = "FacturaSerie";
			this.txtSerie.Height = 0.15F;
			this.txtSerie.Left = 0.611F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0.65F;
			this.txtSerie.Visible = false;
			this.txtSerie.Width = 0.571F;
			// 
			// txtFolio
			// 
			this.txtFolio.DataField = "FacturaFolio";
			this.txtFolio.Height = 0.15F;
			this.txtFolio.Left = 0.611F;
			this.txtFolio.Name = "txtFolio";
			this.txtFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtFolio.Text = null;
			this.txtFolio.Top = 0.8625001F;
			this.txtFolio.Visible = false;
			this.txtFolio.Width = 0.571F;
			// 
			// ghTitulos
			// 
			this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderFolioSalida,
            this.txtTituloSerieFolio,
            this.textBox60,
            this.txtCliente,
            this.txtHeaderClienteNombre,
            this.textBox59,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox6,
            this.textBox9,
            this.textBox10,
            this.textBox11});
			this.ghTitulos.Height = 0.5F;
			this.ghTitulos.Name = "ghTitulos";
			this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// txtHeaderFolioSalida
			// 
			this.txtHeaderFolioSalida.Height = 0.14F;
			this.txtHeaderFolioSalida.Left = 0.02F;
			this.txtHeaderFolioSalida.Name = "txtHeaderFolioSalida";
			this.txtHeaderFolioSalida.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtHeaderFolioSalida.Text = "Fol. Salida";
			this.txtHeaderFolioSalida.Top = 0.2F;
			this.txtHeaderFolioSalida.Width = 0.5710001F;
			// 
			// txtTituloSerieFolio
			// 
			this.txtTituloSerieFolio.Height = 0.14F;
			this.txtTituloSerieFolio.Left = 1.862645E-09F;
			this.txtTituloSerieFolio.Name = "txtTituloSerieFolio";
			this.txtTituloSerieFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtTituloSerieFolio.Text = "Serie/Folio";
			this.txtTituloSerieFolio.Top = 0.36F;
			this.txtTituloSerieFolio.Width = 0.5710001F;
			// 
			// textBox60
			// 
			this.textBox60.Height = 0.14F;
			this.textBox60.Left = 0.611F;
			this.textBox60.Name = "textBox60";
			this.textBox60.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox60.Text = "Fecha";
			this.textBox60.Top = 0.36F;
			this.textBox60.Width = 0.5289999F;
			// 
			// txtCliente
			// 
			this.txtCliente.Height = 0.14F;
			this.txtCliente.Left = 1.182F;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtCliente.Text = "Cliente";
			this.txtCliente.Top = 0.36F;
			this.txtCliente.Width = 0.467F;
			// 
			// txtHeaderClienteNombre
			// 
			this.txtHeaderClienteNombre.Height = 0.14F;
			this.txtHeaderClienteNombre.Left = 1.669F;
			this.txtHeaderClienteNombre.Name = "txtHeaderClienteNombre";
			this.txtHeaderClienteNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtHeaderClienteNombre.Text = "Nombre";
			this.txtHeaderClienteNombre.Top = 0.36F;
			this.txtHeaderClienteNombre.Width = 5.079F;
			// 
			// textBox59
			// 
			this.textBox59.Height = 0.14F;
			this.textBox59.Left = 6.791F;
			this.textBox59.Name = "textBox59";
			this.textBox59.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox59.Text = "Factura Importe";
			this.textBox59.Top = 0.36F;
			this.textBox59.Width = 0.77F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 7.581F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox1.Text = "A";
			this.textBox1.Top = 0.36F;
			this.textBox1.Width = 0.09300041F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 1.182F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox2.Text = "Destino";
			this.textBox2.Top = 0.2F;
			this.textBox2.Width = 6.379001F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 7.581F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox3.Text = "Comisión";
			this.textBox3.Top = 0.04F;
			this.textBox3.Width = 0.77F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0.02F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox6.Text = "Chofer";
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 0.5710001F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 0.611F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox9.Text = "Nombre";
			this.textBox9.Top = 0.04000001F;
			this.textBox9.Width = 6.95F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 8.371F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox10.Text = "A";
			this.textBox10.Top = 0.04000002F;
			this.textBox10.Width = 0.09300041F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 7.581F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox11.Text = "A";
			this.textBox11.Top = 0.2F;
			this.textBox11.Width = 0.09300041F;
			// 
			// gfTitulos
			// 
			this.gfTitulos.Height = 0F;
			this.gfTitulos.Name = "gfTitulos";
			// 
			// ghEmpresa
			// 
			this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.txtEmpresaNombre,
            this.textBox30});
			this.ghEmpresa.DataField = "EmpresaId";
			this.ghEmpresa.Height = 0.2F;
			this.ghEmpresa.Name = "ghEmpresa";
			this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
			// 
			// textBox22
			// 
			this.textBox22.DataField = "EmpresaClave";
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 0.02000004F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.248F;
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.DataField = "EmpresaNombre";
			this.txtEmpresaNombre.Height = 0.14F;
			this.txtEmpresaNombre.Left = 0.288F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtEmpresaNombre.Text = null;
			this.txtEmpresaNombre.Top = 0F;
			this.txtEmpresaNombre.Width = 7.273F;
			// 
			// textBox30
			// 
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 7.581F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox30.Text = "A";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.1140001F;
			// 
			// gfEmpresa
			// 
			this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalEmpresa,
            this.textBox50,
            this.txtTotalEmpresaImporte,
            this.textBox52,
            this.textBox53});
			this.gfEmpresa.Height = 0.25F;
			this.gfEmpresa.Name = "gfEmpresa";
			this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
			// 
			// txtTotalEmpresa
			// 
			this.txtTotalEmpresa.Height = 0.15F;
			this.txtTotalEmpresa.Left = 3.121F;
			this.txtTotalEmpresa.Name = "txtTotalEmpresa";
			this.txtTotalEmpresa.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalEmpresa.Text = "Total Empresa:";
			this.txtTotalEmpresa.Top = 0F;
			this.txtTotalEmpresa.Width = 4.44F;
			// 
			// textBox50
			// 
			this.textBox50.DataField = "ArticuloId";
			this.textBox50.Height = 0.15F;
			this.textBox50.Left = 2.351F;
			this.textBox50.Name = "textBox50";
			this.textBox50.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox50.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox50.SummaryGroup = "ghEmpresa";
			this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox50.Text = null;
			this.textBox50.Top = 0F;
			this.textBox50.Visible = false;
			this.textBox50.Width = 0.7390001F;
			// 
			// txtTotalEmpresaImporte
			// 
			this.txtTotalEmpresaImporte.Height = 0.15F;
			this.txtTotalEmpresaImporte.Left = 7.581F;
			this.txtTotalEmpresaImporte.Name = "txtTotalEmpresaImporte";
			this.txtTotalEmpresaImporte.OutputFormat = resources.GetString("txtTotalEmpresaImporte.OutputFormat");
			this.txtTotalEmpresaImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalEmpresaImporte.Text = null;
			this.txtTotalEmpresaImporte.Top = 0F;
			this.txtTotalEmpresaImporte.Width = 0.77F;
			// 
			// textBox52
			// 
			this.textBox52.Height = 0.15F;
			this.textBox52.Left = 0.368F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox52.Text = "Total Registros Empresa:";
			this.textBox52.Top = 0F;
			this.textBox52.Visible = false;
			this.textBox52.Width = 1.93F;
			// 
			// textBox53
			// 
			this.textBox53.Height = 0.15F;
			this.textBox53.Left = 8.371F;
			this.textBox53.Name = "textBox53";
			this.textBox53.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox53.Text = "A";
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.09300041F;
			// 
			// ghSucursal
			// 
			this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox31});
			this.ghSucursal.DataField = "SucursalId";
			this.ghSucursal.Height = 0.2F;
			this.ghSucursal.Name = "ghSucursal";
			this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
			// 
			// textBox24
			// 
			this.textBox24.DataField = "EmpresaClave";
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 0.01999998F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.248F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "SucursalNombre";
			this.textBox25.Height = 0.15F;
			this.textBox25.Left = 0.5560001F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 7.005F;
			// 
			// textBox26
			// 
			this.textBox26.DataField = "SucursalClave";
			this.textBox26.Height = 0.15F;
			this.textBox26.Left = 0.288F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.248F;
			// 
			// textBox31
			// 
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 7.581F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox31.Text = "A";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.1140001F;
			// 
			// gfSucursal
			// 
			this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSucursal,
            this.textBox45,
            this.txtTotalSucursalImporte,
            this.textBox47,
            this.textBox48});
			this.gfSucursal.Height = 0.25F;
			this.gfSucursal.Name = "gfSucursal";
			this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
			// 
			// txtTotalSucursal
			// 
			this.txtTotalSucursal.Height = 0.15F;
			this.txtTotalSucursal.Left = 3.121F;
			this.txtTotalSucursal.Name = "txtTotalSucursal";
			this.txtTotalSucursal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalSucursal.Text = "Total Sucursal:";
			this.txtTotalSucursal.Top = 0F;
			this.txtTotalSucursal.Width = 4.44F;
			// 
			// textBox45
			// 
			this.textBox45.DataField = "ArticuloId";
			this.textBox45.Height = 0.15F;
			this.textBox45.Left = 2.351F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox45.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox45.SummaryGroup = "ghSucursal";
			this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox45.Text = null;
			this.textBox45.Top = 0F;
			this.textBox45.Visible = false;
			this.textBox45.Width = 0.7390001F;
			// 
			// txtTotalSucursalImporte
			// 
			this.txtTotalSucursalImporte.Height = 0.15F;
			this.txtTotalSucursalImporte.Left = 7.580999F;
			this.txtTotalSucursalImporte.Name = "txtTotalSucursalImporte";
			this.txtTotalSucursalImporte.OutputFormat = resources.GetString("txtTotalSucursalImporte.OutputFormat");
			this.txtTotalSucursalImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalSucursalImporte.Text = null;
			this.txtTotalSucursalImporte.Top = 0F;
			this.txtTotalSucursalImporte.Width = 0.77F;
			// 
			// textBox47
			// 
			this.textBox47.Height = 0.15F;
			this.textBox47.Left = 0.3680003F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox47.Text = "Total Registros Sucursal:";
			this.textBox47.Top = 0F;
			this.textBox47.Visible = false;
			this.textBox47.Width = 1.93F;
			// 
			// textBox48
			// 
			this.textBox48.Height = 0.15F;
			this.textBox48.Left = 8.370999F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox48.Text = "A";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.09300111F;
			// 
			// ghChofer
			// 
			this.ghChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtChoferNombre,
            this.txtChoferClave,
            this.textBox4,
            this.txtChoferComision,
            this.txtChoferId,
            this.txtTipoChoferAyudante});
			this.ghChofer.DataField = "ChoferId";
			this.ghChofer.Height = 0.17F;
			this.ghChofer.Name = "ghChofer";
			this.ghChofer.Format += new System.EventHandler(this.ghChofer_Format);
			// 
			// txtChoferNombre
			// 
			this.txtChoferNombre.DataField = "ChoferNombre";
			this.txtChoferNombre.Height = 0.15F;
			this.txtChoferNombre.Left = 0.5560001F;
			this.txtChoferNombre.Name = "txtChoferNombre";
			this.txtChoferNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtChoferNombre.Text = null;
			this.txtChoferNombre.Top = 0F;
			this.txtChoferNombre.Width = 7.005F;
			// 
			// txtChoferClave
			// 
			this.txtChoferClave.DataField = "ChoferClave";
			this.txtChoferClave.Height = 0.15F;
			this.txtChoferClave.Left = 0.01999998F;
			this.txtChoferClave.Name = "txtChoferClave";
			this.txtChoferClave.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtChoferClave.Text = null;
			this.txtChoferClave.Top = 0F;
			this.txtChoferClave.Width = 0.516F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 8.371F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox4.Text = "A";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.09300016F;
			// 
			// txtChoferComision
			// 
			this.txtChoferComision.Height = 0.15F;
			this.txtChoferComision.Left = 7.581F;
			this.txtChoferComision.Name = "txtChoferComision";
			this.txtChoferComision.OutputFormat = resources.GetString("txtChoferComision.OutputFormat");
			this.txtChoferComision.Style = "font-size: 7pt; font-weight: normal; text-align: right";
			this.txtChoferComision.Text = null;
			this.txtChoferComision.Top = 0F;
			this.txtChoferComision.Width = 0.7700007F;
			// 
			// txtChoferId
			// 
			this.txtChoferId.DataField = "ChoferId";
			this.txtChoferId.Height = 0.15F;
			this.txtChoferId.Left = 0.02F;
			this.txtChoferId.Name = "txtChoferId";
			this.txtChoferId.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtChoferId.Text = null;
			this.txtChoferId.Top = 1.004F;
			this.txtChoferId.Visible = false;
			this.txtChoferId.Width = 5.578F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.02F;
			this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.15F;
			this.line1.Width = 8.330999F;
			this.line1.X1 = 0.02F;
			this.line1.X2 = 8.351F;
			this.line1.Y1 = 0.15F;
			this.line1.Y2 = 0.15F;
			// 
			// gfChofer
			// 
			this.gfChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtChoferAyudante,
            this.txtTotalChofer,
            this.textBox43,
            this.line3});
			this.gfChofer.Height = 0.25F;
			this.gfChofer.Name = "gfChofer";
			this.gfChofer.Format += new System.EventHandler(this.gfChofer_Format);
			// 
			// txtChoferAyudante
			// 
			this.txtChoferAyudante.Height = 0.15F;
			this.txtChoferAyudante.Left = 0.02F;
			this.txtChoferAyudante.Name = "txtChoferAyudante";
			this.txtChoferAyudante.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtChoferAyudante.Text = "Total Chofer/Ayudante:";
			this.txtChoferAyudante.Top = 0.02F;
			this.txtChoferAyudante.Width = 7.541F;
			// 
			// txtTotalChofer
			// 
			this.txtTotalChofer.Height = 0.15F;
			this.txtTotalChofer.Left = 7.581F;
			this.txtTotalChofer.Name = "txtTotalChofer";
			this.txtTotalChofer.OutputFormat = resources.GetString("txtTotalChofer.OutputFormat");
			this.txtTotalChofer.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtTotalChofer.Text = null;
			this.txtTotalChofer.Top = 0.02F;
			this.txtTotalChofer.Width = 0.77F;
			// 
			// textBox43
			// 
			this.textBox43.Height = 0.15F;
			this.textBox43.Left = 8.371F;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox43.Text = "A";
			this.textBox43.Top = 0.02F;
			this.textBox43.Width = 0.09300041F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 0.02F;
			this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 8.351F;
			this.line3.X1 = 0.02F;
			this.line3.X2 = 8.371F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEtiquetaGranTotal,
            this.textBox55,
            this.txtEtiquetaGranImporte,
            this.textBox57,
            this.textBox58});
			this.reportFooter1.Height = 0.25F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// txtEtiquetaGranTotal
			// 
			this.txtEtiquetaGranTotal.Height = 0.15F;
			this.txtEtiquetaGranTotal.Left = 3.121F;
			this.txtEtiquetaGranTotal.Name = "txtEtiquetaGranTotal";
			this.txtEtiquetaGranTotal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtEtiquetaGranTotal.Text = "Total:";
			this.txtEtiquetaGranTotal.Top = 0F;
			this.txtEtiquetaGranTotal.Width = 4.44F;
			// 
			// textBox55
			// 
			this.textBox55.DataField = "ArticuloId";
			this.textBox55.DistinctField = "ArticuloId";
			this.textBox55.Height = 0.15F;
			this.textBox55.Left = 2.351F;
			this.textBox55.Name = "textBox55";
			this.textBox55.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Visible = false;
			this.textBox55.Width = 0.7390001F;
			// 
			// txtEtiquetaGranImporte
			// 
			this.txtEtiquetaGranImporte.Height = 0.15F;
			this.txtEtiquetaGranImporte.Left = 7.581F;
			this.txtEtiquetaGranImporte.Name = "txtEtiquetaGranImporte";
			this.txtEtiquetaGranImporte.OutputFormat = resources.GetString("txtEtiquetaGranImporte.OutputFormat");
			this.txtEtiquetaGranImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.txtEtiquetaGranImporte.Text = null;
			this.txtEtiquetaGranImporte.Top = 0F;
			this.txtEtiquetaGranImporte.Width = 0.77F;
			// 
			// textBox57
			// 
			this.textBox57.Height = 0.15F;
			this.textBox57.Left = 0.368F;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-size: 7pt; font-weight: bold; text-align: right";
			this.textBox57.Text = "Total Registros:";
			this.textBox57.Top = 0F;
			this.textBox57.Visible = false;
			this.textBox57.Width = 1.93F;
			// 
			// textBox58
			// 
			this.textBox58.Height = 0.15F;
			this.textBox58.Left = 8.371F;
			this.textBox58.Name = "textBox58";
			this.textBox58.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox58.Text = "A";
			this.textBox58.Top = 0F;
			this.textBox58.Width = 0.09300041F;
			// 
			// ghFactura
			// 
			this.ghFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerieFolio,
            this.txtFacturaImporte,
            this.txtClienteNombre,
            this.txtClienteClave,
            this.txtFecha,
            this.textBox19,
            this.txtSerie,
            this.txtFolio,
            this.txtFacturaId});
			this.ghFactura.DataField = "FacturaId";
			this.ghFactura.Height = 0.1625F;
			this.ghFactura.Name = "ghFactura";
			this.ghFactura.Format += new System.EventHandler(this.ghFactura_Format);
			// 
			// txtFacturaId
			// 
			this.txtFacturaId.DataField = "FacturaId";
			this.txtFacturaId.Height = 0.15F;
			this.txtFacturaId.Left = 0.611F;
			this.txtFacturaId.Name = "txtFacturaId";
			this.txtFacturaId.Style = "font-size: 7pt; font-weight: bold; text-align: center";
			this.txtFacturaId.Text = null;
			this.txtFacturaId.Top = 1.075F;
			this.txtFacturaId.Visible = false;
			this.txtFacturaId.Width = 0.571F;
			// 
			// gfFactura
			// 
			this.gfFactura.Height = 0F;
			this.gfFactura.Name = "gfFactura";
			// 
			// ghSalida
			// 
			this.ghSalida.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFolioSalida,
            this.textBox5,
            this.txtDestinoForaneoComision,
            this.textBox7,
            this.textBox8,
            this.line1,
            this.txtEntradaId,
            this.txtParticipantes});
			this.ghSalida.DataField = "FolioSalida";
			this.ghSalida.Height = 0.17F;
			this.ghSalida.Name = "ghSalida";
			this.ghSalida.Format += new System.EventHandler(this.ghSalida_Format);
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 8.371F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "color: White; font-size: 7pt; font-weight: bold";
			this.textBox7.Text = "A";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.09300014F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "FechaSalida";
			this.textBox8.Height = 0.15F;
			this.textBox8.Left = 0.611F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-size: 7pt; font-weight: normal; text-align: left";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.5289999F;
			// 
			// txtEntradaId
			// 
			this.txtEntradaId.DataField = "EntradaId";
			this.txtEntradaId.Height = 0.15F;
			this.txtEntradaId.Left = 0.02F;
			this.txtEntradaId.Name = "txtEntradaId";
			this.txtEntradaId.Style = "font-size: 7pt; font-weight: normal; text-align: center";
			this.txtEntradaId.Text = null;
			this.txtEntradaId.Top = 1.015F;
			this.txtEntradaId.Visible = false;
			this.txtEntradaId.Width = 0.5710001F;
			// 
			// gfSalida
			// 
			this.gfSalida.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptCargasAdicionales});
			this.gfSalida.Height = 0.17F;
			this.gfSalida.Name = "gfSalida";
			this.gfSalida.Format += new System.EventHandler(this.gfSalida_Format);
			// 
			// subRptCargasAdicionales
			// 
			this.subRptCargasAdicionales.CloseBorder = false;
			this.subRptCargasAdicionales.Height = 0.17F;
			this.subRptCargasAdicionales.Left = 0F;
			this.subRptCargasAdicionales.Name = "subRptCargasAdicionales";
			this.subRptCargasAdicionales.Report = null;
			this.subRptCargasAdicionales.ReportName = "subRptCargasAdicionales";
			this.subRptCargasAdicionales.Top = 0F;
			this.subRptCargasAdicionales.Width = 8.444F;
			// 
			// txtTipoChoferAyudante
			// 
			this.txtTipoChoferAyudante.DataField = "TipoChoferAyudante";
			this.txtTipoChoferAyudante.Height = 0.15F;
			this.txtTipoChoferAyudante.Left = 0.02F;
			this.txtTipoChoferAyudante.Name = "txtTipoChoferAyudante";
			this.txtTipoChoferAyudante.Style = "font-size: 7pt; font-weight: bold; text-align: left";
			this.txtTipoChoferAyudante.Text = null;
			this.txtTipoChoferAyudante.Top = 1.2165F;
			this.txtTipoChoferAyudante.Visible = false;
			this.txtTipoChoferAyudante.Width = 5.578F;
			// 
			// txtParticipantes
			// 
			this.txtParticipantes.DataField = "Participantes";
			this.txtParticipantes.Height = 0.15F;
			this.txtParticipantes.Left = 0.02F;
			this.txtParticipantes.Name = "txtParticipantes";
			this.txtParticipantes.Style = "font-size: 7pt; font-weight: normal; text-align: left";
			this.txtParticipantes.Text = null;
			this.txtParticipantes.Top = 1.185F;
			this.txtParticipantes.Visible = false;
			this.txtParticipantes.Width = 0.5710001F;
			// 
			// rptComisionesVentasEntregadasForaneas
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.521001F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.ghTitulos);
			this.Sections.Add(this.ghEmpresa);
			this.Sections.Add(this.ghSucursal);
			this.Sections.Add(this.ghChofer);
			this.Sections.Add(this.ghSalida);
			this.Sections.Add(this.ghFactura);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.gfFactura);
			this.Sections.Add(this.gfSalida);
			this.Sections.Add(this.gfChofer);
			this.Sections.Add(this.gfSucursal);
			this.Sections.Add(this.gfEmpresa);
			this.Sections.Add(this.gfTitulos);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
						"font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
						"c", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFacturaImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDestinoForaneoComision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTituloSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferComision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChoferAyudante)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalChofer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFacturaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoChoferAyudante)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtParticipantes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        public rptComisionesVentasEntregadasForaneas(string nombreEmpresa, rptComisionesVentasEntregadasUI rptParametros, List<object> listaCargasAdicionales)
        {
            // Must run first, because every following line reconfigures sections and boxes it
            // creates.
            InitializeComponent();
            _fontRegular = new Font("Arial", 7, FontStyle.Regular);
            _fontBold = new Font("Arial", 7, FontStyle.Bold);
            _totalComision = 0;
            _nombreEmpresa = nombreEmpresa;
            _rptParametros = rptParametros;
            // Contenido 4 or 6 gives the detailed layout; any other value gives one line per
            // driver.
            _esDetalle = _rptParametros.Contenido == 4 || _rptParametros.Contenido == 6;
            _esEmpresaSucursal = _rptParametros.Orden == 1 ? true : false;
            _listaCargasAdicionales = listaCargasAdicionales;

            detail.Visible = _esDetalle;
            ghFactura.Visible = _esDetalle;
            gfFactura.Visible = _esDetalle;
            // With an empty DataField the hidden invoice group has no field to break on in summary
            // mode.
            ghFactura.DataField = _esDetalle ? "FacturaId" : "";
            txtChoferClave.Font = _esDetalle ? _fontBold : _fontRegular;
            txtChoferNombre.Font = _esDetalle ? _fontBold : _fontRegular;
            // In summary mode gfChofer is hidden, so the driver total is shown in this header box
            // instead; the detailed layout prints it in the footer.
            txtChoferComision.Visible = !_esDetalle;

            // The summary height fits only the top caption row (Chofer, Nombre, Comisión at 0.04);
            // the detailed layout needs all three rows.
            ghTitulos.Height = _esDetalle ? 0.5f : 0.19f;

            gfChofer.Visible = _esDetalle;
            
            ghSalida.Visible = _esDetalle;
            gfSalida.Visible = _esDetalle;

            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            // Same unbinding as the invoice group: hidden company and branch groups get no break
            // field.
            ghEmpresa.DataField = _esEmpresaSucursal ? "EmpresaId" : "";
            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = _esEmpresaSucursal ? "SucursalId" : "";

            if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SinSerialHojasStock)
            {
                // Unbound, the box shows only what ghSalida_Format computes from the additional
                // charges for each exit.
                txtDestinoForaneoComision.DataField = "";
            }
        }

        /// <summary>
        /// Visibility is set per company group: hidden when the bound name equals _nombreEmpresa,
        /// shown otherwise. The company total resets in both cases.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_esEmpresaSucursal)
            {
                if (txtEmpresaNombre.Text == _nombreEmpresa)
                {
                    ghEmpresa.Visible = false;
                }
                else
                {
                    ghEmpresa.Visible = true;
                }
            }
            _empresaComision = 0;
        }

        /// <summary>
        /// Branch total starts again at zero for each branch group.
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            _sucursalComision = 0;
        }

        /// <summary>
        /// Computes the driver's whole commission in advance by scanning the full data source for
        /// this driver's rows, because the header is formatted before any of the driver's exits.
        /// </summary>
        private void ghChofer_Format(object sender, EventArgs e)
        {
            _choferComision = 0;
            if (DataSource != null)
            {
                var _reportData = (List<rptComisionEntrega>)DataSource;
                // The unboxing cast requires ChoferId to be bound as an int. Matched rows keep
                // data-source order.
                var rowsChofer = _reportData.Where(f => f.ChoferId == (int)txtChoferId.Value).ToList();
                // A row counts only when its FolioSalida differs from the previous matched row, so
                // consecutive rows of one exit count once. Example: folios 10, 10, 11 give two
                // additions. A first row with folio 0 would not count.
                int _foliosalida = 0;
                foreach(var _comision in rowsChofer)
                {
                    if(_foliosalida != _comision.FolioSalida)
                    {
                        _foliosalida = _comision.FolioSalida;
                        // For SinSerialHojasStock the charges are added to all four accumulators
                        // here. ghSalida_Format adds nothing for this type, so this is where its
                        // totals grow.
                        if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SinSerialHojasStock && _listaCargasAdicionales != null)
                        {
                            var listaCargasAdicionales = _listaCargasAdicionales.Where(f => ((dynamic)f).EntradaId == _comision.EntradaId).ToList();
                            if (listaCargasAdicionales.Count > 0)
                            {
                                foreach (dynamic _pago in listaCargasAdicionales)
                                {
                                    decimal _pagoComision = ObtenerComisionCargoAdicional(Convert.ToBoolean(_pago.ConceptoCargaSoloChofer), _comision.TipoChoferAyudante, Convert.ToDecimal(_pago.ConceptoCargaImporteComision), _comision.Participantes);
                                    _choferComision += _pagoComision;
                                    _totalComision = _totalComision + _pagoComision;
                                    _sucursalComision = _sucursalComision + _pagoComision;
                                    _empresaComision = _empresaComision + _pagoComision;
                                }
                            }
                        }
                        else
                        {
                            // Other report types add the per-exit DestinoForaneoComision to the
                            // driver total only.
                            _choferComision += _comision.DestinoForaneoComision;
                        }
                        
                    }
                }
                // Written before the reset below, so the summary header shows the precomputed
                // amount.
                txtChoferComision.Value = _choferComision;
                
            }
            // ghSalida_Format rebuilds the driver total one exit at a time for this type, so
            // without this reset the footer would double it. Example: exits of 50 and 70 give 120
            // in the header; the total then goes to 0, gets 50 and then 70 added, and the footer
            // prints 120.
            if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SoloDestinosForaneos)
            {
                _choferComision = 0;
            }
            
        }

        private void ghSalida_Format(object sender, EventArgs e)
        {
            // Runs once per FolioSalida group. For SoloDestinosForaneos the bound exit commission
            // feeds all four accumulators; Convert.ToDecimal turns a null Value into 0.
            if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SoloDestinosForaneos)
            {
                decimal _choferDestinoForaneoCargaAdicional = Convert.ToDecimal(txtDestinoForaneoComision.Value);
                _choferComision += _choferDestinoForaneoCargaAdicional;
                _sucursalComision += _choferDestinoForaneoCargaAdicional;
                _empresaComision += _choferDestinoForaneoCargaAdicional;
                _totalComision += _choferDestinoForaneoCargaAdicional;
            }
            else if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SinSerialHojasStock)
            {
                // For SinSerialHojasStock only the displayed exit commission is replaced; the
                // accumulators were already filled by ghChofer_Format.
                if (_listaCargasAdicionales != null)
                {
                    var listaCargasAdicionales = _listaCargasAdicionales.Where(f => ((dynamic)f).EntradaId == Convert.ToInt64(txtEntradaId.Value)).ToList();
                    // Type 0 is used when no TipoChoferAyudante value is bound.
                    enumTipoChoferAyudante _tipo = 0;
                    if (txtTipoChoferAyudante.Value != null)
                    {
                        _tipo = (enumTipoChoferAyudante)txtTipoChoferAyudante.Value;
                    }
                    decimal _choferDestinoForaneoCargaAdicional = 0;
                    if (listaCargasAdicionales.Count > 0)
                    {
                        foreach (dynamic _pago in listaCargasAdicionales)
                        {
                            _choferDestinoForaneoCargaAdicional += ObtenerComisionCargoAdicional(Convert.ToBoolean(_pago.ConceptoCargaSoloChofer), _tipo, Convert.ToDecimal(_pago.ConceptoCargaImporteComision), Convert.ToInt32(txtParticipantes.Value));
                        }
                    }
                    // Assigned even when nothing matches, so the box then shows 0.
                    txtDestinoForaneoComision.Value = _choferDestinoForaneoCargaAdicional;
                }
            }
        }

        private void ghFactura_Format(object sender, EventArgs e)
        {
            // Joins the hidden serie and folio values with no separator, so serie "A" and folio
            // 123 give "A123". When serie is null, txtSerieFolio is not assigned here.
            if (txtSerie.Value != null)
            {
                txtSerieFolio.Value = string.Format("{0}{1}", txtSerie.Value.ToString(), txtFolio.Value.ToString());     
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {

        }

        private void gfChofer_Format(object sender, EventArgs e)
        {
            // Shows the driver accumulator after all of the driver's exits have been formatted.
            txtTotalChofer.Value = _choferComision;
        }

        private void gfSalida_Format(object sender, EventArgs e)
        {
            // Repeats the ghSalida_Format share calculation for this exit's EntradaId, storing
            // each share on its item as pagoComision so the subreport's rows carry it. A new
            // subreport instance is created for each exit that has charges.
            if (_rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.SinSerialHojasStock)
            {
                if (_listaCargasAdicionales != null)
                {
                    var listaCargasAdicionales = _listaCargasAdicionales.Where(f => ((dynamic)f).EntradaId == Convert.ToInt64(txtEntradaId.Value)).ToList();
                    enumTipoChoferAyudante _tipo = 0;
                    if (txtTipoChoferAyudante.Value != null)
                    {
                        _tipo = (enumTipoChoferAyudante)txtTipoChoferAyudante.Value;
                    }
                    if (listaCargasAdicionales.Count > 0)
                    {
                        decimal _choferDestinoForaneoCargaAdicional = 0;
                        foreach (dynamic _pago in listaCargasAdicionales)
                        {
                            _pago.pagoComision = ObtenerComisionCargoAdicional(Convert.ToBoolean(_pago.ConceptoCargaSoloChofer), _tipo, Convert.ToDecimal(_pago.ConceptoCargaImporteComision), Convert.ToInt32(txtParticipantes.Value));
                            _choferDestinoForaneoCargaAdicional += _pago.pagoComision;
                        }
                        // The subreport is shown only when the shares sum above zero, for example
                        // when all matched charges are solo-driver and this row is a helper. It is
                        // hidden when nothing matches at all.
                        if (_choferDestinoForaneoCargaAdicional > 0)
                        {
                            var _rpt = new rubrptCargasAdicionales();
                            _rpt.DataSource = listaCargasAdicionales;
                            subRptCargasAdicionales.Report = _rpt;
                            subRptCargasAdicionales.Visible = true;
                        }
                        else
                        {
                            subRptCargasAdicionales.Visible = false;
                        }
                    }
                    else
                    {
                        subRptCargasAdicionales.Visible = false;
                    }
                }
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            // Prints the branch accumulator as each branch closes.
            txtTotalSucursalImporte.Value = _sucursalComision;
        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            // Prints the company accumulator as each company closes.
            txtTotalEmpresaImporte.Value = _empresaComision;
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            // Prints the grand total accumulated since construction.
            txtEtiquetaGranImporte.Value = _totalComision;
        }

        /// <summary>
        /// Returns one participant's share of a charge. Example: a shared charge of 300 with 3
        /// participants pays 100, while a solo-driver charge pays only a Chofer. Any other
        /// combination returns 0.
        /// </summary>
        private decimal ObtenerComisionCargoAdicional(bool _soloChofer, enumTipoChoferAyudante _tipo, decimal ConceptoCargaImporteComision, int participantes)
        {
            decimal _pagoCargoAdicional = 0;
            // A solo-driver charge pays its full amount only to the Chofer type; helpers get 0
            // from it.
            if (_soloChofer && _tipo == enumTipoChoferAyudante.Chofer)
            {
                _pagoCargoAdicional = ConceptoCargaImporteComision;
            }

            if (!_soloChofer)
            {
                // The split also requires the current value of the txtParticipantes box to be
                // positive, not only the argument. A zero count leaves 0, so the division never
                // runs with a zero divisor.
                if (Convert.ToInt32(txtParticipantes.Value) > 0 && participantes > 0)
                { 
                    _pagoCargoAdicional = ConceptoCargaImporteComision / participantes;
                }
            }


            return _pagoCargoAdicional;
        }
    }
}
