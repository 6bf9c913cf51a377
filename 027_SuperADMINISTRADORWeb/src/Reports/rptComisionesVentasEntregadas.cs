/*
 * Lays out a commission report for delivered sales and decides at run time which grouping levels,
 * columns and totals appear. Rows nest by company, branch, driver, invoice and article, following
 * the order the sections are added in InitializeComponent. The constructor reads the parameter
 * object and hides groups, clears their DataField, moves amount columns or drops bold fonts.
 * Format handlers then build the series/folio text, hide the company header when it repeats the
 * given company name, and show company and grand totals only when the data holds more than one
 * branch or company. Those two handlers need DataSource to be a List<rptComisionEntrega>.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptComisionesVentasEntregadas.
	/// </summary>
	public class rptComisionesVentasEntregadas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// No resources of its own are released here; disposal is left to the base report.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code

		/// <summary>
		/// The detail band has zero height, so each visible article line comes from the ghArticulo
		/// header, not from detail rows.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// ghTitulos has no DataField and repeats on every page, so it acts as the column-title
        /// band.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghChofer;
        private DataDynamics.ActiveReports.GroupFooter gfChofer;
        private DataDynamics.ActiveReports.GroupHeader ghFactura;
        private DataDynamics.ActiveReports.GroupFooter gfFactura;
        private DataDynamics.ActiveReports.TextBox txtHeaderArticulo;
        private DataDynamics.ActiveReports.TextBox txtHeaderArticuloNombre;
        private DataDynamics.ActiveReports.TextBox txtHeaderComision;
        private DataDynamics.ActiveReports.TextBox txtHeaderCantidad;
        private DataDynamics.ActiveReports.TextBox txtHeaderImporte;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox17;
        /// <summary>
        /// Bound to EmpresaId but drawn in white; gfEmpresa_Format parses its Text to learn which
        /// company the current footer belongs to.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.TextBox txtChoferNombre;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox txtChoferClave;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtHeaderFolioSalida;
        private DataDynamics.ActiveReports.TextBox txtTituloSerieFolio;
        private DataDynamics.ActiveReports.TextBox txtCliente;
        private DataDynamics.ActiveReports.TextBox txtHeaderClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtFolioSalida;
        /// <summary>
        /// Has no DataField; ghFactura_Format fills it from the hidden txtSerie and txtFolio boxes.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSerieFolio;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtFacturaImporte;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtFacturaId;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtArticuloComision;
        private DataDynamics.ActiveReports.TextBox txtArticuloCantidad;
        private DataDynamics.ActiveReports.TextBox txtGHArticuloImporte;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaGranTotal;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaGranImporte;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaImporte;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalImporte;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox txtChoferAyudante;
        private DataDynamics.ActiveReports.TextBox txtTotalChofer;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.TextBox txtFolio;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.GroupHeader ghArticulo;
        private DataDynamics.ActiveReports.GroupFooter gfArticulo;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox txtArticuloImporte;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox66;
        /// <summary>
        /// Per-driver Importe subtotal drawn in the driver header; the constructor shows it only
        /// when OrdenadoPor is 1, where it takes the place of the gfChofer footer.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtChoferImporte;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtParticipantes;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        /// <summary>
        /// Company name given to the constructor; ghEmpresa_Format hides any company header whose
        /// name equals it.
        /// </summary>
        private string _nombreEmpresa;
        private Core.rptComisionesVentasEntregadasUI _rptParametros;
        /// <summary>
        /// Set to false when Orden is 2. gfEmpresa_Format and reportFooter1_Format then leave
        /// visibility unchanged, because the company and branch groups are removed.
        /// </summary>
        private bool _mostrarEmpresaSucursal;

        /// <summary>
        /// Builds the bands and controls and sets their grouping fields and summaries. The order of
        /// Sections.Add sets the nesting from titles down to articles, with footers in reverse
        /// order. Summary boxes total Importe, or count ArticuloId, over the group named in
        /// SummaryGroup.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComisionesVentasEntregadas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloComision = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtGHArticuloImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtEtiquetaGranTotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaGranImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderArticuloNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderComision = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderFolioSalida = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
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
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursalImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.ghChofer = new DataDynamics.ActiveReports.GroupHeader();
            this.txtChoferNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtChoferClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtChoferImporte = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.gfChofer = new DataDynamics.ActiveReports.GroupFooter();
            this.txtChoferAyudante = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalChofer = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.ghFactura = new DataDynamics.ActiveReports.GroupHeader();
            this.txtFolioSalida = new DataDynamics.ActiveReports.TextBox();
            this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtFacturaImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtFacturaId = new DataDynamics.ActiveReports.TextBox();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.txtFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFecha = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtParticipantes = new DataDynamics.ActiveReports.TextBox();
            this.gfFactura = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.ghArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.gfArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloComision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGHArticuloImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderComision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferAyudante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalChofer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParticipantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox23
            // 
            this.textBox23.DataField = "ArticuloClave";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.01999998F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 2.198F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "ArticuloNombre";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 2.251F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 3.623F;
            // 
            // txtArticuloComision
            // 
            this.txtArticuloComision.DataField = "Comision";
            this.txtArticuloComision.Height = 0.14F;
            this.txtArticuloComision.Left = 5.915F;
            this.txtArticuloComision.Name = "txtArticuloComision";
            this.txtArticuloComision.OutputFormat = resources.GetString("txtArticuloComision.OutputFormat");
            this.txtArticuloComision.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtArticuloComision.Text = null;
            this.txtArticuloComision.Top = 0F;
            this.txtArticuloComision.Width = 0.5079999F;
            // 
            // txtArticuloCantidad
            // 
            this.txtArticuloCantidad.DataField = "Cantidad";
            this.txtArticuloCantidad.Height = 0.14F;
            this.txtArticuloCantidad.Left = 6.443001F;
            this.txtArticuloCantidad.Name = "txtArticuloCantidad";
            this.txtArticuloCantidad.OutputFormat = resources.GetString("txtArticuloCantidad.OutputFormat");
            this.txtArticuloCantidad.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtArticuloCantidad.SummaryGroup = "ghArticulo";
            this.txtArticuloCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtArticuloCantidad.Text = null;
            this.txtArticuloCantidad.Top = 0F;
            this.txtArticuloCantidad.Width = 0.77F;
            // 
            // txtGHArticuloImporte
            // 
            this.txtGHArticuloImporte.DataField = "Importe";
            this.txtGHArticuloImporte.Height = 0.14F;
            this.txtGHArticuloImporte.Left = 7.233F;
            this.txtGHArticuloImporte.Name = "txtGHArticuloImporte";
            this.txtGHArticuloImporte.OutputFormat = resources.GetString("txtGHArticuloImporte.OutputFormat");
            this.txtGHArticuloImporte.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtGHArticuloImporte.SummaryGroup = "ghArticulo";
            this.txtGHArticuloImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGHArticuloImporte.Text = null;
            this.txtGHArticuloImporte.Top = 0F;
            this.txtGHArticuloImporte.Width = 0.77F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 8.022999F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox33.Text = "A";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.1140001F;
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
            this.reportFooter1.Height = 0.35F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // txtEtiquetaGranTotal
            // 
            this.txtEtiquetaGranTotal.Height = 0.15F;
            this.txtEtiquetaGranTotal.Left = 2.773F;
            this.txtEtiquetaGranTotal.Name = "txtEtiquetaGranTotal";
            this.txtEtiquetaGranTotal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtEtiquetaGranTotal.Text = "Total:";
            this.txtEtiquetaGranTotal.Top = 0.1F;
            this.txtEtiquetaGranTotal.Width = 4.44F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "ArticuloId";
            this.textBox55.DistinctField = "ArticuloId";
            this.textBox55.Height = 0.15F;
            this.textBox55.Left = 1.97F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 0.1F;
            this.textBox55.Visible = false;
            this.textBox55.Width = 0.77F;
            // 
            // txtEtiquetaGranImporte
            // 
            this.txtEtiquetaGranImporte.DataField = "Importe";
            this.txtEtiquetaGranImporte.Height = 0.15F;
            this.txtEtiquetaGranImporte.Left = 7.233F;
            this.txtEtiquetaGranImporte.Name = "txtEtiquetaGranImporte";
            this.txtEtiquetaGranImporte.OutputFormat = resources.GetString("txtEtiquetaGranImporte.OutputFormat");
            this.txtEtiquetaGranImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtEtiquetaGranImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtEtiquetaGranImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEtiquetaGranImporte.Text = null;
            this.txtEtiquetaGranImporte.Top = 0.1F;
            this.txtEtiquetaGranImporte.Width = 0.77F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.15F;
            this.textBox57.Left = 0.02000024F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox57.Text = "Total Registros:";
            this.textBox57.Top = 0.1F;
            this.textBox57.Visible = false;
            this.textBox57.Width = 1.93F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.15F;
            this.textBox58.Left = 8.023F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox58.Text = "A";
            this.textBox58.Top = 0.1F;
            this.textBox58.Width = 0.1140001F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderArticulo,
            this.txtHeaderArticuloNombre,
            this.txtHeaderComision,
            this.txtHeaderCantidad,
            this.txtHeaderImporte,
            this.textBox17,
            this.txtHeaderFolioSalida,
            this.txtTituloSerieFolio,
            this.txtCliente,
            this.txtHeaderClienteNombre,
            this.textBox59,
            this.textBox60,
            this.textBox14,
            this.textBox1});
            this.ghTitulos.Height = 0.35F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // txtHeaderArticulo
            // 
            this.txtHeaderArticulo.Height = 0.14F;
            this.txtHeaderArticulo.Left = 0.01999998F;
            this.txtHeaderArticulo.Name = "txtHeaderArticulo";
            this.txtHeaderArticulo.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderArticulo.Text = "Artículo";
            this.txtHeaderArticulo.Top = 0.02F;
            this.txtHeaderArticulo.Width = 2.198F;
            // 
            // txtHeaderArticuloNombre
            // 
            this.txtHeaderArticuloNombre.Height = 0.14F;
            this.txtHeaderArticuloNombre.Left = 2.251F;
            this.txtHeaderArticuloNombre.Name = "txtHeaderArticuloNombre";
            this.txtHeaderArticuloNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtHeaderArticuloNombre.Text = "Descripción";
            this.txtHeaderArticuloNombre.Top = 0.02F;
            this.txtHeaderArticuloNombre.Width = 3.623F;
            // 
            // txtHeaderComision
            // 
            this.txtHeaderComision.Height = 0.14F;
            this.txtHeaderComision.Left = 5.915F;
            this.txtHeaderComision.Name = "txtHeaderComision";
            this.txtHeaderComision.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderComision.Text = "Comisión";
            this.txtHeaderComision.Top = 0.02F;
            this.txtHeaderComision.Width = 0.5079999F;
            // 
            // txtHeaderCantidad
            // 
            this.txtHeaderCantidad.Height = 0.14F;
            this.txtHeaderCantidad.Left = 6.443001F;
            this.txtHeaderCantidad.Name = "txtHeaderCantidad";
            this.txtHeaderCantidad.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderCantidad.Text = "Cantidad";
            this.txtHeaderCantidad.Top = 0.02F;
            this.txtHeaderCantidad.Width = 0.77F;
            // 
            // txtHeaderImporte
            // 
            this.txtHeaderImporte.Height = 0.14F;
            this.txtHeaderImporte.Left = 7.233001F;
            this.txtHeaderImporte.Name = "txtHeaderImporte";
            this.txtHeaderImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtHeaderImporte.Text = "Importe Com.";
            this.txtHeaderImporte.Top = 0.02F;
            this.txtHeaderImporte.Width = 0.77F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 8.023001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox17.Text = "A";
            this.textBox17.Top = 0.02F;
            this.textBox17.Width = 0.1140001F;
            // 
            // txtHeaderFolioSalida
            // 
            this.txtHeaderFolioSalida.Height = 0.14F;
            this.txtHeaderFolioSalida.Left = 0.02F;
            this.txtHeaderFolioSalida.Name = "txtHeaderFolioSalida";
            this.txtHeaderFolioSalida.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtHeaderFolioSalida.Text = "Fol. Salida";
            this.txtHeaderFolioSalida.Top = 0.177F;
            this.txtHeaderFolioSalida.Width = 0.5710001F;
            // 
            // txtTituloSerieFolio
            // 
            this.txtTituloSerieFolio.Height = 0.14F;
            this.txtTituloSerieFolio.Left = 0.611F;
            this.txtTituloSerieFolio.Name = "txtTituloSerieFolio";
            this.txtTituloSerieFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtTituloSerieFolio.Text = "Serie/Folio";
            this.txtTituloSerieFolio.Top = 0.177F;
            this.txtTituloSerieFolio.Width = 0.5710001F;
            // 
            // txtCliente
            // 
            this.txtCliente.Height = 0.14F;
            this.txtCliente.Left = 1.751F;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtCliente.Text = "Cliente";
            this.txtCliente.Top = 0.177F;
            this.txtCliente.Width = 0.467F;
            // 
            // txtHeaderClienteNombre
            // 
            this.txtHeaderClienteNombre.Height = 0.14F;
            this.txtHeaderClienteNombre.Left = 2.251F;
            this.txtHeaderClienteNombre.Name = "txtHeaderClienteNombre";
            this.txtHeaderClienteNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtHeaderClienteNombre.Text = "Nombre";
            this.txtHeaderClienteNombre.Top = 0.177F;
            this.txtHeaderClienteNombre.Width = 3.623F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 6.443F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox59.Text = "Factura Importe";
            this.textBox59.Top = 0.177F;
            this.textBox59.Width = 0.77F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 1.202F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox60.Text = "Fecha";
            this.textBox60.Top = 0.177F;
            this.textBox60.Width = 0.529F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.915F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox14.Text = "Part.";
            this.textBox14.Top = 0.177F;
            this.textBox14.Width = 0.5079999F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 8.023001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox1.Text = "A";
            this.textBox1.Top = 0.177F;
            this.textBox1.Width = 0.1140001F;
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
            this.textBox30,
            this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.2F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox22
            // 
            this.textBox22.DataField = "EmpresaClave";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 0.02F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.05F;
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
            this.txtEmpresaNombre.Top = 0.05F;
            this.txtEmpresaNombre.Width = 5.586F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 5.915F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox30.Text = "A";
            this.textBox30.Top = 0.05F;
            this.textBox30.Width = 0.1140001F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.725F;
            this.txtEmpresaId.Width = 0.248F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalEmpresa,
            this.textBox50,
            this.txtTotalEmpresaImporte,
            this.textBox52,
            this.textBox53});
            this.gfEmpresa.Height = 0.35F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.Height = 0.15F;
            this.txtTotalEmpresa.Left = 2.773F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalEmpresa.Text = "Total Empresa:";
            this.txtTotalEmpresa.Top = 0.1F;
            this.txtTotalEmpresa.Width = 4.44F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "ArticuloId";
            this.textBox50.Height = 0.15F;
            this.textBox50.Left = 1.97F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox50.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox50.SummaryGroup = "ghEmpresa";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = null;
            this.textBox50.Top = 0.1F;
            this.textBox50.Visible = false;
            this.textBox50.Width = 0.77F;
            // 
            // txtTotalEmpresaImporte
            // 
            this.txtTotalEmpresaImporte.DataField = "Importe";
            this.txtTotalEmpresaImporte.Height = 0.15F;
            this.txtTotalEmpresaImporte.Left = 7.233F;
            this.txtTotalEmpresaImporte.Name = "txtTotalEmpresaImporte";
            this.txtTotalEmpresaImporte.OutputFormat = resources.GetString("txtTotalEmpresaImporte.OutputFormat");
            this.txtTotalEmpresaImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalEmpresaImporte.SummaryGroup = "ghEmpresa";
            this.txtTotalEmpresaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpresaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresaImporte.Text = null;
            this.txtTotalEmpresaImporte.Top = 0.1F;
            this.txtTotalEmpresaImporte.Width = 0.77F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.15F;
            this.textBox52.Left = 0.02000048F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox52.Text = "Total Registros Empresa:";
            this.textBox52.Top = 0.1F;
            this.textBox52.Visible = false;
            this.textBox52.Width = 1.93F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.15F;
            this.textBox53.Left = 8.023001F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox53.Text = "A";
            this.textBox53.Top = 0.1F;
            this.textBox53.Width = 0.1140001F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox31,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.2F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // textBox24
            // 
            this.textBox24.DataField = "EmpresaClave";
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 0.02F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox24.Text = null;
            this.textBox24.Top = 0.05F;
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
            this.textBox25.Top = 0.05F;
            this.textBox25.Width = 5.318F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "SucursalClave";
            this.textBox26.Height = 0.15F;
            this.textBox26.Left = 0.288F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.05F;
            this.textBox26.Width = 0.248F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.15F;
            this.textBox31.Left = 5.915F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox31.Text = "A";
            this.textBox31.Top = 0.05F;
            this.textBox31.Width = 0.1140001F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.15F;
            this.txtSucursalId.Left = 0.288F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 0.975F;
            this.txtSucursalId.Width = 0.248F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSucursal,
            this.textBox45,
            this.txtTotalSucursalImporte,
            this.textBox47,
            this.textBox48});
            this.gfSucursal.Height = 0.35F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.Height = 0.15F;
            this.txtTotalSucursal.Left = 2.773F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalSucursal.Text = "Total Sucursal:";
            this.txtTotalSucursal.Top = 0.1F;
            this.txtTotalSucursal.Width = 4.44F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "ArticuloId";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 2.003F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox45.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox45.SummaryGroup = "ghSucursal";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0.1F;
            this.textBox45.Visible = false;
            this.textBox45.Width = 0.77F;
            // 
            // txtTotalSucursalImporte
            // 
            this.txtTotalSucursalImporte.DataField = "Importe";
            this.txtTotalSucursalImporte.Height = 0.15F;
            this.txtTotalSucursalImporte.Left = 7.233F;
            this.txtTotalSucursalImporte.Name = "txtTotalSucursalImporte";
            this.txtTotalSucursalImporte.OutputFormat = resources.GetString("txtTotalSucursalImporte.OutputFormat");
            this.txtTotalSucursalImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalSucursalImporte.SummaryGroup = "ghSucursal";
            this.txtTotalSucursalImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucursalImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalImporte.Text = null;
            this.txtTotalSucursalImporte.Top = 0.1F;
            this.txtTotalSucursalImporte.Width = 0.77F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 0.02000022F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox47.Text = "Total Registros Sucursal:";
            this.textBox47.Top = 0.1F;
            this.textBox47.Visible = false;
            this.textBox47.Width = 1.93F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.15F;
            this.textBox48.Left = 8.023F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox48.Text = "A";
            this.textBox48.Top = 0.1F;
            this.textBox48.Width = 0.1140001F;
            // 
            // ghChofer
            // 
            this.ghChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtChoferNombre,
            this.textBox10,
            this.txtChoferClave,
            this.textBox12,
            this.txtChoferImporte,
            this.line1,
            this.line2});
            this.ghChofer.DataField = "ChoferId";
            this.ghChofer.Height = 0.2F;
            this.ghChofer.Name = "ghChofer";
            // 
            // txtChoferNombre
            // 
            this.txtChoferNombre.DataField = "ChoferNombre";
            this.txtChoferNombre.Height = 0.15F;
            this.txtChoferNombre.Left = 0.5560001F;
            this.txtChoferNombre.Name = "txtChoferNombre";
            this.txtChoferNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtChoferNombre.Text = null;
            this.txtChoferNombre.Top = 0.05F;
            this.txtChoferNombre.Width = 5.318F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 8.023001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox10.Text = "A";
            this.textBox10.Top = 0.05F;
            this.textBox10.Width = 0.1140001F;
            // 
            // txtChoferClave
            // 
            this.txtChoferClave.DataField = "ChoferClave";
            this.txtChoferClave.Height = 0.15F;
            this.txtChoferClave.Left = 0.02F;
            this.txtChoferClave.Name = "txtChoferClave";
            this.txtChoferClave.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtChoferClave.Text = null;
            this.txtChoferClave.Top = 0.05F;
            this.txtChoferClave.Width = 0.516F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "ChoferId";
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 0.5560001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox12.Text = null;
            this.textBox12.Top = 1.108F;
            this.textBox12.Width = 0.248F;
            // 
            // txtChoferImporte
            // 
            this.txtChoferImporte.DataField = "Importe";
            this.txtChoferImporte.Height = 0.15F;
            this.txtChoferImporte.Left = 7.233F;
            this.txtChoferImporte.Name = "txtChoferImporte";
            this.txtChoferImporte.OutputFormat = resources.GetString("txtChoferImporte.OutputFormat");
            this.txtChoferImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtChoferImporte.SummaryGroup = "ghChofer";
            this.txtChoferImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtChoferImporte.Text = null;
            this.txtChoferImporte.Top = 0.035F;
            this.txtChoferImporte.Width = 0.77F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.02F;
            this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.2F;
            this.line1.Width = 7.983F;
            this.line1.X1 = 0.02F;
            this.line1.X2 = 8.003F;
            this.line1.Y1 = 0.2F;
            this.line1.Y2 = 0.2F;
            // 
            // line2
            // 
            this.line2.Height = 0.0005000085F;
            this.line2.Left = 0.02F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.2015F;
            this.line2.Width = 5.25F;
            this.line2.X1 = 0.02F;
            this.line2.X2 = 5.27F;
            this.line2.Y1 = 0.202F;
            this.line2.Y2 = 0.2015F;
            // 
            // gfChofer
            // 
            this.gfChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtChoferAyudante,
            this.txtTotalChofer,
            this.textBox43,
            this.line3});
            this.gfChofer.Height = 0.35F;
            this.gfChofer.Name = "gfChofer";
            this.gfChofer.Format += new System.EventHandler(this.gfChofer_Format);
            // 
            // txtChoferAyudante
            // 
            this.txtChoferAyudante.Height = 0.15F;
            this.txtChoferAyudante.Left = 0.01999998F;
            this.txtChoferAyudante.Name = "txtChoferAyudante";
            this.txtChoferAyudante.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtChoferAyudante.Text = "Total Chofer/Ayudante:";
            this.txtChoferAyudante.Top = 0.1F;
            this.txtChoferAyudante.Width = 7.193F;
            // 
            // txtTotalChofer
            // 
            this.txtTotalChofer.DataField = "Importe";
            this.txtTotalChofer.Height = 0.15F;
            this.txtTotalChofer.Left = 7.233F;
            this.txtTotalChofer.Name = "txtTotalChofer";
            this.txtTotalChofer.OutputFormat = resources.GetString("txtTotalChofer.OutputFormat");
            this.txtTotalChofer.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalChofer.SummaryGroup = "ghChofer";
            this.txtTotalChofer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalChofer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalChofer.Text = null;
            this.txtTotalChofer.Top = 0.1F;
            this.txtTotalChofer.Width = 0.77F;
            // 
            // textBox43
            // 
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 8.023F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox43.Text = "A";
            this.textBox43.Top = 0.1F;
            this.textBox43.Width = 0.1140001F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 0.02F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.08000001F;
            this.line3.Width = 7.983F;
            this.line3.X1 = 0.02F;
            this.line3.X2 = 8.003F;
            this.line3.Y1 = 0.08000001F;
            this.line3.Y2 = 0.08000001F;
            // 
            // ghFactura
            // 
            this.ghFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFolioSalida,
            this.txtSerieFolio,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtFacturaImporte,
            this.textBox19,
            this.txtFacturaId,
            this.txtSerie,
            this.txtFolio,
            this.txtFecha,
            this.txtImporte,
            this.txtParticipantes});
            this.ghFactura.DataField = "FacturaId";
            this.ghFactura.Height = 0.2F;
            this.ghFactura.Name = "ghFactura";
            this.ghFactura.Format += new System.EventHandler(this.ghFactura_Format);
            // 
            // txtFolioSalida
            // 
            this.txtFolioSalida.DataField = "FolioSalida";
            this.txtFolioSalida.Height = 0.15F;
            this.txtFolioSalida.Left = 0.02F;
            this.txtFolioSalida.Name = "txtFolioSalida";
            this.txtFolioSalida.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtFolioSalida.Text = null;
            this.txtFolioSalida.Top = 0.05F;
            this.txtFolioSalida.Width = 0.5710001F;
            // 
            // txtSerieFolio
            // 
            this.txtSerieFolio.Height = 0.15F;
            this.txtSerieFolio.Left = 0.611F;
            this.txtSerieFolio.Name = "txtSerieFolio";
            this.txtSerieFolio.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtSerieFolio.Text = null;
            this.txtSerieFolio.Top = 0.05F;
            this.txtSerieFolio.Width = 0.571F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.DataField = "ClienteClave";
            this.txtClienteClave.Height = 0.15F;
            this.txtClienteClave.Left = 1.751F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtClienteClave.Text = null;
            this.txtClienteClave.Top = 0.05F;
            this.txtClienteClave.Width = 0.467F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.DataField = "ClienteNombre";
            this.txtClienteNombre.Height = 0.15F;
            this.txtClienteNombre.Left = 2.251F;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtClienteNombre.Text = null;
            this.txtClienteNombre.Top = 0.05F;
            this.txtClienteNombre.Width = 3.623F;
            // 
            // txtFacturaImporte
            // 
            this.txtFacturaImporte.DataField = "FacturaImporte";
            this.txtFacturaImporte.Height = 0.15F;
            this.txtFacturaImporte.Left = 6.443F;
            this.txtFacturaImporte.Name = "txtFacturaImporte";
            this.txtFacturaImporte.OutputFormat = resources.GetString("txtFacturaImporte.OutputFormat");
            this.txtFacturaImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtFacturaImporte.Text = null;
            this.txtFacturaImporte.Top = 0.05F;
            this.txtFacturaImporte.Width = 0.77F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.15F;
            this.textBox19.Left = 8.023001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox19.Text = "A";
            this.textBox19.Top = 0.05F;
            this.textBox19.Width = 0.1140001F;
            // 
            // txtFacturaId
            // 
            this.txtFacturaId.DataField = "FacturaId";
            this.txtFacturaId.Height = 0.15F;
            this.txtFacturaId.Left = 0.611F;
            this.txtFacturaId.Name = "txtFacturaId";
            this.txtFacturaId.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
            this.txtFacturaId.Text = null;
            this.txtFacturaId.Top = 0.9960001F;
            this.txtFacturaId.Width = 0.5710001F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "FacturaSerie";
            this.txtSerie.Height = 0.15F;
            this.txtSerie.Left = 0.591F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0.587F;
            this.txtSerie.Width = 0.571F;
            // 
            // txtFolio
            // 
            this.txtFolio.DataField = "FacturaFolio";
            this.txtFolio.Height = 0.15F;
            this.txtFolio.Left = 0.591F;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Style = "color: White; font-size: 7pt; font-weight: bold; text-align: left";
            this.txtFolio.Text = null;
            this.txtFolio.Top = 0.737F;
            this.txtFolio.Width = 0.571F;
            // 
            // txtFecha
            // 
            this.txtFecha.DataField = "FacturaFecha";
            this.txtFecha.Height = 0.15F;
            this.txtFecha.Left = 1.202F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            this.txtFecha.Text = null;
            this.txtFecha.Top = 0.05F;
            this.txtFecha.Width = 0.529F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.15F;
            this.txtImporte.Left = 7.233F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtImporte.SummaryGroup = "ghFactura";
            this.txtImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0.04999999F;
            this.txtImporte.Width = 0.77F;
            // 
            // txtParticipantes
            // 
            this.txtParticipantes.DataField = "Participantes";
            this.txtParticipantes.Height = 0.15F;
            this.txtParticipantes.Left = 5.915F;
            this.txtParticipantes.Name = "txtParticipantes";
            this.txtParticipantes.OutputFormat = resources.GetString("txtParticipantes.OutputFormat");
            this.txtParticipantes.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtParticipantes.Text = null;
            this.txtParticipantes.Top = 0.04999999F;
            this.txtParticipantes.Width = 0.5079999F;
            // 
            // gfFactura
            // 
            this.gfFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox38});
            this.gfFactura.Height = 0F;
            this.gfFactura.Name = "gfFactura";
            this.gfFactura.Visible = false;
            // 
            // textBox34
            // 
            this.textBox34.Height = 0.15F;
            this.textBox34.Left = 2.773F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox34.Text = "Total Factura:";
            this.textBox34.Top = 0.1F;
            this.textBox34.Width = 4.44F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "ArticuloId";
            this.textBox35.Height = 0.15F;
            this.textBox35.Left = 1.97F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox35.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox35.SummaryGroup = "ghFactura";
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0.1F;
            this.textBox35.Width = 0.77F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "Importe";
            this.textBox36.Height = 0.15F;
            this.textBox36.Left = 7.233F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox36.SummaryGroup = "ghFactura";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0.1F;
            this.textBox36.Width = 0.77F;
            // 
            // textBox37
            // 
            this.textBox37.Height = 0.15F;
            this.textBox37.Left = 0.02F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox37.Text = "Total Registros Factura:";
            this.textBox37.Top = 0.1F;
            this.textBox37.Width = 1.93F;
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 8.023001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox38.Text = "A";
            this.textBox38.Top = 0.1F;
            this.textBox38.Width = 0.1140001F;
            // 
            // ghArticulo
            // 
            this.ghArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.txtArticuloComision,
            this.txtArticuloCantidad,
            this.txtGHArticuloImporte,
            this.textBox33});
            this.ghArticulo.DataField = "ArticuloId";
            this.ghArticulo.Height = 0.14F;
            this.ghArticulo.Name = "ghArticulo";
            // 
            // gfArticulo
            // 
            this.gfArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.txtArticuloImporte,
            this.textBox65,
            this.textBox66});
            this.gfArticulo.Height = 0F;
            this.gfArticulo.Name = "gfArticulo";
            this.gfArticulo.Visible = false;
            this.gfArticulo.Format += new System.EventHandler(this.gfArticulo_Format);
            // 
            // textBox62
            // 
            this.textBox62.Height = 0.15F;
            this.textBox62.Left = 2.773F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox62.Text = "Total Factura:";
            this.textBox62.Top = 0.1F;
            this.textBox62.Width = 4.44F;
            // 
            // textBox63
            // 
            this.textBox63.DataField = "ArticuloId";
            this.textBox63.Height = 0.15F;
            this.textBox63.Left = 1.97F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox63.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox63.SummaryGroup = "ghArticulo";
            this.textBox63.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox63.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox63.Text = null;
            this.textBox63.Top = 0.1F;
            this.textBox63.Width = 0.77F;
            // 
            // txtArticuloImporte
            // 
            this.txtArticuloImporte.DataField = "Importe";
            this.txtArticuloImporte.Height = 0.15F;
            this.txtArticuloImporte.Left = 7.233F;
            this.txtArticuloImporte.Name = "txtArticuloImporte";
            this.txtArticuloImporte.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtArticuloImporte.SummaryGroup = "ghArticulo";
            this.txtArticuloImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtArticuloImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtArticuloImporte.Text = null;
            this.txtArticuloImporte.Top = 0.1F;
            this.txtArticuloImporte.Width = 0.77F;
            // 
            // textBox65
            // 
            this.textBox65.Height = 0.15F;
            this.textBox65.Left = 0.02F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox65.Text = "Total Registros Articulo:";
            this.textBox65.Top = 0.1F;
            this.textBox65.Width = 1.93F;
            // 
            // textBox66
            // 
            this.textBox66.Height = 0.15F;
            this.textBox66.Left = 8.023F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "color: White; font-size: 7pt; font-weight: bold";
            this.textBox66.Text = "A";
            this.textBox66.Top = 0.1F;
            this.textBox66.Width = 0.1140001F;
            // 
            // rptComisionesVentasEntregadas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.15625F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghChofer);
            this.Sections.Add(this.ghFactura);
            this.Sections.Add(this.ghArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfArticulo);
            this.Sections.Add(this.gfFactura);
            this.Sections.Add(this.gfChofer);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGHArticuloImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaGranImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderFolioSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChoferAyudante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalChofer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParticipantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion

        public rptComisionesVentasEntregadas(string nombreEmpresa, Core.rptComisionesVentasEntregadasUI rptParametros)
        {
            // Must run first, because every later step changes controls that InitializeComponent
            // creates.
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _rptParametros = rptParametros;
            _mostrarEmpresaSucursal = true;
            // OrdenadoPor 1 removes the invoice level. Clearing its DataField stops invoice
            // breaks, and the title band shrinks to 0.133 so only the first title row (top 0.02)
            // fits, not the second one at 0.177. The driver total then moves from the footer to
            // the header.
            if (_rptParametros.OrdenadoPor == 1)
            {
                this.ghTitulos.Height = 0.133F;
                this.ghFactura.Visible = false;
                this.ghFactura.DataField = "";
                this.gfFactura.Visible = false;
                this.txtChoferImporte.Visible = true;
                this.gfChofer.Visible = false;
            }
            else
            {
                this.txtChoferImporte.Visible = false;
                this.gfChofer.Visible = true;
            }
            // Orden 2 removes the company and branch levels. Clearing their DataField stops breaks
            // on EmpresaId and SucursalId; hiding the bands alone would still group the rows.
            if (_rptParametros.Orden == 2)
            {
                this.ghEmpresa.DataField = "";
                this.ghEmpresa.Visible = false;
                this.gfEmpresa.Visible = false;
                this.ghSucursal.DataField = "";
                this.ghSucursal.Visible = false;
                this.gfSucursal.Visible = false;
                _mostrarEmpresaSucursal = false;
            }
            // Contenido 1 shows no article lines, only the higher levels.
            if (_rptParametros.Contenido == 1)
            {
                this.ghArticulo.Visible = false;
                this.gfArticulo.Visible = false;
            }
            // Driver-only summary: amounts move left, driver text drops to regular 7pt, the
            // article titles are hidden and the dotted line under the driver header is removed.
            if (_rptParametros.OrdenadoPor == 1 && _rptParametros.Contenido == 1)
            {
                AlinearIzquierdaImporte();
                this.txtChoferClave.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
                this.txtChoferNombre.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
                this.txtChoferImporte.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);

                this.txtHeaderArticulo.Visible = false;
                this.txtHeaderArticuloNombre.Visible = false;
                this.txtHeaderComision.Visible = false;
                this.txtHeaderCantidad.Visible = false;

                this.line1.Visible = false;
            }
            // Invoice-level summary without articles. The first-row article titles are hidden, so
            // the amount title moves down to the second title row (y 0.177), keeping its x of
            // 7.233 over the amount column.
            if (_rptParametros.OrdenadoPor == 2 && _rptParametros.Contenido == 1)
            {
                QuitarNegritaFactura();
                this.txtHeaderArticulo.Visible = false;
                this.txtHeaderArticuloNombre.Visible = false;
                this.txtHeaderComision.Visible = false;
                this.txtHeaderCantidad.Visible = false;

                this.txtHeaderImporte.Location = new System.Drawing.PointF(7.233F, 0.177F);
            }
            // Driver grouping with articles: only the commission and quantity columns are hidden,
            // while each article line keeps its code, name and amount.
            if (_rptParametros.OrdenadoPor == 1 && _rptParametros.Contenido == 2)
            {
                AlinearIzquierdaImporte();

                this.txtHeaderComision.Visible = false;
                this.txtHeaderCantidad.Visible = false;
                this.txtArticuloComision.Visible = false;
                this.txtArticuloCantidad.Visible = false;
            }
            if (_rptParametros.OrdenadoPor == 2 && _rptParametros.Contenido == 2)
            {
                QuitarNegritaFactura();
            }
        }

        /// <summary>
        /// Moves every amount column to x 4.5. Total labels start at 2.773 and are narrowed to
        /// 1.69, so they end at 4.463, just left of the moved amounts. The header amount keeps the
        /// title row's Y by reading it from txtHeaderComision.
        /// </summary>
        private void AlinearIzquierdaImporte()
        {
            this.txtHeaderImporte.Location = new System.Drawing.PointF(4.5F, this.txtHeaderComision.Location.Y);

            this.txtEtiquetaGranTotal.Size = new System.Drawing.SizeF(1.69F, 0.15F);
            this.txtEtiquetaGranImporte.Location = new System.Drawing.PointF(4.5F, 0.1F);

            this.txtTotalSucursal.Size = new System.Drawing.SizeF(1.69F, 0.15F);
            this.txtTotalSucursalImporte.Location = new System.Drawing.PointF(4.5F, 0.1F);

            this.txtTotalEmpresa.Size = new System.Drawing.SizeF(1.69F, 0.15F);
            this.txtTotalEmpresaImporte.Location = new System.Drawing.PointF(4.5F, 0.1F);

            this.txtChoferImporte.Location = new System.Drawing.PointF(4.5F, 0.1F);

            this.txtGHArticuloImporte.Location = new System.Drawing.PointF(4.5F, 0.05F);
        }

        /// <summary>
        /// Replaces the bold styling of the invoice header fields with regular 7pt Arial. With no
        /// article lines under them, these rows are the finest level shown.
        /// </summary>
        private void QuitarNegritaFactura()
        {
            this.txtFolioSalida.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtSerieFolio.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtFecha.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtClienteClave.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtClienteNombre.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtParticipantes.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtFacturaImporte.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
            this.txtImporte.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);
        }

        private void detail_Format(object sender, System.EventArgs eArgs)
        {
        }

        /// <summary>
        /// Joins series and folio with no separator; for example, series "A" and folio 123 give
        /// "A123". It is skipped when the series value is null.
        /// </summary>
        private void ghFactura_Format(object sender, System.EventArgs eArgs)
        { 
            if (this.txtSerie.Value != null)
            {
                this.txtSerieFolio.Value = string.Format("{0}{1}", ((object)this.txtSerie.Value).ToString(), ((object)this.txtFolio.Value).ToString());
            }
        }

        private void gfChofer_Format(object sender, System.EventArgs eArgs)
        { 
        }

        private void gfArticulo_Format(object sender, System.EventArgs eArgs)
        {
        }

        private void ghEmpresa_Format(object sender, System.EventArgs eArgs)
        {
            // Compares the bound company name with the name given to the constructor and hides the
            // header when they match. Other companies still show their header.
            if (_nombreEmpresa == this.txtEmpresaNombre.Text)
            {
                this.ghEmpresa.Visible = false;
            }
            else
            {
                this.ghEmpresa.Visible = true;
            }
        }

        private void gfSucursal_Format(object sender, System.EventArgs eArgs)
        { 
        }

        private void gfEmpresa_Format(object sender, System.EventArgs eArgs)
        {
            // Only runs when company and branch grouping is in use.
            if (_mostrarEmpresaSucursal != false)
            {
                // The cast requires the report's DataSource to be a List<rptComisionEntrega>; any
                // other source type throws here.
                System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptComisionEntrega> comisiones = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptComisionEntrega>)this.DataSource;

                // base total condicionado
                int total = comisiones.Where(c => c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text)).Select(c => c.SucursalId).Distinct().Count();
                // The footer appears only when the current company, read from txtEmpresaId, has
                // rows in two or more distinct SucursalId values. For example, branches 3, 3, 5
                // give 2 and show it. With a single branch, the company subtotal equals the branch
                // subtotal just printed.
                if (total > 1)
                {
                    this.gfEmpresa.Visible = true;
                }
                else
                {
                    this.gfEmpresa.Visible = false;
                }
            }
        }

        private void reportFooter1_Format(object sender, System.EventArgs eArgs)
        {
            // When company and branch grouping is off, this handler leaves the footer's visibility
            // as it is.
            if (_mostrarEmpresaSucursal != false)
            {
                System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptComisionEntrega> comisiones = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptComisionEntrega>)this.DataSource;

                // base total condicionado
                int total = comisiones.Select(c => c.EmpresaId).Distinct().Count();
                // The grand total shows only when the data spans two or more distinct EmpresaId
                // values. With one company, it would repeat that company's total.
                if (total > 1)
                {
                    this.reportFooter1.Visible = true;
                }
                else
                {
                    this.reportFooter1.Visible = false;
                }
            }
        }
	}
}
