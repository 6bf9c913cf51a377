/*
 * Defines the layout of an ActiveReports report that lists sales one line per VentaId, nested by
 * company, branch, voucher type, emission time, group type and group, with subtotal rows at each
 * level and a grand total at the end. The constructor calls InitializeComponent, which builds
 * every section and text box, binds them to data fields and attaches Format handlers to most
 * sections. The footer count and amount boxes have no data field here, so their values depend
 * entirely on those handlers. Two static properties hand out one shared instance of the report.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentasGrupoCliente.
	/// </summary>
	public partial class rptDiarioVentasGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs InitializeComponent so that all sections, bindings and Format handlers exist before
		/// the report is run.
		/// </summary>
		public rptDiarioVentasGrupoCliente()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region ActiveReports Designer generated code
        /// <summary>
        /// Stays null in the code here; Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// Column heading row. Because its RepeatStyle is OnPage, it prints again at the top of
		/// each page. It has no DataField, and its footer, gfTitulos, has zero height.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghTitulos;
		private DataDynamics.ActiveReports.TextBox lblSubtotal;
		private DataDynamics.ActiveReports.TextBox textBox276;
		private DataDynamics.ActiveReports.TextBox lblClienteNombre;
		private DataDynamics.ActiveReports.TextBox lblClienteClave;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox lblDocumento;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.GroupFooter gfTitulos;
		/// <summary>
		/// Breaks whenever GrupoId changes. Its IVA, subtotal and total boxes are hidden, so the
		/// printed row shows only the group name.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghGrupo;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtGrupoId;
		private DataDynamics.ActiveReports.TextBox txtghGrupoIVA;
		private DataDynamics.ActiveReports.TextBox txtghGrupoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtghGrupoTotal;
		private DataDynamics.ActiveReports.TextBox textBox33;
		/// <summary>
		/// Group subtotal row. Its label comes from a "Total " + GrupoNombre expression, while the
		/// count and amount boxes are left empty for gfGrupo_Format to fill.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter gfGrupo;
		private DataDynamics.ActiveReports.TextBox txtGrupoRegistros;
		private DataDynamics.ActiveReports.TextBox txtGrupo30;
		private DataDynamics.ActiveReports.TextBox txtGrupoCount;
		private DataDynamics.ActiveReports.TextBox txtGrupoDescuento;
		private DataDynamics.ActiveReports.TextBox txtGrupoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtGrupoIVA;
		private DataDynamics.ActiveReports.TextBox txtGrupoTotal;
		private DataDynamics.ActiveReports.TextBox textBox37;
		/// <summary>
		/// Zero height, and both of its boxes are hidden. It therefore only marks GrupoTipoId
		/// breaks for gfGrupoTipo and ghGrupoTipo_Format and prints nothing itself.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghGrupoTipo;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoNombre;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoId;
		private DataDynamics.ActiveReports.GroupFooter gfGrupoTipo;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoTotalEtiqueta;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoRegistrosEtiqueta;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoCount;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoDescuento;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoIVA;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoTotal;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtComprobanteCount;
		private DataDynamics.ActiveReports.TextBox txtComprobanteDescuento;
		private DataDynamics.ActiveReports.TextBox txtComprobanteSubtotal;
		private DataDynamics.ActiveReports.TextBox txtComprobanteIVA;
		private DataDynamics.ActiveReports.TextBox txtComprobanteTotal;
		private DataDynamics.ActiveReports.GroupHeader ghTipoComprobante;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtTipoComprobanteId;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.GroupFooter gfTipoComprobante;
		private DataDynamics.ActiveReports.TextBox textBox39;
		/// <summary>
		/// Keyed on VentaId, so one row prints per sale. The detail section has zero height, which
		/// makes this header the visible line for each sale. Serie, Folio and VentaId are hidden
		/// below the band, while txtSerieFolio has no binding and is left to ghComprobante_Format.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghComprobante;
		private DataDynamics.ActiveReports.TextBox txtSubtotal;
		private DataDynamics.ActiveReports.TextBox txtDescuento;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox txtSerieFolio;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.TextBox txtFolio;
		private DataDynamics.ActiveReports.TextBox txtIVA;
		private DataDynamics.ActiveReports.TextBox txtTotal;
		private DataDynamics.ActiveReports.TextBox txtVentaId;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.GroupFooter gfComprobante;
		private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
		private DataDynamics.ActiveReports.TextBox txtEmpresaId;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox txtEmpresaCount;
		private DataDynamics.ActiveReports.TextBox txtEmpresaDescuento;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSubtotal;
		private DataDynamics.ActiveReports.TextBox txtEmpresaIVA;
		private DataDynamics.ActiveReports.TextBox txtEmpresaTotal;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox txtSucursalId;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtSucursalCount;
		private DataDynamics.ActiveReports.TextBox txtSucursalDescuento;
		private DataDynamics.ActiveReports.TextBox txtSucursalSubtotal;
		private DataDynamics.ActiveReports.TextBox txtSucursalIVA;
		private DataDynamics.ActiveReports.TextBox txtSucursalTotal;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox txtTotalCount;
		private DataDynamics.ActiveReports.TextBox txtTotalDescuento;
		private DataDynamics.ActiveReports.TextBox txtTotalSubtotal;
		private DataDynamics.ActiveReports.TextBox txtTotalIVA;
		private DataDynamics.ActiveReports.TextBox txtTotalTotal;
		private DataDynamics.ActiveReports.TextBox textBox42;
		/// <summary>
		/// Breaks on HoraEmision, but both header and footer have zero height, so this level only
		/// forms groups.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghFecha;
		private DataDynamics.ActiveReports.GroupFooter gfFecha;
	
		/// <summary>
		/// Disposes the component container only when called with disposing true, then always
		/// defers to the base report.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ActiveReports Designer generated code    
		/// <summary>
		/// Creates every control, sets its properties between BeginInit and EndInit, and then
		/// registers the sections. The order of Sections.Add defines the nesting. Headers go from
		/// outer to inner, from reportHeader1 through ghComprobante, then the detail section, then
		/// the footers in mirror order. For example, gfEmpresa prints after gfSucursal for the last
		/// branch of a company.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasGrupoCliente));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
			this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox276 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
			this.ghGrupo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoId = new DataDynamics.ActiveReports.TextBox();
			this.txtghGrupoIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtghGrupoSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtghGrupoTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.gfGrupo = new DataDynamics.ActiveReports.GroupFooter();
			this.txtGrupoRegistros = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupo30 = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoCount = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.ghGrupoTipo = new DataDynamics.ActiveReports.GroupHeader();
			this.txtGrupoTipoNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoId = new DataDynamics.ActiveReports.TextBox();
			this.gfGrupoTipo = new DataDynamics.ActiveReports.GroupFooter();
			this.txtGrupoTipoTotalEtiqueta = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoRegistrosEtiqueta = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoCount = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtGrupoTipoTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobanteCount = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobanteDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobanteSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobanteIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobanteTotal = new DataDynamics.ActiveReports.TextBox();
			this.ghTipoComprobante = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtTipoComprobanteId = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.gfTipoComprobante = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.ghComprobante = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtDescuento = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.txtFolio = new DataDynamics.ActiveReports.TextBox();
			this.txtIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtTotal = new DataDynamics.ActiveReports.TextBox();
			this.txtVentaId = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.gfComprobante = new DataDynamics.ActiveReports.GroupFooter();
			this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaCount = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalCount = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCount = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDescuento = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalIVA = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.ghFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.gfFecha = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox276)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoTotalEtiqueta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoRegistrosEtiqueta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVentaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDescuento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// ghTitulos
			// 
			this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblSubtotal,
            this.textBox276,
            this.lblClienteNombre,
            this.lblClienteClave,
            this.textBox21,
            this.textBox22,
            this.lblDocumento,
            this.textBox20,
            this.textBox19,
            this.textBox23,
            this.textBox24,
            this.textBox2,
            this.textBox1});
			this.ghTitulos.Height = 0.2F;
			this.ghTitulos.Name = "ghTitulos";
			this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// lblSubtotal
			// 
			this.lblSubtotal.CanShrink = true;
			this.lblSubtotal.Height = 0.16F;
			this.lblSubtotal.Left = 4.912F;
			this.lblSubtotal.Name = "lblSubtotal";
			this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.lblSubtotal.Text = "Subtotal";
			this.lblSubtotal.Top = 0F;
			this.lblSubtotal.Width = 0.8499997F;
			// 
			// textBox276
			// 
			this.textBox276.CanShrink = true;
			this.textBox276.Height = 0.16F;
			this.textBox276.Left = 4.49F;
			this.textBox276.Name = "textBox276";
			this.textBox276.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.textBox276.Text = "%D";
			this.textBox276.Top = 0F;
			this.textBox276.Width = 0.4020005F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.16F;
			this.lblClienteNombre.Left = 2.958F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "Nombre";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.507F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.16F;
			this.lblClienteClave.Left = 2.132F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Cliente";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.8000003F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.16F;
			this.textBox21.Left = 1.651F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Fecha";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.445F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.16F;
			this.textBox22.Left = 0.849F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = "SerieFolio";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.794F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.CanShrink = true;
			this.lblDocumento.Height = 0.16F;
			this.lblDocumento.Left = 0.592F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TCo";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.249F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.16F;
			this.textBox20.Left = 0.326F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.textBox20.Text = "Suc";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.2400001F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.16F;
			this.textBox19.Left = 0.01999998F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
				"oration: underline; ddo-char-set: 1";
			this.textBox19.Text = "Emp";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.28F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.16F;
			this.textBox23.Left = 5.782F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
				"coration: underline; ddo-char-set: 1";
			this.textBox23.Text = "I.V.A.";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.85F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.16F;
			this.textBox24.Left = 6.652F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
				"coration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Total";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.85F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.16F;
			this.textBox2.Left = 7.897F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
				"n: left; text-decoration: none; ddo-char-set: 1";
			this.textBox2.Text = "r";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.09000027F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.16F;
			this.textBox1.Left = 7.542F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Vta.";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.3190002F;
			// 
			// gfTitulos
			// 
			this.gfTitulos.Height = 0F;
			this.gfTitulos.Name = "gfTitulos";
			// 
			// ghGrupo
			// 
			this.ghGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.txtGrupoId,
            this.txtghGrupoIVA,
            this.txtghGrupoSubtotal,
            this.txtghGrupoTotal,
            this.textBox33});
			this.ghGrupo.DataField = "GrupoId";
			this.ghGrupo.Height = 0.16F;
			this.ghGrupo.Name = "ghGrupo";
			this.ghGrupo.Format += new System.EventHandler(this.ghGrupo_Format);
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "GrupoNombre";
			this.textBox10.Height = 0.16F;
			this.textBox10.Left = 0.84F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 3.65F;
			// 
			// txtGrupoId
			// 
			this.txtGrupoId.CanShrink = true;
			this.txtGrupoId.DataField = "GrupoId";
			this.txtGrupoId.Height = 0.16F;
			this.txtGrupoId.Left = 0.56F;
			this.txtGrupoId.Name = "txtGrupoId";
			this.txtGrupoId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoId.Text = null;
			this.txtGrupoId.Top = 1.292F;
			this.txtGrupoId.Visible = false;
			this.txtGrupoId.Width = 0.249F;
			// 
			// txtghGrupoIVA
			// 
			this.txtghGrupoIVA.CanShrink = true;
			this.txtghGrupoIVA.DataField = "Subtotal";
			this.txtghGrupoIVA.Height = 0.16F;
			this.txtghGrupoIVA.Left = 5.782F;
			this.txtghGrupoIVA.Name = "txtghGrupoIVA";
			this.txtghGrupoIVA.OutputFormat = resources.GetString("txtghGrupoIVA.OutputFormat");
			this.txtghGrupoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.txtghGrupoIVA.Text = null;
			this.txtghGrupoIVA.Top = 0F;
			this.txtghGrupoIVA.Visible = false;
			this.txtghGrupoIVA.Width = 0.85F;
			// 
			// txtghGrupoSubtotal
			// 
			this.txtghGrupoSubtotal.CanShrink = true;
			this.txtghGrupoSubtotal.Height = 0.16F;
			this.txtghGrupoSubtotal.Left = 4.912F;
			this.txtghGrupoSubtotal.Name = "txtghGrupoSubtotal";
			this.txtghGrupoSubtotal.OutputFormat = resources.GetString("txtghGrupoSubtotal.OutputFormat");
			this.txtghGrupoSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtghGrupoSubtotal.Text = null;
			this.txtghGrupoSubtotal.Top = 0F;
			this.txtghGrupoSubtotal.Visible = false;
			this.txtghGrupoSubtotal.Width = 0.85F;
			// 
			// txtghGrupoTotal
			// 
			this.txtghGrupoTotal.CanShrink = true;
			this.txtghGrupoTotal.DataField = "Subtotal";
			this.txtghGrupoTotal.Height = 0.16F;
			this.txtghGrupoTotal.Left = 6.652F;
			this.txtghGrupoTotal.Name = "txtghGrupoTotal";
			this.txtghGrupoTotal.OutputFormat = resources.GetString("txtghGrupoTotal.OutputFormat");
			this.txtghGrupoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtghGrupoTotal.Text = null;
			this.txtghGrupoTotal.Top = 0F;
			this.txtghGrupoTotal.Visible = false;
			this.txtghGrupoTotal.Width = 0.85F;
			// 
			// textBox33
			// 
			this.textBox33.Height = 0.16F;
			this.textBox33.Left = 7.542F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox33.Text = "r";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.09000028F;
			// 
			// gfGrupo
			// 
			this.gfGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtGrupoRegistros,
            this.txtGrupo30,
            this.txtGrupoCount,
            this.txtGrupoDescuento,
            this.txtGrupoSubtotal,
            this.txtGrupoIVA,
            this.txtGrupoTotal,
            this.textBox37});
			this.gfGrupo.Height = 0.2F;
			this.gfGrupo.Name = "gfGrupo";
			this.gfGrupo.Format += new System.EventHandler(this.gfGrupo_Format);
			// 
			// txtGrupoRegistros
			// 
			this.txtGrupoRegistros.CanShrink = true;
			this.txtGrupoRegistros.Height = 0.16F;
			this.txtGrupoRegistros.Left = 2.958F;
			this.txtGrupoRegistros.Name = "txtGrupoRegistros";
			this.txtGrupoRegistros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoRegistros.Text = "Registros:";
			this.txtGrupoRegistros.Top = 0F;
			this.txtGrupoRegistros.Width = 1.507F;
			// 
			// txtGrupo30
			// 
			this.txtGrupo30.CanShrink = true;
			this.txtGrupo30.DataField = "=\"Total \" + GrupoNombre + \".\"";
			this.txtGrupo30.Height = 0.16F;
			this.txtGrupo30.Left = 0.84F;
			this.txtGrupo30.Name = "txtGrupo30";
			this.txtGrupo30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupo30.Text = null;
			this.txtGrupo30.Top = 0F;
			this.txtGrupo30.Width = 2.060001F;
			// 
			// txtGrupoCount
			// 
			this.txtGrupoCount.CanShrink = true;
			this.txtGrupoCount.Height = 0.16F;
			this.txtGrupoCount.Left = 4.113F;
			this.txtGrupoCount.Name = "txtGrupoCount";
			this.txtGrupoCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoCount.Text = null;
			this.txtGrupoCount.Top = 0F;
			this.txtGrupoCount.Width = 0.3769999F;
			// 
			// txtGrupoDescuento
			// 
			this.txtGrupoDescuento.Height = 0.16F;
			this.txtGrupoDescuento.Left = 4.5F;
			this.txtGrupoDescuento.Name = "txtGrupoDescuento";
			this.txtGrupoDescuento.OutputFormat = resources.GetString("txtGrupoDescuento.OutputFormat");
			this.txtGrupoDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoDescuento.Text = null;
			this.txtGrupoDescuento.Top = 0F;
			this.txtGrupoDescuento.Width = 0.3920003F;
			// 
			// txtGrupoSubtotal
			// 
			this.txtGrupoSubtotal.CanShrink = true;
			this.txtGrupoSubtotal.Height = 0.16F;
			this.txtGrupoSubtotal.Left = 4.912F;
			this.txtGrupoSubtotal.Name = "txtGrupoSubtotal";
			this.txtGrupoSubtotal.OutputFormat = resources.GetString("txtGrupoSubtotal.OutputFormat");
			this.txtGrupoSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoSubtotal.Text = null;
			this.txtGrupoSubtotal.Top = 0F;
			this.txtGrupoSubtotal.Width = 0.8499999F;
			// 
			// txtGrupoIVA
			// 
			this.txtGrupoIVA.CanShrink = true;
			this.txtGrupoIVA.Height = 0.16F;
			this.txtGrupoIVA.Left = 5.782F;
			this.txtGrupoIVA.Name = "txtGrupoIVA";
			this.txtGrupoIVA.OutputFormat = resources.GetString("txtGrupoIVA.OutputFormat");
			this.txtGrupoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.txtGrupoIVA.Text = null;
			this.txtGrupoIVA.Top = 0F;
			this.txtGrupoIVA.Width = 0.8499999F;
			// 
			// txtGrupoTotal
			// 
			this.txtGrupoTotal.CanShrink = true;
			this.txtGrupoTotal.Height = 0.16F;
			this.txtGrupoTotal.Left = 6.651999F;
			this.txtGrupoTotal.Name = "txtGrupoTotal";
			this.txtGrupoTotal.OutputFormat = resources.GetString("txtGrupoTotal.OutputFormat");
			this.txtGrupoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTotal.Text = null;
			this.txtGrupoTotal.Top = 0F;
			this.txtGrupoTotal.Width = 0.8499999F;
			// 
			// textBox37
			// 
			this.textBox37.Height = 0.16F;
			this.textBox37.Left = 7.542F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox37.Text = "r";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.09000028F;
			// 
			// ghGrupoTipo
			// 
			this.ghGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtGrupoTipoNombre,
            this.txtGrupoTipoId});
			this.ghGrupoTipo.DataField = "GrupoTipoId";
			this.ghGrupoTipo.Height = 0F;
			this.ghGrupoTipo.Name = "ghGrupoTipo";
			this.ghGrupoTipo.Format += new System.EventHandler(this.ghGrupoTipo_Format);
			// 
			// txtGrupoTipoNombre
			// 
			this.txtGrupoTipoNombre.CanShrink = true;
			this.txtGrupoTipoNombre.DataField = "GrupoTipoNombre";
			this.txtGrupoTipoNombre.Height = 0.16F;
			this.txtGrupoTipoNombre.Left = 0.84F;
			this.txtGrupoTipoNombre.Name = "txtGrupoTipoNombre";
			this.txtGrupoTipoNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoNombre.Text = null;
			this.txtGrupoTipoNombre.Top = 0F;
			this.txtGrupoTipoNombre.Visible = false;
			this.txtGrupoTipoNombre.Width = 3.65F;
			// 
			// txtGrupoTipoId
			// 
			this.txtGrupoTipoId.CanShrink = true;
			this.txtGrupoTipoId.DataField = "GrupoTipoId";
			this.txtGrupoTipoId.Height = 0.16F;
			this.txtGrupoTipoId.Left = 0.56F;
			this.txtGrupoTipoId.Name = "txtGrupoTipoId";
			this.txtGrupoTipoId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoId.Text = null;
			this.txtGrupoTipoId.Top = 1.32F;
			this.txtGrupoTipoId.Visible = false;
			this.txtGrupoTipoId.Width = 0.249F;
			// 
			// gfGrupoTipo
			// 
			this.gfGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtGrupoTipoTotalEtiqueta,
            this.txtGrupoTipoRegistrosEtiqueta,
            this.txtGrupoTipoCount,
            this.txtGrupoTipoDescuento,
            this.txtGrupoTipoSubtotal,
            this.txtGrupoTipoIVA,
            this.txtGrupoTipoTotal,
            this.textBox38});
			this.gfGrupoTipo.Height = 0.04F;
			this.gfGrupoTipo.Name = "gfGrupoTipo";
			this.gfGrupoTipo.Format += new System.EventHandler(this.gfGrupoTipo_Format);
			// 
			// txtGrupoTipoTotalEtiqueta
			// 
			this.txtGrupoTipoTotalEtiqueta.CanShrink = true;
			this.txtGrupoTipoTotalEtiqueta.DataField = "=\"Total \" +GrupoTipoNombre + \".\"";
			this.txtGrupoTipoTotalEtiqueta.Height = 0.16F;
			this.txtGrupoTipoTotalEtiqueta.Left = 0.01999998F;
			this.txtGrupoTipoTotalEtiqueta.Name = "txtGrupoTipoTotalEtiqueta";
			this.txtGrupoTipoTotalEtiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoTotalEtiqueta.Text = null;
			this.txtGrupoTipoTotalEtiqueta.Top = 0F;
			this.txtGrupoTipoTotalEtiqueta.Width = 2.88F;
			// 
			// txtGrupoTipoRegistrosEtiqueta
			// 
			this.txtGrupoTipoRegistrosEtiqueta.CanShrink = true;
			this.txtGrupoTipoRegistrosEtiqueta.Height = 0.16F;
			this.txtGrupoTipoRegistrosEtiqueta.Left = 2.926F;
			this.txtGrupoTipoRegistrosEtiqueta.Name = "txtGrupoTipoRegistrosEtiqueta";
			this.txtGrupoTipoRegistrosEtiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoRegistrosEtiqueta.Text = "Registros:";
			this.txtGrupoTipoRegistrosEtiqueta.Top = 0F;
			this.txtGrupoTipoRegistrosEtiqueta.Width = 1.148F;
			// 
			// txtGrupoTipoCount
			// 
			this.txtGrupoTipoCount.CanShrink = true;
			this.txtGrupoTipoCount.Height = 0.16F;
			this.txtGrupoTipoCount.Left = 4.113F;
			this.txtGrupoTipoCount.Name = "txtGrupoTipoCount";
			this.txtGrupoTipoCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoCount.Text = null;
			this.txtGrupoTipoCount.Top = 0F;
			this.txtGrupoTipoCount.Width = 0.3769999F;
			// 
			// txtGrupoTipoDescuento
			// 
			this.txtGrupoTipoDescuento.Height = 0.16F;
			this.txtGrupoTipoDescuento.Left = 4.5F;
			this.txtGrupoTipoDescuento.Name = "txtGrupoTipoDescuento";
			this.txtGrupoTipoDescuento.OutputFormat = resources.GetString("txtGrupoTipoDescuento.OutputFormat");
			this.txtGrupoTipoDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoDescuento.Text = null;
			this.txtGrupoTipoDescuento.Top = 0F;
			this.txtGrupoTipoDescuento.Width = 0.3920003F;
			// 
			// txtGrupoTipoSubtotal
			// 
			this.txtGrupoTipoSubtotal.CanShrink = true;
			this.txtGrupoTipoSubtotal.Height = 0.16F;
			this.txtGrupoTipoSubtotal.Left = 4.912F;
			this.txtGrupoTipoSubtotal.Name = "txtGrupoTipoSubtotal";
			this.txtGrupoTipoSubtotal.OutputFormat = resources.GetString("txtGrupoTipoSubtotal.OutputFormat");
			this.txtGrupoTipoSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoSubtotal.Text = null;
			this.txtGrupoTipoSubtotal.Top = 0F;
			this.txtGrupoTipoSubtotal.Width = 0.8499999F;
			// 
			// txtGrupoTipoIVA
			// 
			this.txtGrupoTipoIVA.CanShrink = true;
			this.txtGrupoTipoIVA.Height = 0.16F;
			this.txtGrupoTipoIVA.Left = 5.782F;
			this.txtGrupoTipoIVA.Name = "txtGrupoTipoIVA";
			this.txtGrupoTipoIVA.OutputFormat = resources.GetString("txtGrupoTipoIVA.OutputFormat");
			this.txtGrupoTipoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.txtGrupoTipoIVA.Text = null;
			this.txtGrupoTipoIVA.Top = 0F;
			this.txtGrupoTipoIVA.Width = 0.85F;
			// 
			// txtGrupoTipoTotal
			// 
			this.txtGrupoTipoTotal.CanShrink = true;
			this.txtGrupoTipoTotal.Height = 0.16F;
			this.txtGrupoTipoTotal.Left = 6.652F;
			this.txtGrupoTipoTotal.Name = "txtGrupoTipoTotal";
			this.txtGrupoTipoTotal.OutputFormat = resources.GetString("txtGrupoTipoTotal.OutputFormat");
			this.txtGrupoTipoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtGrupoTipoTotal.Text = null;
			this.txtGrupoTipoTotal.Top = 0F;
			this.txtGrupoTipoTotal.Width = 0.85F;
			// 
			// textBox38
			// 
			this.textBox38.Height = 0.16F;
			this.textBox38.Left = 7.542F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox38.Text = "r";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.09000028F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "=\"Total \" + TipoComprobanteNombre + \".\"";
			this.textBox17.Height = 0.16F;
			this.textBox17.Left = 0.01999998F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 2.88F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.16F;
			this.textBox18.Left = 2.958F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox18.Text = "Registros:";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 1.507F;
			// 
			// txtComprobanteCount
			// 
			this.txtComprobanteCount.CanShrink = true;
			this.txtComprobanteCount.Height = 0.16F;
			this.txtComprobanteCount.Left = 4.113F;
			this.txtComprobanteCount.Name = "txtComprobanteCount";
			this.txtComprobanteCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtComprobanteCount.Text = null;
			this.txtComprobanteCount.Top = 0F;
			this.txtComprobanteCount.Width = 0.3769999F;
			// 
			// txtComprobanteDescuento
			// 
			this.txtComprobanteDescuento.Height = 0.16F;
			this.txtComprobanteDescuento.Left = 4.5F;
			this.txtComprobanteDescuento.Name = "txtComprobanteDescuento";
			this.txtComprobanteDescuento.OutputFormat = resources.GetString("txtComprobanteDescuento.OutputFormat");
			this.txtComprobanteDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtComprobanteDescuento.Text = null;
			this.txtComprobanteDescuento.Top = 0F;
			this.txtComprobanteDescuento.Width = 0.3920003F;
			// 
			// txtComprobanteSubtotal
			// 
			this.txtComprobanteSubtotal.CanShrink = true;
			this.txtComprobanteSubtotal.Height = 0.16F;
			this.txtComprobanteSubtotal.Left = 4.912F;
			this.txtComprobanteSubtotal.Name = "txtComprobanteSubtotal";
			this.txtComprobanteSubtotal.OutputFormat = resources.GetString("txtComprobanteSubtotal.OutputFormat");
			this.txtComprobanteSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtComprobanteSubtotal.Text = null;
			this.txtComprobanteSubtotal.Top = 0F;
			this.txtComprobanteSubtotal.Width = 0.8499999F;
			// 
			// txtComprobanteIVA
			// 
			this.txtComprobanteIVA.CanShrink = true;
			this.txtComprobanteIVA.Height = 0.16F;
			this.txtComprobanteIVA.Left = 5.782001F;
			this.txtComprobanteIVA.Name = "txtComprobanteIVA";
			this.txtComprobanteIVA.OutputFormat = resources.GetString("txtComprobanteIVA.OutputFormat");
			this.txtComprobanteIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtComprobanteIVA.Text = null;
			this.txtComprobanteIVA.Top = 0F;
			this.txtComprobanteIVA.Width = 0.8500001F;
			// 
			// txtComprobanteTotal
			// 
			this.txtComprobanteTotal.CanShrink = true;
			this.txtComprobanteTotal.Height = 0.16F;
			this.txtComprobanteTotal.Left = 6.652F;
			this.txtComprobanteTotal.Name = "txtComprobanteTotal";
			this.txtComprobanteTotal.OutputFormat = resources.GetString("txtComprobanteTotal.OutputFormat");
			this.txtComprobanteTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtComprobanteTotal.Text = null;
			this.txtComprobanteTotal.Top = 0F;
			this.txtComprobanteTotal.Width = 0.85F;
			// 
			// ghTipoComprobante
			// 
			this.ghTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.txtTipoComprobanteId,
            this.textBox32});
			this.ghTipoComprobante.DataField = "TipoComprobanteId";
			this.ghTipoComprobante.Height = 0.16F;
			this.ghTipoComprobante.Name = "ghTipoComprobante";
			this.ghTipoComprobante.Format += new System.EventHandler(this.ghTipoComprobante_Format);
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.DataField = "TipoComprobanteClave";
			this.textBox15.Height = 0.16F;
			this.textBox15.Left = 0.56F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; ddo-char-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.249F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "TipoComprobanteNombre";
			this.textBox16.Height = 0.16F;
			this.textBox16.Left = 0.84F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 3.65F;
			// 
			// txtTipoComprobanteId
			// 
			this.txtTipoComprobanteId.CanShrink = true;
			this.txtTipoComprobanteId.DataField = "TipoComprobanteId";
			this.txtTipoComprobanteId.Height = 0.16F;
			this.txtTipoComprobanteId.Left = 0.56F;
			this.txtTipoComprobanteId.Name = "txtTipoComprobanteId";
			this.txtTipoComprobanteId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtTipoComprobanteId.Text = null;
			this.txtTipoComprobanteId.Top = 1.243F;
			this.txtTipoComprobanteId.Visible = false;
			this.txtTipoComprobanteId.Width = 0.249F;
			// 
			// textBox32
			// 
			this.textBox32.Height = 0.16F;
			this.textBox32.Left = 4.5F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox32.Text = "r";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.09000028F;
			// 
			// gfTipoComprobante
			// 
			this.gfTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox18,
            this.txtComprobanteCount,
            this.txtComprobanteDescuento,
            this.txtComprobanteSubtotal,
            this.txtComprobanteIVA,
            this.txtComprobanteTotal,
            this.textBox39});
			this.gfTipoComprobante.Height = 0.2F;
			this.gfTipoComprobante.Name = "gfTipoComprobante";
			this.gfTipoComprobante.Format += new System.EventHandler(this.gfTipoComprobante_Format_1);
			// 
			// textBox39
			// 
			this.textBox39.Height = 0.16F;
			this.textBox39.Left = 7.542F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox39.Text = "r";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.09000028F;
			// 
			// ghComprobante
			// 
			this.ghComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubtotal,
            this.txtDescuento,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.txtSerieFolio,
            this.textBox7,
            this.textBox8,
            this.textBox9,
            this.txtSerie,
            this.txtFolio,
            this.txtIVA,
            this.txtTotal,
            this.txtVentaId,
            this.textBox36,
            this.textBox14});
			this.ghComprobante.DataField = "VentaId";
			this.ghComprobante.Height = 0.16F;
			this.ghComprobante.Name = "ghComprobante";
			this.ghComprobante.Format += new System.EventHandler(this.ghComprobante_Format);
			// 
			// txtSubtotal
			// 
			this.txtSubtotal.CanShrink = true;
			this.txtSubtotal.Height = 0.16F;
			this.txtSubtotal.Left = 4.912F;
			this.txtSubtotal.Name = "txtSubtotal";
			this.txtSubtotal.OutputFormat = resources.GetString("txtSubtotal.OutputFormat");
			this.txtSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtSubtotal.Text = null;
			this.txtSubtotal.Top = 0F;
			this.txtSubtotal.Width = 0.8499997F;
			// 
			// txtDescuento
			// 
			this.txtDescuento.Height = 0.16F;
			this.txtDescuento.Left = 4.490001F;
			this.txtDescuento.Name = "txtDescuento";
			this.txtDescuento.OutputFormat = resources.GetString("txtDescuento.OutputFormat");
			this.txtDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtDescuento.Text = null;
			this.txtDescuento.Top = 0F;
			this.txtDescuento.Width = 0.4019988F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "ClienteNombre";
			this.textBox3.Height = 0.16F;
			this.textBox3.Left = 2.958F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.507F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "ClienteClave";
			this.textBox4.Height = 0.16F;
			this.textBox4.Left = 2.132F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.8F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "HoraEmision";
			this.textBox5.Height = 0.16F;
			this.textBox5.Left = 1.651001F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: none; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.445F;
			// 
			// txtSerieFolio
			// 
			this.txtSerieFolio.CanShrink = true;
			this.txtSerieFolio.Height = 0.16F;
			this.txtSerieFolio.Left = 0.8490006F;
			this.txtSerieFolio.Name = "txtSerieFolio";
			this.txtSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.txtSerieFolio.Text = null;
			this.txtSerieFolio.Top = 0F;
			this.txtSerieFolio.Width = 0.7939999F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "TipoComprobanteClave";
			this.textBox7.Height = 0.16F;
			this.textBox7.Left = 0.592F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.249F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "SucursalClave";
			this.textBox8.Height = 0.16F;
			this.textBox8.Left = 0.326F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.2400001F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "EmpresaClave";
			this.textBox9.Height = 0.16F;
			this.textBox9.Left = 0.01999998F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.28F;
			// 
			// txtSerie
			// 
			this.txtSerie.CanShrink = true;
			this.txtSerie.DataField = "Serie";
			this.txtSerie.Height = 0.16F;
			this.txtSerie.Left = 0.84F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 1.288F;
			this.txtSerie.Visible = false;
			this.txtSerie.Width = 0.739F;
			// 
			// txtFolio
			// 
			this.txtFolio.CanShrink = true;
			this.txtFolio.DataField = "Folio";
			this.txtFolio.Height = 0.16F;
			this.txtFolio.Left = 0.84F;
			this.txtFolio.Name = "txtFolio";
			this.txtFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.txtFolio.Text = null;
			this.txtFolio.Top = 1.5105F;
			this.txtFolio.Visible = false;
			this.txtFolio.Width = 0.739F;
			// 
			// txtIVA
			// 
			this.txtIVA.CanShrink = true;
			this.txtIVA.DataField = "Subtotal";
			this.txtIVA.Height = 0.16F;
			this.txtIVA.Left = 5.782F;
			this.txtIVA.Name = "txtIVA";
			this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
			this.txtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtIVA.Text = null;
			this.txtIVA.Top = 0F;
			this.txtIVA.Width = 0.85F;
			// 
			// txtTotal
			// 
			this.txtTotal.CanShrink = true;
			this.txtTotal.DataField = "Subtotal";
			this.txtTotal.Height = 0.16F;
			this.txtTotal.Left = 6.652F;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
			this.txtTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtTotal.Text = null;
			this.txtTotal.Top = 0F;
			this.txtTotal.Width = 0.85F;
			// 
			// txtVentaId
			// 
			this.txtVentaId.CanShrink = true;
			this.txtVentaId.DataField = "VentaId";
			this.txtVentaId.Height = 0.16F;
			this.txtVentaId.Left = 0.84F;
			this.txtVentaId.Name = "txtVentaId";
			this.txtVentaId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.txtVentaId.Text = null;
			this.txtVentaId.Top = 1.733F;
			this.txtVentaId.Visible = false;
			this.txtVentaId.Width = 0.739F;
			// 
			// textBox36
			// 
			this.textBox36.Height = 0.16F;
			this.textBox36.Left = 7.897F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox36.Text = "r";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.09000028F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "CuentaVentaAbreviacion";
			this.textBox14.Height = 0.16F;
			this.textBox14.Left = 7.542F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
				"xt-decoration: none; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.3189998F;
			// 
			// gfComprobante
			// 
			this.gfComprobante.Height = 0F;
			this.gfComprobante.Name = "gfComprobante";
			// 
			// ghEmpresa
			// 
			this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.txtEmpresaNombre,
            this.txtEmpresaId,
            this.textBox29});
			this.ghEmpresa.DataField = "EmpresaId";
			this.ghEmpresa.Height = 0.2F;
			this.ghEmpresa.Name = "ghEmpresa";
			this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "EmpresaClave";
			this.textBox6.Height = 0.16F;
			this.textBox6.Left = 0.01999998F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.28F;
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.CanShrink = true;
			this.txtEmpresaNombre.DataField = "EmpresaNombre";
			this.txtEmpresaNombre.Height = 0.16F;
			this.txtEmpresaNombre.Left = 0.31F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.txtEmpresaNombre.Text = null;
			this.txtEmpresaNombre.Top = 0F;
			this.txtEmpresaNombre.Width = 4.18F;
			// 
			// txtEmpresaId
			// 
			this.txtEmpresaId.CanShrink = true;
			this.txtEmpresaId.DataField = "EmpresaId";
			this.txtEmpresaId.Height = 0.16F;
			this.txtEmpresaId.Left = 0.02F;
			this.txtEmpresaId.Name = "txtEmpresaId";
			this.txtEmpresaId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtEmpresaId.Text = null;
			this.txtEmpresaId.Top = 1.181F;
			this.txtEmpresaId.Visible = false;
			this.txtEmpresaId.Width = 0.28F;
			// 
			// textBox29
			// 
			this.textBox29.Height = 0.16F;
			this.textBox29.Left = 4.5F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox29.Text = "r";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.09000028F;
			// 
			// gfEmpresa
			// 
			this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox34,
            this.txtEmpresaCount,
            this.txtEmpresaDescuento,
            this.txtEmpresaSubtotal,
            this.txtEmpresaIVA,
            this.txtEmpresaTotal,
            this.textBox41});
			this.gfEmpresa.Height = 0.2F;
			this.gfEmpresa.Name = "gfEmpresa";
			this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.Height = 0.16F;
			this.textBox35.Left = 2.958F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox35.Text = "Registros:";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 1.507F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.DataField = "=\"Total \" + EmpresaNombre + \".\"";
			this.textBox34.Height = 0.16F;
			this.textBox34.Left = 0.02000022F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox34.Text = null;
			this.textBox34.Top = 0F;
			this.textBox34.Width = 2.88F;
			// 
			// txtEmpresaCount
			// 
			this.txtEmpresaCount.CanShrink = true;
			this.txtEmpresaCount.Height = 0.16F;
			this.txtEmpresaCount.Left = 4.113F;
			this.txtEmpresaCount.Name = "txtEmpresaCount";
			this.txtEmpresaCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtEmpresaCount.Text = null;
			this.txtEmpresaCount.Top = 0F;
			this.txtEmpresaCount.Width = 0.3769999F;
			// 
			// txtEmpresaDescuento
			// 
			this.txtEmpresaDescuento.Height = 0.16F;
			this.txtEmpresaDescuento.Left = 4.5F;
			this.txtEmpresaDescuento.Name = "txtEmpresaDescuento";
			this.txtEmpresaDescuento.OutputFormat = resources.GetString("txtEmpresaDescuento.OutputFormat");
			this.txtEmpresaDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtEmpresaDescuento.Text = null;
			this.txtEmpresaDescuento.Top = 0F;
			this.txtEmpresaDescuento.Width = 0.3920003F;
			// 
			// txtEmpresaSubtotal
			// 
			this.txtEmpresaSubtotal.CanShrink = true;
			this.txtEmpresaSubtotal.Height = 0.16F;
			this.txtEmpresaSubtotal.Left = 4.912F;
			this.txtEmpresaSubtotal.Name = "txtEmpresaSubtotal";
			this.txtEmpresaSubtotal.OutputFormat = resources.GetString("txtEmpresaSubtotal.OutputFormat");
			this.txtEmpresaSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtEmpresaSubtotal.Text = null;
			this.txtEmpresaSubtotal.Top = 0F;
			this.txtEmpresaSubtotal.Width = 0.8499999F;
			// 
			// txtEmpresaIVA
			// 
			this.txtEmpresaIVA.CanShrink = true;
			this.txtEmpresaIVA.Height = 0.16F;
			this.txtEmpresaIVA.Left = 5.782001F;
			this.txtEmpresaIVA.Name = "txtEmpresaIVA";
			this.txtEmpresaIVA.OutputFormat = resources.GetString("txtEmpresaIVA.OutputFormat");
			this.txtEmpresaIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtEmpresaIVA.Text = null;
			this.txtEmpresaIVA.Top = 0F;
			this.txtEmpresaIVA.Width = 0.85F;
			// 
			// txtEmpresaTotal
			// 
			this.txtEmpresaTotal.CanShrink = true;
			this.txtEmpresaTotal.Height = 0.16F;
			this.txtEmpresaTotal.Left = 6.652F;
			this.txtEmpresaTotal.Name = "txtEmpresaTotal";
			this.txtEmpresaTotal.OutputFormat = resources.GetString("txtEmpresaTotal.OutputFormat");
			this.txtEmpresaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtEmpresaTotal.Text = null;
			this.txtEmpresaTotal.Top = 0F;
			this.txtEmpresaTotal.Width = 0.85F;
			// 
			// textBox41
			// 
			this.textBox41.Height = 0.16F;
			this.textBox41.Left = 7.542F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox41.Text = "r";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.09000028F;
			// 
			// ghSucursal
			// 
			this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.txtSucursalId,
            this.textBox31});
			this.ghSucursal.DataField = "SucursalId";
			this.ghSucursal.Height = 0.2F;
			this.ghSucursal.Name = "ghSucursal";
			this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "EmpresaClave";
			this.textBox11.Height = 0.16F;
			this.textBox11.Left = 0.01999998F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.28F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.DataField = "SucursalClave";
			this.textBox12.Height = 0.16F;
			this.textBox12.Left = 0.31F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.2400001F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "SucursalNombre";
			this.textBox13.Height = 0.16F;
			this.textBox13.Left = 0.56F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 3.93F;
			// 
			// txtSucursalId
			// 
			this.txtSucursalId.CanShrink = true;
			this.txtSucursalId.DataField = "SucursalId";
			this.txtSucursalId.Height = 0.16F;
			this.txtSucursalId.Left = 0.02F;
			this.txtSucursalId.Name = "txtSucursalId";
			this.txtSucursalId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: none; ddo-char-set: 1";
			this.txtSucursalId.Text = null;
			this.txtSucursalId.Top = 1.472F;
			this.txtSucursalId.Width = 0.28F;
			// 
			// textBox31
			// 
			this.textBox31.Height = 0.16F;
			this.textBox31.Left = 4.5F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox31.Text = "r";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.09000028F;
			// 
			// gfSucursal
			// 
			this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox25,
            this.txtSucursalCount,
            this.txtSucursalDescuento,
            this.txtSucursalSubtotal,
            this.txtSucursalIVA,
            this.txtSucursalTotal,
            this.textBox40});
			this.gfSucursal.Height = 0.2F;
			this.gfSucursal.Name = "gfSucursal";
			this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.16F;
			this.textBox26.Left = 2.958F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox26.Text = "Registros:";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 1.507F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.DataField = "=\"Total \" + SucursalNombre + \".\"";
			this.textBox25.Height = 0.16F;
			this.textBox25.Left = 0.02000022F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 2.88F;
			// 
			// txtSucursalCount
			// 
			this.txtSucursalCount.CanShrink = true;
			this.txtSucursalCount.Height = 0.16F;
			this.txtSucursalCount.Left = 4.113F;
			this.txtSucursalCount.Name = "txtSucursalCount";
			this.txtSucursalCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtSucursalCount.Text = null;
			this.txtSucursalCount.Top = 0F;
			this.txtSucursalCount.Width = 0.3769999F;
			// 
			// txtSucursalDescuento
			// 
			this.txtSucursalDescuento.Height = 0.16F;
			this.txtSucursalDescuento.Left = 4.5F;
			this.txtSucursalDescuento.Name = "txtSucursalDescuento";
			this.txtSucursalDescuento.OutputFormat = resources.GetString("txtSucursalDescuento.OutputFormat");
			this.txtSucursalDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtSucursalDescuento.Text = null;
			this.txtSucursalDescuento.Top = 0F;
			this.txtSucursalDescuento.Width = 0.3920003F;
			// 
			// txtSucursalSubtotal
			// 
			this.txtSucursalSubtotal.CanShrink = true;
			this.txtSucursalSubtotal.Height = 0.16F;
			this.txtSucursalSubtotal.Left = 4.912F;
			this.txtSucursalSubtotal.Name = "txtSucursalSubtotal";
			this.txtSucursalSubtotal.OutputFormat = resources.GetString("txtSucursalSubtotal.OutputFormat");
			this.txtSucursalSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtSucursalSubtotal.Text = null;
			this.txtSucursalSubtotal.Top = 0F;
			this.txtSucursalSubtotal.Width = 0.8499999F;
			// 
			// txtSucursalIVA
			// 
			this.txtSucursalIVA.CanShrink = true;
			this.txtSucursalIVA.Height = 0.16F;
			this.txtSucursalIVA.Left = 5.782001F;
			this.txtSucursalIVA.Name = "txtSucursalIVA";
			this.txtSucursalIVA.OutputFormat = resources.GetString("txtSucursalIVA.OutputFormat");
			this.txtSucursalIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtSucursalIVA.Text = null;
			this.txtSucursalIVA.Top = 0F;
			this.txtSucursalIVA.Width = 0.85F;
			// 
			// txtSucursalTotal
			// 
			this.txtSucursalTotal.CanShrink = true;
			this.txtSucursalTotal.Height = 0.16F;
			this.txtSucursalTotal.Left = 6.652F;
			this.txtSucursalTotal.Name = "txtSucursalTotal";
			this.txtSucursalTotal.OutputFormat = resources.GetString("txtSucursalTotal.OutputFormat");
			this.txtSucursalTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtSucursalTotal.Text = null;
			this.txtSucursalTotal.Top = 0F;
			this.txtSucursalTotal.Width = 0.85F;
			// 
			// textBox40
			// 
			this.textBox40.Height = 0.16F;
			this.textBox40.Left = 7.542F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox40.Text = "r";
			this.textBox40.Top = 0F;
			this.textBox40.Width = 0.09000028F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox28,
            this.txtTotalCount,
            this.txtTotalDescuento,
            this.txtTotalSubtotal,
            this.txtTotalIVA,
            this.txtTotalTotal,
            this.textBox42});
			this.reportFooter1.Height = 0.2F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.16F;
			this.textBox27.Left = 2.958F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox27.Text = "Registros:";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 1.507F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.DataField = "=\"Total General.\"";
			this.textBox28.Height = 0.16F;
			this.textBox28.Left = 0.02000046F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.textBox28.Text = null;
			this.textBox28.Top = 0F;
			this.textBox28.Width = 2.88F;
			// 
			// txtTotalCount
			// 
			this.txtTotalCount.CanShrink = true;
			this.txtTotalCount.Height = 0.16F;
			this.txtTotalCount.Left = 4.113001F;
			this.txtTotalCount.Name = "txtTotalCount";
			this.txtTotalCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtTotalCount.Text = null;
			this.txtTotalCount.Top = 0F;
			this.txtTotalCount.Width = 0.3769999F;
			// 
			// txtTotalDescuento
			// 
			this.txtTotalDescuento.Height = 0.16F;
			this.txtTotalDescuento.Left = 4.5F;
			this.txtTotalDescuento.Name = "txtTotalDescuento";
			this.txtTotalDescuento.OutputFormat = resources.GetString("txtTotalDescuento.OutputFormat");
			this.txtTotalDescuento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtTotalDescuento.Text = null;
			this.txtTotalDescuento.Top = 0F;
			this.txtTotalDescuento.Width = 0.3920003F;
			// 
			// txtTotalSubtotal
			// 
			this.txtTotalSubtotal.CanShrink = true;
			this.txtTotalSubtotal.Height = 0.16F;
			this.txtTotalSubtotal.Left = 4.912F;
			this.txtTotalSubtotal.Name = "txtTotalSubtotal";
			this.txtTotalSubtotal.OutputFormat = resources.GetString("txtTotalSubtotal.OutputFormat");
			this.txtTotalSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtTotalSubtotal.Text = null;
			this.txtTotalSubtotal.Top = 0F;
			this.txtTotalSubtotal.Width = 0.8499999F;
			// 
			// txtTotalIVA
			// 
			this.txtTotalIVA.CanShrink = true;
			this.txtTotalIVA.Height = 0.16F;
			this.txtTotalIVA.Left = 5.782001F;
			this.txtTotalIVA.Name = "txtTotalIVA";
			this.txtTotalIVA.OutputFormat = resources.GetString("txtTotalIVA.OutputFormat");
			this.txtTotalIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtTotalIVA.Text = null;
			this.txtTotalIVA.Top = 0F;
			this.txtTotalIVA.Width = 0.85F;
			// 
			// txtTotalTotal
			// 
			this.txtTotalTotal.CanShrink = true;
			this.txtTotalTotal.Height = 0.16F;
			this.txtTotalTotal.Left = 6.651999F;
			this.txtTotalTotal.Name = "txtTotalTotal";
			this.txtTotalTotal.OutputFormat = resources.GetString("txtTotalTotal.OutputFormat");
			this.txtTotalTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; ddo-char-set: 1";
			this.txtTotalTotal.Text = null;
			this.txtTotalTotal.Top = 0F;
			this.txtTotalTotal.Width = 0.85F;
			// 
			// textBox42
			// 
			this.textBox42.Height = 0.16F;
			this.textBox42.Left = 7.542F;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
				"gn: left; text-decoration: none; ddo-char-set: 1";
			this.textBox42.Text = "r";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.09000028F;
			// 
			// ghFecha
			// 
			this.ghFecha.DataField = "HoraEmision";
			this.ghFecha.Height = 0F;
			this.ghFecha.Name = "ghFecha";
			// 
			// gfFecha
			// 
			this.gfFecha.Height = 0F;
			this.gfFecha.Name = "gfFecha";
			// 
			// rptDiarioVentasGrupoCliente
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.5F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.ghTitulos);
			this.Sections.Add(this.ghEmpresa);
			this.Sections.Add(this.ghSucursal);
			this.Sections.Add(this.ghTipoComprobante);
			this.Sections.Add(this.ghFecha);
			this.Sections.Add(this.ghGrupoTipo);
			this.Sections.Add(this.ghGrupo);
			this.Sections.Add(this.ghComprobante);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.gfComprobante);
			this.Sections.Add(this.gfGrupo);
			this.Sections.Add(this.gfGrupoTipo);
			this.Sections.Add(this.gfFecha);
			this.Sections.Add(this.gfTipoComprobante);
			this.Sections.Add(this.gfSucursal);
			this.Sections.Add(this.gfEmpresa);
			this.Sections.Add(this.gfTitulos);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: n" +
						"ormal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
						"tyle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox276)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtghGrupoTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoRegistros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupo30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoTotalEtiqueta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoRegistrosEtiqueta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobanteTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoComprobanteId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVentaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDescuento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#region Instancia
		/// <summary>
		/// Backing field for DefaultInstance. It stays null until the first access.
		/// </summary>
		private static rptDiarioVentasGrupoCliente defInstance;

		/// <summary>
		/// Returns the default instance for the Report.
		/// </summary>
		static public rptDiarioVentasGrupoCliente DefaultInstance
		{
			get 
			{
				// Creates the report on first access only. Later calls return the same object, so
				// any state left by one run is seen by the next caller.
				if (defInstance == null)
				{
					defInstance = new rptDiarioVentasGrupoCliente();
				}
				return defInstance;
			}
		}

		/// <summary>
		/// Provides global access to the default instance of the Report.
		/// <remarks>
		/// Since the <see cref="DefaultInstance" /> is a static member, there is no need to create an instance of this class in order to access it.
		/// </remarks>
		/// </summary>
		static public rptDiarioVentasGrupoCliente Instance 
		{
			get 
			{
				// Returns the same object as DefaultInstance, creating it if needed.
				return DefaultInstance;
			}
		}
		#endregion
	}
}
