/*
 * Builds an ActiveReports inventory report that lists stock movements grouped by empresa,
 * sucursal, cuenta, artículo and proveedor, each group footer showing subtotals of entries, exits
 * and entries minus exits. The caller passes a detail flag and a pipe-delimited selection string
 * to the constructor. InitializeComponent lays out the sections and attaches the handlers.
 * DataInitialize then reads the selection to decide whether proveedor grouping is used and whether
 * movement rows or only proveedor lines print. Each footer's Format handler collapses a footer
 * whose subtotals equal those of the next inner level, so a group that adds nothing new takes no
 * space.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Nesting comes from the Sections.Add order in InitializeComponent: Etiquetas outermost, then
	/// Empresa, Sucursal, CuentaInventario, Articulo and Proveedor, with detail innermost; the
	/// footers are added in the reverse order.
	/// </summary>
	public class rptKardexProveedorResumenDetalle : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Raw selection string from the caller. Only segment 14 (zero-based, so the 15th piece) is
		/// read, and it must parse with Convert.ToBoolean ("True"/"False", any case), otherwise
		/// DataInitialize throws.
		/// </summary>
		private string seleccion;
		/// <summary>
		/// True prints one detail row per movement; false hides the detail section and prints one
		/// line per proveedor from its group header.
		/// </summary>
		private bool IsDetalle;
        /// <summary>
        /// Copy of selection segment 14, kept so groupFooterArticulo_Format can tell whether a
        /// proveedor level sits between artículo and detail.
        /// </summary>
        private bool IsMostrarProveedor;
        private Array stringSelecion;

		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.TextBox FechaMovimientoInventario;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
		private DataDynamics.ActiveReports.TextBox lblSubtotal;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
		private DataDynamics.ActiveReports.TextBox txtConceptoEntradaSalida;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.TextBox txtMovimiento;
		private DataDynamics.ActiveReports.TextBox txtConceptoDescripcion;
		private DataDynamics.ActiveReports.TextBox txtEntradas;
		private DataDynamics.ActiveReports.TextBox txtSalidas;
		private DataDynamics.ActiveReports.TextBox txtExistencia;
		private DataDynamics.ActiveReports.TextBox txtFolioAfecta;
		private DataDynamics.ActiveReports.TextBox txtConceptoES;
		private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox txtCancelada;
		private DataDynamics.ActiveReports.TextBox txtSerieAfecta;
		private DataDynamics.ActiveReports.TextBox txtFolio;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventario;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
		private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
		private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
		private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
		private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox txtCuentaInventario;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox txtClaveProveedor;
		private DataDynamics.ActiveReports.TextBox txtNombreProveedor;
		/// <summary>
		/// Footer boxes named subtot* are SubTotal summaries reset per group; the Format handlers
		/// compare their formatted Text, not numeric values.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtsubtotEntradasArticulo;
		private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaArticulo;
		private DataDynamics.ActiveReports.TextBox txtsubtotSalidasArticulo;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox txtLeyendaProveedor;
		private DataDynamics.ActiveReports.TextBox txtProveedorF;
		private DataDynamics.ActiveReports.TextBox txtsubtotEntradasProveedor;
		private DataDynamics.ActiveReports.TextBox txtsubtotSalidasProveedor;
		private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaProveedor;
		private DataDynamics.ActiveReports.TextBox txtArticuloF;
		/// <summary>
		/// Header fields with no summary settings; DataInitialize makes them visible only when
		/// IsDetalle is false.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtExistenciaProveedor;
		private DataDynamics.ActiveReports.TextBox txtEntradasProveedor;
		private DataDynamics.ActiveReports.TextBox txtSalidasProveedor;
		private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaEmpresa;
		private DataDynamics.ActiveReports.TextBox txtsubtotEntradasEmpresa;
		private DataDynamics.ActiveReports.TextBox txtsubtotSalidasEmpresa;
		private DataDynamics.ActiveReports.TextBox txtsubtotSalidasSucursal;
		private DataDynamics.ActiveReports.TextBox txtsubtotEntradasSucursal;
		private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaSucursal;
		private DataDynamics.ActiveReports.TextBox txtsubTotExistenciaCuenta;
		private DataDynamics.ActiveReports.TextBox txtsubtotSalidasCuenta;
		private DataDynamics.ActiveReports.TextBox txtsubtotEntradasCuenta;
		private DataDynamics.ActiveReports.TextBox txtEmpresaF;
		private DataDynamics.ActiveReports.TextBox txtSucursalF;
		private DataDynamics.ActiveReports.TextBox txtCuentaF;

		/// <summary>
		/// Only stores the arguments; they are not read until DataInitialize fires, so the order
		/// relative to InitializeComponent does not matter here.
		/// </summary>
		public rptKardexProveedorResumenDetalle(bool _detalle, string controlSeleccion)
		{
			IsDetalle = _detalle;          
			seleccion = controlSeleccion;
			InitializeComponent();
		}

		/// <summary>
		/// Runs before records are read. This is where section visibility and group DataFields are
		/// switched, because group breaks must be fixed before any data flows.
		/// </summary>
		private void rptKardexProveedorResumenDetalle_DataInitialize(object sender, EventArgs e)
		{
			// The empresa header is hidden, given zero height and its fields unbound, but its
			// DataField stays "EmpresaClave", so groups still break per company and
			// groupFooterEmpresa still totals them.
			groupHeaderEmpresa.Visible = false;
			groupHeaderEmpresa.Height = 0;
			txtClaveEmpresa.DataField = "";
			txtNombreEmpresa.DataField = "";

			// For example, a string with fifteen or more pieces whose piece 14 is "true" turns
			// proveedor grouping on; with fewer pieces GetValue(14) throws.
			stringSelecion = seleccion.Split('|');
            Boolean _mostrarProveedor = Convert.ToBoolean(stringSelecion.GetValue(14).ToString());
            IsMostrarProveedor = _mostrarProveedor;

            if (IsDetalle)
			{
                // In detail mode with proveedor grouping, the header shows the legend, key and
                // name; the quantity fields are hidden because movement rows follow.
                if (_mostrarProveedor)
				{
					groupHeaderProveedor.Visible = true;
					groupHeaderProveedor.DataField = "ProveedorClave";

					txtLeyendaProveedor.Visible = IsDetalle;
					txtClaveProveedor.Visible = IsDetalle;
					txtNombreProveedor.Visible = IsDetalle;
					txtEntradasProveedor.Visible = !IsDetalle;
					txtSalidasProveedor.Visible = !IsDetalle;
					txtExistenciaProveedor.Visible = !IsDetalle;
				}
				else
				{
					// Clearing the group DataField stops breaks on ProveedorClave, and all six
					// header controls are hidden, so the proveedor level no longer separates rows.
					groupHeaderProveedor.Visible = false;
					groupHeaderProveedor.DataField = "";

					txtEntradasProveedor.Visible = !IsDetalle;
					txtSalidasProveedor.Visible = !IsDetalle;
					txtExistenciaProveedor.Visible = !IsDetalle;
					txtLeyendaProveedor.Visible = !IsDetalle;
					txtClaveProveedor.Visible = !IsDetalle;
					txtNombreProveedor.Visible = !IsDetalle;
				}
			}
			else
			{
				// In summary mode the proveedor header stays grouped but acts as the data line:
				// its key, name and quantity fields show, the legend and footer are hidden, and
				// detail rows are suppressed.
				txtLeyendaProveedor.Visible = false;
				groupHeaderProveedor.Visible = true;
				groupFooterProveedor.Visible = false;
				groupHeaderProveedor.DataField = "ProveedorClave";

				txtClaveProveedor.Visible = !IsDetalle;
				txtNombreProveedor.Visible = !IsDetalle;
				txtEntradasProveedor.Visible = !IsDetalle;
				txtSalidasProveedor.Visible = !IsDetalle;
				txtExistenciaProveedor.Visible = !IsDetalle;

				// Replaces the designer's bold font so these header lines read as plain rows
				// rather than headings.
				txtClaveProveedor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
				txtNombreProveedor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
				txtEntradasProveedor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
				txtSalidasProveedor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
				txtExistenciaProveedor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);

				detail.Visible = false;
			}
		}

		/// <summary>
		/// If the proveedor subtotals match, as formatted text, the last detail row's entries and
		/// exits, the footer would repeat that row. It is then hidden and its height set to 0. For
		/// example, a single movement with 5 entered gives a subtotal of 5, which equals the row,
		/// so no footer prints.
		/// </summary>
		private void groupFooterProveedor_Format(object sender, EventArgs e)
		{
			if (txtsubtotEntradasProveedor.Text == txtEntradas.Text && txtsubtotSalidasProveedor.Text == txtSalidas.Text)
			{
				groupFooterProveedor.Visible = false;
				txtProveedorF.Visible = false;
				txtsubtotEntradasProveedor.Visible = false;
				txtsubTotExistenciaProveedor.Visible = false;
				txtsubtotSalidasProveedor.Visible = false;
				groupFooterProveedor.Height = 0;
			}
		}

		private void groupFooterArticulo_Format(object sender, EventArgs e)
		{
            // With proveedor groups in detail mode, the artículo footer is compared against the
            // last proveedor subtotal, since that is the level just inside it; otherwise it is
            // compared against the last detail row.
            if (IsDetalle && IsMostrarProveedor)
            {
                if (txtsubtotEntradasArticulo.Text == txtsubtotEntradasProveedor.Text &&
                    txtsubtotSalidasArticulo.Text == txtsubtotSalidasProveedor.Text)
                {
                    groupFooterArticulo.Visible = false;
                    groupFooterArticulo.Visible = false;
                    txtArticuloF.Visible = false;
                    txtsubtotEntradasArticulo.Visible = false;
                    txtsubTotExistenciaArticulo.Visible = false;
                    txtsubtotSalidasArticulo.Visible = false;
                    groupFooterArticulo.Height = 0;
                }
            }
            else
            {
                if (txtsubtotEntradasArticulo.Text == txtEntradas.Text &&
                    txtsubtotSalidasArticulo.Text == txtSalidas.Text)
                {
                    groupFooterArticulo.Visible = false;
                    txtArticuloF.Visible = false;
                    txtsubtotEntradasArticulo.Visible = false;
                    txtsubTotExistenciaArticulo.Visible = false;
                    txtsubtotSalidasArticulo.Visible = false;
                    groupFooterArticulo.Height = 0;
                }
            }
		}

		/// <summary>
		/// Same collapse rule one level up: a cuenta whose entry and exit subtotals equal those of
		/// its last artículo adds nothing and is hidden. This relies on the inner footer controls
		/// still holding their last Text when this footer formats.
		/// </summary>
		private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
		{
			if (txtsubtotEntradasCuenta.Text == txtsubtotEntradasArticulo.Text &&
				txtsubtotSalidasCuenta.Text == txtsubtotSalidasArticulo.Text)
			{
				groupFooterCuentaInventario.Visible = false;
				txtCuentaF.Visible = false;
				txtsubtotEntradasCuenta.Visible = false;
				txtsubTotExistenciaCuenta.Visible = false;
				txtsubtotSalidasCuenta.Visible = false;
				groupFooterCuentaInventario.Height = 0;
			}
		}

		/// <summary>
		/// A sucursal footer is hidden when its subtotals equal the last cuenta's subtotals.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
			if (txtsubtotEntradasCuenta.Text == txtsubtotEntradasSucursal.Text &&
				txtsubtotSalidasCuenta.Text == txtsubtotSalidasSucursal.Text)
			{
				groupFooterSucursal.Visible = false;
				txtSucursalF.Visible = false;
				txtsubtotEntradasSucursal.Visible = false;
				txtsubTotExistenciaSucursal.Visible = false;
				txtsubtotSalidasSucursal.Visible = false;
				groupFooterSucursal.Height = 0;
			}
		}

		/// <summary>
		/// An empresa footer is hidden when its subtotals equal the last sucursal's; together with
		/// the hidden empresa header, a single-branch company shows no empresa lines at all.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			if (txtsubtotEntradasEmpresa.Text == txtsubtotEntradasSucursal.Text &&
				txtsubtotSalidasEmpresa.Text == txtsubtotSalidasSucursal.Text)
			{
				groupFooterEmpresa.Visible = false;
				txtEmpresaF.Visible = false;
				txtsubtotEntradasEmpresa.Visible = false;
				txtsubTotExistenciaEmpresa.Visible = false;
				txtsubtotSalidasEmpresa.Visible = false;
				groupFooterEmpresa.Height = 0;
			}
		}

		/// <summary>
		/// Holds no resources of its own beyond what the base report disposes.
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
		/// Designer layout. The subtotal boxes use SummaryType SubTotal with SummaryRunning Group
		/// and a SummaryGroup naming their own header, so each resets at that header's break.
		/// groupHeaderEtiquetas repeats the column labels on every page. The Format and
		/// DataInitialize handlers are attached near the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptKardexProveedorResumenDetalle));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtMovimiento = new DataDynamics.ActiveReports.TextBox();
			this.txtConceptoDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.txtEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtSalidas = new DataDynamics.ActiveReports.TextBox();
			this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioAfecta = new DataDynamics.ActiveReports.TextBox();
			this.txtConceptoES = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.txtCancelada = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieAfecta = new DataDynamics.ActiveReports.TextBox();
			this.txtFolio = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.FechaMovimientoInventario = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
			this.txtConceptoEntradaSalida = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.txtsubTotExistenciaEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotEntradasEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotSalidasEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaF = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtsubtotSalidasSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotEntradasSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtsubTotExistenciaSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalF = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
			this.txtCuentaInventario = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
			this.txtsubTotExistenciaCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotSalidasCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotEntradasCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaF = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.txtsubTotExistenciaArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotSalidasArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotEntradasArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloF = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
			this.txtClaveProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreProveedor = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.txtLeyendaProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtExistenciaProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtEntradasProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtSalidasProveedor = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
			this.txtProveedorF = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotEntradasProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtsubtotSalidasProveedor = new DataDynamics.ActiveReports.TextBox();
			this.txtsubTotExistenciaProveedor = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMovimiento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoES)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCancelada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLeyendaProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradasProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidasProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaProveedor)).BeginInit();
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
				this.txtFecha,
				this.txtMovimiento,
				this.txtConceptoDescripcion,
				this.txtEntradas,
				this.txtSalidas,
				this.txtExistencia,
				this.txtFolioAfecta,
				this.txtConceptoES,
				this.txtSerie,
				this.textBox13,
				this.txtCancelada,
				this.txtSerieAfecta,
				this.txtFolio});
			this.detail.Height = 0.151F;
			this.detail.Name = "detail";
			// 
			// txtFecha
			// 
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.151F;
			this.txtFecha.Left = 1.19F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtFecha.Text = null;
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.456F;
			// 
			// txtMovimiento
			// 
			this.txtMovimiento.CanShrink = true;
			this.txtMovimiento.DataField = "MovimientoInventarioDetalle.MovimientoInventario.Clave";
			this.txtMovimiento.Height = 0.151F;
			this.txtMovimiento.Left = 1.698F;
			this.txtMovimiento.Name = "txtMovimiento";
			this.txtMovimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtMovimiento.Text = null;
			this.txtMovimiento.Top = 0F;
			this.txtMovimiento.Width = 0.699F;
			// 
			// txtConceptoDescripcion
			// 
			this.txtConceptoDescripcion.CanShrink = true;
			this.txtConceptoDescripcion.DataField = "MovimientoInventarioDetalle.ConceptoEntradaSalida.Nombre";
			this.txtConceptoDescripcion.Height = 0.151F;
			this.txtConceptoDescripcion.Left = 2.728995F;
			this.txtConceptoDescripcion.Name = "txtConceptoDescripcion";
			this.txtConceptoDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtConceptoDescripcion.Text = null;
			this.txtConceptoDescripcion.Top = 0F;
			this.txtConceptoDescripcion.Width = 1.262F;
			// 
			// txtEntradas
			// 
			this.txtEntradas.CanShrink = true;
			this.txtEntradas.DataField = "CantidadEntrada";
			this.txtEntradas.Height = 0.151F;
			this.txtEntradas.Left = 4.201F;
			this.txtEntradas.Name = "txtEntradas";
			this.txtEntradas.OutputFormat = resources.GetString("txtEntradas.OutputFormat");
			this.txtEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtEntradas.Text = null;
			this.txtEntradas.Top = 0F;
			this.txtEntradas.Width = 0.827F;
			// 
			// txtSalidas
			// 
			this.txtSalidas.CanShrink = true;
			this.txtSalidas.DataField = "CantidadSalida";
			this.txtSalidas.Height = 0.151F;
			this.txtSalidas.Left = 5.068F;
			this.txtSalidas.Name = "txtSalidas";
			this.txtSalidas.OutputFormat = resources.GetString("txtSalidas.OutputFormat");
			this.txtSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtSalidas.Text = null;
			this.txtSalidas.Top = 0F;
			this.txtSalidas.Width = 0.827F;
			// 
			// txtExistencia
			// 
			this.txtExistencia.CanShrink = true;
			this.txtExistencia.DataField = "Existencia";
			this.txtExistencia.Height = 0.151F;
			this.txtExistencia.Left = 5.934F;
			this.txtExistencia.Name = "txtExistencia";
			this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
			this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtExistencia.Text = null;
			this.txtExistencia.Top = 0F;
			this.txtExistencia.Width = 0.827F;
			// 
			// txtFolioAfecta
			// 
			this.txtFolioAfecta.CanShrink = true;
			this.txtFolioAfecta.DataField = "EntradaAfecta.MovimientoInventarioDetalle.ComprobanteFolio";
			this.txtFolioAfecta.Height = 0.151F;
			this.txtFolioAfecta.Left = 7.644001F;
			this.txtFolioAfecta.Name = "txtFolioAfecta";
			this.txtFolioAfecta.OutputFormat = resources.GetString("txtFolioAfecta.OutputFormat");
			this.txtFolioAfecta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtFolioAfecta.Text = null;
			this.txtFolioAfecta.Top = 0F;
			this.txtFolioAfecta.Width = 0.6500001F;
			// 
			// txtConceptoES
			// 
			this.txtConceptoES.CanShrink = true;
			this.txtConceptoES.DataField = "MovimientoInventarioDetalle.ConceptoEntradaSalida.Clave";
			this.txtConceptoES.Height = 0.151F;
			this.txtConceptoES.Left = 2.449996F;
			this.txtConceptoES.Name = "txtConceptoES";
			this.txtConceptoES.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtConceptoES.Text = null;
			this.txtConceptoES.Top = 0F;
			this.txtConceptoES.Width = 0.244F;
			// 
			// txtSerie
			// 
			this.txtSerie.CanShrink = true;
			this.txtSerie.DataField = "MovimientoInventarioDetalle.ComprobanteSerie";
			this.txtSerie.Height = 0.151F;
			this.txtSerie.Left = 0F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: justify; text-decoration: none; ddo-char-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.36F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.151F;
			this.textBox13.Left = 8.32F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.0439992F;
			// 
			// txtCancelada
			// 
			this.txtCancelada.CanShrink = true;
			this.txtCancelada.DataField = "=FechaCancelado == null ? \"\" : \"C\"";
			this.txtCancelada.Height = 0.151F;
			this.txtCancelada.Left = 4.020995F;
			this.txtCancelada.Name = "txtCancelada";
			this.txtCancelada.OutputFormat = resources.GetString("txtCancelada.OutputFormat");
			this.txtCancelada.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.txtCancelada.Text = null;
			this.txtCancelada.Top = 0F;
			this.txtCancelada.Width = 0.1249998F;
			// 
			// txtSerieAfecta
			// 
			this.txtSerieAfecta.CanShrink = true;
			this.txtSerieAfecta.DataField = "EntradaAfecta.MovimientoInventarioDetalle.ComprobanteSerie";
			this.txtSerieAfecta.Height = 0.151F;
			this.txtSerieAfecta.Left = 6.936F;
			this.txtSerieAfecta.Name = "txtSerieAfecta";
			this.txtSerieAfecta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtSerieAfecta.Text = null;
			this.txtSerieAfecta.Top = 0F;
			this.txtSerieAfecta.Width = 0.6329994F;
			// 
			// txtFolio
			// 
			this.txtFolio.CanShrink = true;
			this.txtFolio.DataField = "MovimientoInventarioDetalle.ComprobanteFolio";
			this.txtFolio.Height = 0.151F;
			this.txtFolio.Left = 0.392F;
			this.txtFolio.Name = "txtFolio";
			this.txtFolio.OutputFormat = resources.GetString("txtFolio.OutputFormat");
			this.txtFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: justify; text-decoration: none; ddo-char-set: 1";
			this.txtFolio.Text = null;
			this.txtFolio.Top = 0F;
			this.txtFolio.Width = 0.7180001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Height = 0.25F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.FechaMovimientoInventario,
				this.lblArticuloServicioClave,
				this.lblArticuloServicioDescripcion,
				this.lblSubtotal,
				this.textBox23,
				this.textBox24,
				this.lblImporteImporteInv,
				this.txtConceptoEntradaSalida,
				this.textBox6,
				this.textBox18,
				this.textBox38,
				this.textBox1,
				this.textBox2});
			this.groupHeaderEtiquetas.Height = 0.151F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// FechaMovimientoInventario
			// 
			this.FechaMovimientoInventario.CanShrink = true;
			this.FechaMovimientoInventario.Height = 0.151F;
			this.FechaMovimientoInventario.Left = 1.19F;
			this.FechaMovimientoInventario.Name = "FechaMovimientoInventario";
			this.FechaMovimientoInventario.OutputFormat = resources.GetString("FechaMovimientoInventario.OutputFormat");
			this.FechaMovimientoInventario.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.FechaMovimientoInventario.Text = "Fecha";
			this.FechaMovimientoInventario.Top = 0F;
			this.FechaMovimientoInventario.Width = 0.456F;
			// 
			// lblArticuloServicioClave
			// 
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 1.698F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.lblArticuloServicioClave.Text = "Movimiento ";
			this.lblArticuloServicioClave.Top = 0F;
			this.lblArticuloServicioClave.Width = 0.699F;
			// 
			// lblArticuloServicioDescripcion
			// 
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 2.728995F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.lblArticuloServicioDescripcion.Text = "Descripción";
			this.lblArticuloServicioDescripcion.Top = 0F;
			this.lblArticuloServicioDescripcion.Width = 1.262F;
			// 
			// lblSubtotal
			// 
			this.lblSubtotal.CanShrink = true;
			this.lblSubtotal.Height = 0.151F;
			this.lblSubtotal.Left = 4.201F;
			this.lblSubtotal.Name = "lblSubtotal";
			this.lblSubtotal.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
			this.lblSubtotal.Text = "Entradas";
			this.lblSubtotal.Top = 0F;
			this.lblSubtotal.Width = 0.827F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.151F;
			this.textBox23.Left = 5.068F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
			this.textBox23.Text = "Salidas";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.8269997F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.151F;
			this.textBox24.Left = 5.919F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
			this.textBox24.Text = "Existencia";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.827F;
			// 
			// lblImporteImporteInv
			// 
			this.lblImporteImporteInv.CanShrink = true;
			this.lblImporteImporteInv.Height = 0.151F;
			this.lblImporteImporteInv.Left = 7.569F;
			this.lblImporteImporteInv.Name = "lblImporteImporteInv";
			this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
			this.lblImporteImporteInv.Text = "Folio Entrada";
			this.lblImporteImporteInv.Top = 0F;
			this.lblImporteImporteInv.Width = 0.7250004F;
			// 
			// txtConceptoEntradaSalida
			// 
			this.txtConceptoEntradaSalida.CanShrink = true;
			this.txtConceptoEntradaSalida.Height = 0.151F;
			this.txtConceptoEntradaSalida.Left = 2.449996F;
			this.txtConceptoEntradaSalida.Name = "txtConceptoEntradaSalida";
			this.txtConceptoEntradaSalida.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.txtConceptoEntradaSalida.Text = "Cto";
			this.txtConceptoEntradaSalida.Top = 0F;
			this.txtConceptoEntradaSalida.Width = 0.244F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.151F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: justify; text-decoration: underline; ddo-char-set: 0";
			this.textBox6.Text = "Serie";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.36F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 8.32F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.151F;
			this.textBox38.Left = 4.020995F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox38.Text = "C";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.1249998F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.151F;
			this.textBox1.Left = 6.761F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 0";
			this.textBox1.Text = "Serie Entrada";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.8080001F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.151F;
			this.textBox2.Left = 0.392F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: justify; text-decoration: underline; ddo-char-set: 0";
			this.textBox2.Text = "Folio";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.718F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtNombreEmpresa,
				this.txtClaveEmpresa,
				this.textBox17,
				this.textBox37});
			this.groupHeaderEmpresa.DataField = "EmpresaClave";
			this.groupHeaderEmpresa.Height = 0.14F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// txtNombreEmpresa
			// 
			this.txtNombreEmpresa.CanGrow = false;
			this.txtNombreEmpresa.DataField = "Empresa.Nombre";
			this.txtNombreEmpresa.Height = 0.125F;
			this.txtNombreEmpresa.Left = 1.254F;
			this.txtNombreEmpresa.MultiLine = false;
			this.txtNombreEmpresa.Name = "txtNombreEmpresa";
			this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtNombreEmpresa.Text = null;
			this.txtNombreEmpresa.Top = 0F;
			this.txtNombreEmpresa.Width = 6.996F;
			// 
			// txtClaveEmpresa
			// 
			this.txtClaveEmpresa.CanGrow = false;
			this.txtClaveEmpresa.DataField = "EmpresaClave";
			this.txtClaveEmpresa.Height = 0.12F;
			this.txtClaveEmpresa.Left = 0.878F;
			this.txtClaveEmpresa.Name = "txtClaveEmpresa";
			this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
			this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtClaveEmpresa.Text = "123";
			this.txtClaveEmpresa.Top = 0F;
			this.txtClaveEmpresa.Width = 0.323F;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 8.27F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = ".";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.0439992F;
			// 
			// textBox37
			// 
			this.textBox37.CanGrow = false;
			this.textBox37.Height = 0.125F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox37.Text = "Empresa:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.798F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtsubTotExistenciaEmpresa,
				this.txtsubtotEntradasEmpresa,
				this.txtsubtotSalidasEmpresa,
				this.txtEmpresaF});
			this.groupFooterEmpresa.Height = 0.2166667F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// txtsubTotExistenciaEmpresa
			// 
			this.txtsubTotExistenciaEmpresa.CanGrow = false;
			this.txtsubTotExistenciaEmpresa.DataField = "EntradasMenosSalidas";
			this.txtsubTotExistenciaEmpresa.Height = 0.125F;
			this.txtsubTotExistenciaEmpresa.Left = 5.919001F;
			this.txtsubTotExistenciaEmpresa.Name = "txtsubTotExistenciaEmpresa";
			this.txtsubTotExistenciaEmpresa.OutputFormat = resources.GetString("txtsubTotExistenciaEmpresa.OutputFormat");
			this.txtsubTotExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubTotExistenciaEmpresa.SummaryGroup = "groupHeaderEmpresa";
			this.txtsubTotExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubTotExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubTotExistenciaEmpresa.Text = "99,999,999.99";
			this.txtsubTotExistenciaEmpresa.Top = 0F;
			this.txtsubTotExistenciaEmpresa.Width = 0.827F;
			// 
			// txtsubtotEntradasEmpresa
			// 
			this.txtsubtotEntradasEmpresa.CanGrow = false;
			this.txtsubtotEntradasEmpresa.DataField = "CantidadEntrada";
			this.txtsubtotEntradasEmpresa.Height = 0.125F;
			this.txtsubtotEntradasEmpresa.Left = 4.200999F;
			this.txtsubtotEntradasEmpresa.Name = "txtsubtotEntradasEmpresa";
			this.txtsubtotEntradasEmpresa.OutputFormat = resources.GetString("txtsubtotEntradasEmpresa.OutputFormat");
			this.txtsubtotEntradasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotEntradasEmpresa.SummaryGroup = "groupHeaderEmpresa";
			this.txtsubtotEntradasEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotEntradasEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotEntradasEmpresa.Text = "999.999.99";
			this.txtsubtotEntradasEmpresa.Top = 0F;
			this.txtsubtotEntradasEmpresa.Width = 0.827F;
			// 
			// txtsubtotSalidasEmpresa
			// 
			this.txtsubtotSalidasEmpresa.CanGrow = false;
			this.txtsubtotSalidasEmpresa.DataField = "CantidadSalida";
			this.txtsubtotSalidasEmpresa.Height = 0.125F;
			this.txtsubtotSalidasEmpresa.Left = 5.067999F;
			this.txtsubtotSalidasEmpresa.Name = "txtsubtotSalidasEmpresa";
			this.txtsubtotSalidasEmpresa.OutputFormat = resources.GetString("txtsubtotSalidasEmpresa.OutputFormat");
			this.txtsubtotSalidasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotSalidasEmpresa.SummaryGroup = "groupHeaderEmpresa";
			this.txtsubtotSalidasEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotSalidasEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotSalidasEmpresa.Text = "999,999.99";
			this.txtsubtotSalidasEmpresa.Top = 0F;
			this.txtsubtotSalidasEmpresa.Width = 0.827F;
			// 
			// txtEmpresaF
			// 
			this.txtEmpresaF.CanGrow = false;
			this.txtEmpresaF.DataField = "EmpresaClave";
			this.txtEmpresaF.Height = 0.12F;
			this.txtEmpresaF.Left = 0.878F;
			this.txtEmpresaF.Name = "txtEmpresaF";
			this.txtEmpresaF.OutputFormat = resources.GetString("txtEmpresaF.OutputFormat");
			this.txtEmpresaF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtEmpresaF.Text = "123";
			this.txtEmpresaF.Top = 0F;
			this.txtEmpresaF.Width = 0.323F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtClaveSucursal,
				this.txtNombreSucursal,
				this.textBox19,
				this.textBox36});
			this.groupHeaderSucursal.DataField = "SucursalClave";
			this.groupHeaderSucursal.Height = 0.14F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// txtClaveSucursal
			// 
			this.txtClaveSucursal.CanGrow = false;
			this.txtClaveSucursal.DataField = "SucursalClave";
			this.txtClaveSucursal.Height = 0.125F;
			this.txtClaveSucursal.Left = 0.878F;
			this.txtClaveSucursal.Name = "txtClaveSucursal";
			this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
			this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtClaveSucursal.Text = "123";
			this.txtClaveSucursal.Top = 0F;
			this.txtClaveSucursal.Width = 0.323F;
			// 
			// txtNombreSucursal
			// 
			this.txtNombreSucursal.CanGrow = false;
			this.txtNombreSucursal.DataField = "Sucursal.Nombre";
			this.txtNombreSucursal.Height = 0.125F;
			this.txtNombreSucursal.Left = 1.254F;
			this.txtNombreSucursal.MultiLine = false;
			this.txtNombreSucursal.Name = "txtNombreSucursal";
			this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtNombreSucursal.Text = null;
			this.txtNombreSucursal.Top = 0F;
			this.txtNombreSucursal.Width = 6.996F;
			// 
			// textBox19
			// 
			this.textBox19.CanGrow = false;
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 8.27F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = ".";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.0439992F;
			// 
			// textBox36
			// 
			this.textBox36.CanGrow = false;
			this.textBox36.Height = 0.125F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox36.Text = "Sucursal:";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.798F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtsubtotSalidasSucursal,
				this.txtsubtotEntradasSucursal,
				this.txtsubTotExistenciaSucursal,
				this.txtSucursalF});
			this.groupFooterSucursal.Height = 0.2F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// txtsubtotSalidasSucursal
			// 
			this.txtsubtotSalidasSucursal.CanGrow = false;
			this.txtsubtotSalidasSucursal.DataField = "CantidadSalida";
			this.txtsubtotSalidasSucursal.Height = 0.125F;
			this.txtsubtotSalidasSucursal.Left = 5.068F;
			this.txtsubtotSalidasSucursal.Name = "txtsubtotSalidasSucursal";
			this.txtsubtotSalidasSucursal.OutputFormat = resources.GetString("txtsubtotSalidasSucursal.OutputFormat");
			this.txtsubtotSalidasSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotSalidasSucursal.SummaryGroup = "groupHeaderSucursal";
			this.txtsubtotSalidasSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotSalidasSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotSalidasSucursal.Text = "999,999.99";
			this.txtsubtotSalidasSucursal.Top = 0F;
			this.txtsubtotSalidasSucursal.Width = 0.827F;
			// 
			// txtsubtotEntradasSucursal
			// 
			this.txtsubtotEntradasSucursal.CanGrow = false;
			this.txtsubtotEntradasSucursal.DataField = "CantidadEntrada";
			this.txtsubtotEntradasSucursal.Height = 0.125F;
			this.txtsubtotEntradasSucursal.Left = 4.201F;
			this.txtsubtotEntradasSucursal.Name = "txtsubtotEntradasSucursal";
			this.txtsubtotEntradasSucursal.OutputFormat = resources.GetString("txtsubtotEntradasSucursal.OutputFormat");
			this.txtsubtotEntradasSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotEntradasSucursal.SummaryGroup = "groupHeaderSucursal";
			this.txtsubtotEntradasSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotEntradasSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotEntradasSucursal.Text = "999.999.99";
			this.txtsubtotEntradasSucursal.Top = 0F;
			this.txtsubtotEntradasSucursal.Width = 0.827F;
			// 
			// txtsubTotExistenciaSucursal
			// 
			this.txtsubTotExistenciaSucursal.CanGrow = false;
			this.txtsubTotExistenciaSucursal.DataField = "EntradasMenosSalidas";
			this.txtsubTotExistenciaSucursal.Height = 0.125F;
			this.txtsubTotExistenciaSucursal.Left = 5.919001F;
			this.txtsubTotExistenciaSucursal.Name = "txtsubTotExistenciaSucursal";
			this.txtsubTotExistenciaSucursal.OutputFormat = resources.GetString("txtsubTotExistenciaSucursal.OutputFormat");
			this.txtsubTotExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubTotExistenciaSucursal.SummaryGroup = "groupHeaderSucursal";
			this.txtsubTotExistenciaSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubTotExistenciaSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubTotExistenciaSucursal.Text = "99,999,999.99";
			this.txtsubTotExistenciaSucursal.Top = 0F;
			this.txtsubTotExistenciaSucursal.Width = 0.827F;
			// 
			// txtSucursalF
			// 
			this.txtSucursalF.CanGrow = false;
			this.txtSucursalF.DataField = "SucursalClave";
			this.txtSucursalF.Height = 0.125F;
			this.txtSucursalF.Left = 0.878F;
			this.txtSucursalF.Name = "txtSucursalF";
			this.txtSucursalF.OutputFormat = resources.GetString("txtSucursalF.OutputFormat");
			this.txtSucursalF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtSucursalF.Text = "123";
			this.txtSucursalF.Top = 0F;
			this.txtSucursalF.Width = 0.323F;
			// 
			// groupHeaderCuentaInventario
			// 
			this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtCuentaInventario,
				this.textBox20,
				this.textBox21,
				this.textBox22});
			this.groupHeaderCuentaInventario.DataField = "CuentaClave";
			this.groupHeaderCuentaInventario.Height = 0.15F;
			this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
			// 
			// txtCuentaInventario
			// 
			this.txtCuentaInventario.CanGrow = false;
			this.txtCuentaInventario.DataField = "CuentaClave";
			this.txtCuentaInventario.Height = 0.15F;
			this.txtCuentaInventario.Left = 0.878F;
			this.txtCuentaInventario.Name = "txtCuentaInventario";
			this.txtCuentaInventario.OutputFormat = resources.GetString("txtCuentaInventario.OutputFormat");
			this.txtCuentaInventario.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 0";
			this.txtCuentaInventario.Text = "5120";
			this.txtCuentaInventario.Top = 0F;
			this.txtCuentaInventario.Width = 0.323F;
			// 
			// textBox20
			// 
			this.textBox20.CanGrow = false;
			this.textBox20.DataField = "CuentaInventario.Nombre";
			this.textBox20.Height = 0.15F;
			this.textBox20.Left = 1.254F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 0";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 6.996F;
			// 
			// textBox21
			// 
			this.textBox21.CanGrow = false;
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 8.27F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.0439992F;
			// 
			// textBox22
			// 
			this.textBox22.CanGrow = false;
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 0F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox22.Text = "Cuenta:";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.798F;
			// 
			// groupFooterCuentaInventario
			// 
			this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtsubTotExistenciaCuenta,
				this.txtsubtotSalidasCuenta,
				this.txtsubtotEntradasCuenta,
				this.txtCuentaF});
			this.groupFooterCuentaInventario.Height = 0.1916667F;
			this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
			this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
			// 
			// txtsubTotExistenciaCuenta
			// 
			this.txtsubTotExistenciaCuenta.CanGrow = false;
			this.txtsubTotExistenciaCuenta.DataField = "EntradasMenosSalidas";
			this.txtsubTotExistenciaCuenta.Height = 0.125F;
			this.txtsubTotExistenciaCuenta.Left = 5.919F;
			this.txtsubTotExistenciaCuenta.Name = "txtsubTotExistenciaCuenta";
			this.txtsubTotExistenciaCuenta.OutputFormat = resources.GetString("txtsubTotExistenciaCuenta.OutputFormat");
			this.txtsubTotExistenciaCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubTotExistenciaCuenta.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtsubTotExistenciaCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubTotExistenciaCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubTotExistenciaCuenta.Text = "99,999,999.99";
			this.txtsubTotExistenciaCuenta.Top = 0F;
			this.txtsubTotExistenciaCuenta.Width = 0.827F;
			// 
			// txtsubtotSalidasCuenta
			// 
			this.txtsubtotSalidasCuenta.CanGrow = false;
			this.txtsubtotSalidasCuenta.DataField = "CantidadSalida";
			this.txtsubtotSalidasCuenta.Height = 0.125F;
			this.txtsubtotSalidasCuenta.Left = 5.068F;
			this.txtsubtotSalidasCuenta.Name = "txtsubtotSalidasCuenta";
			this.txtsubtotSalidasCuenta.OutputFormat = resources.GetString("txtsubtotSalidasCuenta.OutputFormat");
			this.txtsubtotSalidasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotSalidasCuenta.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtsubtotSalidasCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotSalidasCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotSalidasCuenta.Text = "999,999.99";
			this.txtsubtotSalidasCuenta.Top = 0F;
			this.txtsubtotSalidasCuenta.Width = 0.827F;
			// 
			// txtsubtotEntradasCuenta
			// 
			this.txtsubtotEntradasCuenta.CanGrow = false;
			this.txtsubtotEntradasCuenta.DataField = "CantidadEntrada";
			this.txtsubtotEntradasCuenta.Height = 0.125F;
			this.txtsubtotEntradasCuenta.Left = 4.201F;
			this.txtsubtotEntradasCuenta.Name = "txtsubtotEntradasCuenta";
			this.txtsubtotEntradasCuenta.OutputFormat = resources.GetString("txtsubtotEntradasCuenta.OutputFormat");
			this.txtsubtotEntradasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotEntradasCuenta.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtsubtotEntradasCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotEntradasCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotEntradasCuenta.Text = "999.999.99";
			this.txtsubtotEntradasCuenta.Top = 0F;
			this.txtsubtotEntradasCuenta.Width = 0.827F;
			// 
			// txtCuentaF
			// 
			this.txtCuentaF.CanGrow = false;
			this.txtCuentaF.DataField = "CuentaClave";
			this.txtCuentaF.Height = 0.15F;
			this.txtCuentaF.Left = 0.878F;
			this.txtCuentaF.Name = "txtCuentaF";
			this.txtCuentaF.OutputFormat = resources.GetString("txtCuentaF.OutputFormat");
			this.txtCuentaF.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 0";
			this.txtCuentaF.Text = "5120";
			this.txtCuentaF.Top = 0F;
			this.txtCuentaF.Width = 0.323F;
			// 
			// groupHeaderArticulo
			// 
			this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtArticuloServicio,
				this.textBox25,
				this.textBox26,
				this.textBox27});
			this.groupHeaderArticulo.DataField = "ArticuloClave";
			this.groupHeaderArticulo.Height = 0.14F;
			this.groupHeaderArticulo.Name = "groupHeaderArticulo";
			// 
			// txtArticuloServicio
			// 
			this.txtArticuloServicio.CanGrow = false;
			this.txtArticuloServicio.DataField = "ArticuloClave";
			this.txtArticuloServicio.Height = 0.125F;
			this.txtArticuloServicio.Left = 0.838F;
			this.txtArticuloServicio.Name = "txtArticuloServicio";
			this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtArticuloServicio.Text = null;
			this.txtArticuloServicio.Top = 0F;
			this.txtArticuloServicio.Width = 1.127F;
			// 
			// textBox25
			// 
			this.textBox25.CanGrow = false;
			this.textBox25.DataField = "ArticuloServicio.Nombre";
			this.textBox25.Height = 0.125F;
			this.textBox25.Left = 2.026F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 3.823001F;
			// 
			// textBox26
			// 
			this.textBox26.CanGrow = false;
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 8.29F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox26.Text = ".";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.0439992F;
			// 
			// textBox27
			// 
			this.textBox27.CanGrow = false;
			this.textBox27.Height = 0.125F;
			this.textBox27.Left = 0F;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox27.Text = "Artículo/Serv.:";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.798F;
			// 
			// groupFooterArticulo
			// 
			this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtsubTotExistenciaArticulo,
				this.txtsubtotSalidasArticulo,
				this.txtsubtotEntradasArticulo,
				this.txtArticuloF});
			this.groupFooterArticulo.Height = 0.1916667F;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupFooterArticulo_Format);
			// 
			// txtsubTotExistenciaArticulo
			// 
			this.txtsubTotExistenciaArticulo.CanGrow = false;
			this.txtsubTotExistenciaArticulo.DataField = "EntradasMenosSalidas";
			this.txtsubTotExistenciaArticulo.Height = 0.125F;
			this.txtsubTotExistenciaArticulo.Left = 5.919F;
			this.txtsubTotExistenciaArticulo.Name = "txtsubTotExistenciaArticulo";
			this.txtsubTotExistenciaArticulo.OutputFormat = resources.GetString("txtsubTotExistenciaArticulo.OutputFormat");
			this.txtsubTotExistenciaArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubTotExistenciaArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtsubTotExistenciaArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubTotExistenciaArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubTotExistenciaArticulo.Text = "99,999,999.99";
			this.txtsubTotExistenciaArticulo.Top = 0F;
			this.txtsubTotExistenciaArticulo.Width = 0.8270001F;
			// 
			// txtsubtotSalidasArticulo
			// 
			this.txtsubtotSalidasArticulo.CanGrow = false;
			this.txtsubtotSalidasArticulo.DataField = "CantidadSalida";
			this.txtsubtotSalidasArticulo.Height = 0.125F;
			this.txtsubtotSalidasArticulo.Left = 5.068F;
			this.txtsubtotSalidasArticulo.Name = "txtsubtotSalidasArticulo";
			this.txtsubtotSalidasArticulo.OutputFormat = resources.GetString("txtsubtotSalidasArticulo.OutputFormat");
			this.txtsubtotSalidasArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotSalidasArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtsubtotSalidasArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotSalidasArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotSalidasArticulo.Text = "999,999.99";
			this.txtsubtotSalidasArticulo.Top = 0F;
			this.txtsubtotSalidasArticulo.Width = 0.8270001F;
			// 
			// txtsubtotEntradasArticulo
			// 
			this.txtsubtotEntradasArticulo.CanGrow = false;
			this.txtsubtotEntradasArticulo.DataField = "CantidadEntrada";
			this.txtsubtotEntradasArticulo.Height = 0.125F;
			this.txtsubtotEntradasArticulo.Left = 4.201F;
			this.txtsubtotEntradasArticulo.Name = "txtsubtotEntradasArticulo";
			this.txtsubtotEntradasArticulo.OutputFormat = resources.GetString("txtsubtotEntradasArticulo.OutputFormat");
			this.txtsubtotEntradasArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotEntradasArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtsubtotEntradasArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotEntradasArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotEntradasArticulo.Text = "999.999.99";
			this.txtsubtotEntradasArticulo.Top = 0F;
			this.txtsubtotEntradasArticulo.Width = 0.8270001F;
			// 
			// txtArticuloF
			// 
			this.txtArticuloF.CanGrow = false;
			this.txtArticuloF.DataField = "ArticuloClave";
			this.txtArticuloF.Height = 0.125F;
			this.txtArticuloF.Left = 0.8380001F;
			this.txtArticuloF.Name = "txtArticuloF";
			this.txtArticuloF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtArticuloF.Text = null;
			this.txtArticuloF.Top = 0F;
			this.txtArticuloF.Width = 1.127F;
			// 
			// groupHeaderProveedor
			// 
			this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtClaveProveedor,
				this.txtNombreProveedor,
				this.textBox33,
				this.txtLeyendaProveedor,
				this.txtExistenciaProveedor,
				this.txtEntradasProveedor,
				this.txtSalidasProveedor});
			this.groupHeaderProveedor.DataField = "ProveedorClave";
			this.groupHeaderProveedor.Height = 0.14F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			// 
			// txtClaveProveedor
			// 
			this.txtClaveProveedor.CanGrow = false;
			this.txtClaveProveedor.DataField = "ProveedorClave";
			this.txtClaveProveedor.Height = 0.125F;
			this.txtClaveProveedor.Left = 0.838F;
			this.txtClaveProveedor.Name = "txtClaveProveedor";
			this.txtClaveProveedor.OutputFormat = resources.GetString("txtClaveProveedor.OutputFormat");
			this.txtClaveProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtClaveProveedor.Text = null;
			this.txtClaveProveedor.Top = 0F;
			this.txtClaveProveedor.Width = 0.3630002F;
			// 
			// txtNombreProveedor
			// 
			this.txtNombreProveedor.CanGrow = false;
			this.txtNombreProveedor.DataField = "Proveedor.Nombre";
			this.txtNombreProveedor.Height = 0.125F;
			this.txtNombreProveedor.Left = 1.254F;
			this.txtNombreProveedor.MultiLine = false;
			this.txtNombreProveedor.Name = "txtNombreProveedor";
			this.txtNombreProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtNombreProveedor.Text = null;
			this.txtNombreProveedor.Top = 0F;
			this.txtNombreProveedor.Width = 2.892F;
			// 
			// textBox33
			// 
			this.textBox33.CanGrow = false;
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 8.29F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox33.Text = ".";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.0439992F;
			// 
			// txtLeyendaProveedor
			// 
			this.txtLeyendaProveedor.CanGrow = false;
			this.txtLeyendaProveedor.Height = 0.125F;
			this.txtLeyendaProveedor.Left = 0F;
			this.txtLeyendaProveedor.Name = "txtLeyendaProveedor";
			this.txtLeyendaProveedor.OutputFormat = resources.GetString("txtLeyendaProveedor.OutputFormat");
			this.txtLeyendaProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtLeyendaProveedor.Text = "Proveedor:";
			this.txtLeyendaProveedor.Top = 0F;
			this.txtLeyendaProveedor.Width = 0.798F;
			// 
			// txtExistenciaProveedor
			// 
			this.txtExistenciaProveedor.CanGrow = false;
			this.txtExistenciaProveedor.DataField = "Existencia";
			this.txtExistenciaProveedor.Height = 0.125F;
			this.txtExistenciaProveedor.Left = 5.919F;
			this.txtExistenciaProveedor.Name = "txtExistenciaProveedor";
			this.txtExistenciaProveedor.OutputFormat = resources.GetString("txtExistenciaProveedor.OutputFormat");
			this.txtExistenciaProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtExistenciaProveedor.Text = "99,999,999.99";
			this.txtExistenciaProveedor.Top = 0F;
			this.txtExistenciaProveedor.Width = 0.827F;
			// 
			// txtEntradasProveedor
			// 
			this.txtEntradasProveedor.CanGrow = false;
			this.txtEntradasProveedor.DataField = "CantidadEntrada";
			this.txtEntradasProveedor.Height = 0.125F;
			this.txtEntradasProveedor.Left = 4.201F;
			this.txtEntradasProveedor.Name = "txtEntradasProveedor";
			this.txtEntradasProveedor.OutputFormat = resources.GetString("txtEntradasProveedor.OutputFormat");
			this.txtEntradasProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtEntradasProveedor.Text = "999.999.99";
			this.txtEntradasProveedor.Top = 0F;
			this.txtEntradasProveedor.Width = 0.827F;
			// 
			// txtSalidasProveedor
			// 
			this.txtSalidasProveedor.CanGrow = false;
			this.txtSalidasProveedor.DataField = "CantidadSalida";
			this.txtSalidasProveedor.Height = 0.125F;
			this.txtSalidasProveedor.Left = 5.068F;
			this.txtSalidasProveedor.Name = "txtSalidasProveedor";
			this.txtSalidasProveedor.OutputFormat = resources.GetString("txtSalidasProveedor.OutputFormat");
			this.txtSalidasProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtSalidasProveedor.Text = "999,999.99";
			this.txtSalidasProveedor.Top = 0F;
			this.txtSalidasProveedor.Width = 0.827F;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtProveedorF,
				this.txtsubtotEntradasProveedor,
				this.txtsubtotSalidasProveedor,
				this.txtsubTotExistenciaProveedor});
			this.groupFooterProveedor.Height = 0.1833333F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterProveedor_Format);
			// 
			// txtProveedorF
			// 
			this.txtProveedorF.CanGrow = false;
			this.txtProveedorF.DataField = "ProveedorClave";
			this.txtProveedorF.Height = 0.125F;
			this.txtProveedorF.Left = 0.8380001F;
			this.txtProveedorF.Name = "txtProveedorF";
			this.txtProveedorF.OutputFormat = resources.GetString("txtProveedorF.OutputFormat");
			this.txtProveedorF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.txtProveedorF.Text = null;
			this.txtProveedorF.Top = 0F;
			this.txtProveedorF.Width = 0.3630002F;
			// 
			// txtsubtotEntradasProveedor
			// 
			this.txtsubtotEntradasProveedor.CanGrow = false;
			this.txtsubtotEntradasProveedor.DataField = "CantidadEntrada";
			this.txtsubtotEntradasProveedor.Height = 0.125F;
			this.txtsubtotEntradasProveedor.Left = 4.201F;
			this.txtsubtotEntradasProveedor.Name = "txtsubtotEntradasProveedor";
			this.txtsubtotEntradasProveedor.OutputFormat = resources.GetString("txtsubtotEntradasProveedor.OutputFormat");
			this.txtsubtotEntradasProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotEntradasProveedor.SummaryGroup = "groupHeaderProveedor";
			this.txtsubtotEntradasProveedor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotEntradasProveedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotEntradasProveedor.Text = "999.999.99";
			this.txtsubtotEntradasProveedor.Top = 0F;
			this.txtsubtotEntradasProveedor.Width = 0.827F;
			// 
			// txtsubtotSalidasProveedor
			// 
			this.txtsubtotSalidasProveedor.CanGrow = false;
			this.txtsubtotSalidasProveedor.DataField = "CantidadSalida";
			this.txtsubtotSalidasProveedor.Height = 0.125F;
			this.txtsubtotSalidasProveedor.Left = 5.068F;
			this.txtsubtotSalidasProveedor.Name = "txtsubtotSalidasProveedor";
			this.txtsubtotSalidasProveedor.OutputFormat = resources.GetString("txtsubtotSalidasProveedor.OutputFormat");
			this.txtsubtotSalidasProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubtotSalidasProveedor.SummaryGroup = "groupHeaderProveedor";
			this.txtsubtotSalidasProveedor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubtotSalidasProveedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubtotSalidasProveedor.Text = "999,999.99";
			this.txtsubtotSalidasProveedor.Top = 0F;
			this.txtsubtotSalidasProveedor.Width = 0.827F;
			// 
			// txtsubTotExistenciaProveedor
			// 
			this.txtsubTotExistenciaProveedor.CanGrow = false;
			this.txtsubTotExistenciaProveedor.DataField = "EntradasMenosSalidas";
			this.txtsubTotExistenciaProveedor.Height = 0.125F;
			this.txtsubTotExistenciaProveedor.Left = 5.919F;
			this.txtsubTotExistenciaProveedor.Name = "txtsubTotExistenciaProveedor";
			this.txtsubTotExistenciaProveedor.OutputFormat = resources.GetString("txtsubTotExistenciaProveedor.OutputFormat");
			this.txtsubTotExistenciaProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtsubTotExistenciaProveedor.SummaryGroup = "groupHeaderProveedor";
			this.txtsubTotExistenciaProveedor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtsubTotExistenciaProveedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtsubTotExistenciaProveedor.Text = "99,999,999.99";
			this.txtsubTotExistenciaProveedor.Top = 0F;
			this.txtsubTotExistenciaProveedor.Width = 0.827F;
			// 
			// rptKardexProveedorResumenDetalle
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.483334F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.groupHeaderCuentaInventario);
			this.Sections.Add(this.groupHeaderArticulo);
			this.Sections.Add(this.groupHeaderProveedor);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.groupFooterArticulo);
			this.Sections.Add(this.groupFooterCuentaInventario);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.DataInitialize += new System.EventHandler(this.rptKardexProveedorResumenDetalle_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMovimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoES)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCancelada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLeyendaProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradasProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidasProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotEntradasProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubtotSalidasProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsubTotExistenciaProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
