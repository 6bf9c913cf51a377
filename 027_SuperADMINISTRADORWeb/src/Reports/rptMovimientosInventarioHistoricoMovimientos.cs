/*
 * Formats an ActiveReports inventory-movement report with groups for company, branch, inventory
 * account, line, sub-line and article or service, and adjusts the group footers while the report
 * is being laid out. The constructor takes a string array of extra options. Only when that array
 * has more than seven entries does it copy page-break flags, a flag text and a decimal count from
 * fixed indices. It also keeps the whole array for later length checks. Each footer's Format
 * handler first resets the shared OcultarTotalesCuentaSucursalEmpresa text flag. Most then set it
 * to "true" when their totals text matches a lower-level total or detail value, and collapse the
 * footer or show only the rows that hold data.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosInventarioHistoricoMovimientos.
	/// </summary>
	public partial class rptMovimientosInventarioHistoricoMovimientos : ActiveReport
	{
        /// <summary>
        /// NHibernate session supplied by the caller and stored as given by the constructor.
        /// </summary>
        private NHibernate.ISession db;
        private PageHeader GroupGeneral;
        private Detail detail;
        private PageFooter pageFooter;
        private ReportHeader reportHeaderReport;
        private ReportFooter reportFooter1;
        private GroupHeader GroupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupCuentaInventario;
        private GroupFooter groupFooterCuentaInventario;
        private TextBox FechaMovimientoInventario;
        private TextBox lblArticuloServicioDescripcion;
        private TextBox lblSubtotal;
        private TextBox lblIva;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox lblCostoFinal;
        private TextBox lblImporteImporteInv;
        private TextBox txtConceptoEntradaSalida;
        private GroupHeader groupArticuloServicio;
        private GroupFooter groupFooterArticuloServicio;
        private TextBox txtCostoFinal;
        private TextBox txtExistenciaAnterior;
        private TextBox txtImporteMovimiento;
        private TextBox txtCostoUnitario;
        private TextBox txtCantidad;
        private TextBox txtDescripcionConcepto;
        private TextBox txtClaveConcepto;
        private TextBox txtFechaMovto;
        private TextBox txtArticuloServicio;
        private TextBox txtClaveSucursal;
        private TextBox txtClaveEmpresa;
        private TextBox txtImporteInventario;
        private TextBox txtCuentaInventario;
        private TextBox txtNombreEmpresa;
        private TextBox txtNombreSucursal;
        private TextBox textBox5;
        private TextBox textBox4;
        private TextBox txtTotalArticulosEntradasCantidad;
        private TextBox txtTotalArticulosEntradasImporte;
        private TextBox txtTotalArticulosSalidasCantidad;
        private TextBox txtTotalArticulosSalidasImporte;
        private TextBox txtTotalEntradasArticulo;
        private TextBox txtTotalSalidasArticulo;
        private TextBox txtFooterClaveArticulo;
        private TextBox txtTotalEmpresaEntradasImporte;
        private TextBox txtTotalEmpresaEntradasCantidad;
        private TextBox txtTotalEmpresaSalidasCantidad;
        private TextBox txtTotalEmpresaSalidasImporte;
        private TextBox txtTotalEntradasEmpresa;
        private TextBox txtTotalSalidasEmpresa;
        private TextBox txtTotalSucursalEntradasCantidad;
        private TextBox txtTotalSucursalEntradasImporte;
        private TextBox txtTotalSucursalSalidasCantidad;
        private TextBox txtTotalSucursalSalidasImporte;
        private TextBox txtTotalEntradasSucursal;
        private TextBox txtTotalSalidasSucursal;
        private TextBox txtTotalCuentaEntradasCantidad;
        private TextBox txtTotalCuentaEntradasImporte;
        private TextBox txtTotalCuentaSalidasCantidad;
        private TextBox txtTotalCuentaSalidasImporte;
        private TextBox txtTotalEntradasCuentaInventarios;
        private TextBox txtTotalSalidasCuentaInventarios;
        private TextBox txtFooterSucursalClave;
        private TextBox txtFooterCuentaClave;
        private Line line1;
        private Line line2;
        private TextBox txtExistencia;
        private TextBox txtImporteCostoAnterior;
        private TextBox txtCostoAnterior;
        private GroupHeader groupLinea;
        private TextBox textBox22;
        private GroupFooter groupFooterLinea;
        private TextBox txtFooterClaveLinea;
        private TextBox txtTotalLineaEntradasCantidad;
        private TextBox txtTotalLineaEntradasImporte;
        private TextBox txtTotalLineaSalidasCantidad;
        private TextBox txtTotalLineaSalidasImporte;
        private TextBox txtTotalEntradasLinea;
        private TextBox txtTotalSalidasLinea;
        private GroupHeader groupSubLinea;
        private TextBox textBox26;
        private GroupFooter groupFooterSubLinea;
        private TextBox txtTotalSubLineaEntradasCantidad;
        private TextBox txtTotalSubLineaEntradasImporte;
        private TextBox txtTotalSubLineaSalidasCantidad;
        private TextBox txtTotalSubLineaSalidasImporte;
        private TextBox txtTotalEntradasSubLinea;
        private TextBox txtTotalSalidasSubLinea;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox txtFooterClaveSubLinea;
        private TextBox txtSerieFolio;
        private TextBox textBox6;
        private TextBox textBox14;
        private TextBox textBox18;
        private TextBox textBox7;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox9;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox10;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox13;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox11;
        private TextBox textBox25;
        private TextBox textBox27;
        private TextBox textBox12;
        private TextBox textBox17;
        private TextBox textBox21;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox19;
        private TextBox textBox37;
        private TextBox textBox36;
        private TextBox textBox3;
        private TextBox lblArticuloServicioClave;
        private TextBox textBox20;
        private TextBox txtFooterEmpresaLabel;
        private TextBox txtFooterEmpresaClave;
        private TextBox txtFooterSucursalLabel;
        private TextBox txtFooterCuentaLabel;
        private TextBox txtFooterLabelLinea;
        private TextBox txtFooterLabelSubLinea;
        private TextBox textBox38;
        private TextBox txtMovtoCancelado;
        /// <summary>
        /// Page-break options kept as text. The footer handlers read them with bool.Parse, so each
        /// must hold something like "True" or "False" (case-insensitive), or formatting throws
        /// FormatException. saltoHojaEmpresa is instead compared with the exact string "True".
        /// </summary>
        private String saltoHojaEmpresa = "False";	
        private String saltoHojaSucursal = "False";
        private String saltoHojaCuentaInventario = "False";
        private String saltoHojaArticuloServicio = "False";
        /// <summary>
        /// Shared text flag read with bool.Parse. The constructor copies it from option index 5,
        /// but every footer handler overwrites it with "false" before deciding whether to hide its
        /// own totals.
        /// </summary>
        private String OcultarTotalesCuentaSucursalEmpresa = "False";
        private int IdEmpresa = 0;
        private String _claveArticulo = string.Empty;
        private int y = 0;
        private String senalarSalidasComoNegativos = string.Empty;
        /// <summary>
        /// Defaults to 2 and is replaced only by parsing option index 8 in the constructor.
        /// </summary>
        private int _numeroDecimalesFormato = 2;
		/// <summary>
		/// Defaults to a one-element array so the length checks in the footer handlers see 1, which
		/// is not above 7. The constructor always replaces it with the caller's array.
		/// </summary>
		private string[] _parametros = new string[] {""};
        /// <summary>
        /// Reads ParametrosExtras by position: 0 article/service break, 1 account break, 2 branch
        /// break, 3 company break, 5 totals flag, 7 exits-as-negatives text, 8 decimal count. A
        /// null array throws on the Length check. A non-numeric index 8 makes int.Parse throw.
        /// </summary>
        public rptMovimientosInventarioHistoricoMovimientos( String[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
		{
            this.db = db;
			InitializeComponent();
            // With eight or fewer options, every flag keeps its "False" default. The article and
            // sub-line footers are then hidden outright by their own length checks.
            if (ParametrosExtras.Length > 7)
            {	
                saltoHojaArticuloServicio = ParametrosExtras[0];
                saltoHojaCuentaInventario= ParametrosExtras[1];
                saltoHojaSucursal= ParametrosExtras[2];
                saltoHojaEmpresa = ParametrosExtras[3];
                OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
                this.IdEmpresa = IdEmpresa;
                senalarSalidasComoNegativos = ParametrosExtras[7];
                _numeroDecimalesFormato = int.Parse(ParametrosExtras[8]);
            }
            else
            {
                // IdEmpresa is stored on both branches, so it does not depend on how many options
                // were passed.
                this.IdEmpresa = IdEmpresa;
            }

            // Kept so the footer handlers can repeat the same more-than-seven test at format time.
            _parametros = ParametrosExtras;
		}

		/// <summary>
		/// Runs when the article/service group footer is formatted. It decides whether that footer
		/// repeats what the detail already shows and either collapses it or shows only the entry
		/// and exit rows that have quantities. Setting NewPage here affects the group header for
		/// the pages that follow, not the header already printed.
		/// </summary>
		private void groupFooterArticuloServicio_Format(object sender, EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (bool.Parse(saltoHojaArticuloServicio)) groupArticuloServicio.NewPage = NewPage.Before;
            
            // When both compared pairs of text match, the footer would print the same figures as
            // the movement line shown above it, so the flag is raised to hide it. The test
            // compares text, so "1.00" and "1" count as different.
            if (txtTotalArticulosEntradasImporte.Text == txtImporteMovimiento.Text && txtCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
			int x = 0;


            // Hiding sets Height to 0 as well as Visible to false, so the section takes up no
            // space in the layout.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterArticuloServicio.Height = 0;
                this.groupFooterArticuloServicio.Visible = false;
                this.txtTotalArticulosEntradasCantidad.Visible = false;
                this.txtTotalArticulosEntradasImporte.Visible = false;
                this.txtTotalArticulosSalidasCantidad.Visible = false;
                this.txtTotalArticulosSalidasImporte.Visible = false;
                this.txtFooterClaveArticulo.Visible = false;
                this.txtTotalSalidasArticulo.Visible = false;
                this.txtTotalEntradasArticulo.Visible = false;
            }
            else
            {
                // Restores the full 0.25 height and every control, because the same section object
                // is reused for each group and may have been collapsed or shrunk the last time.
                this.groupFooterArticuloServicio.Height = (float)0.25;
                this.groupFooterArticuloServicio.Visible = true;
                this.txtTotalArticulosEntradasCantidad.Visible = true;
                this.txtTotalArticulosEntradasImporte.Visible = true;
                this.txtTotalArticulosSalidasCantidad.Visible = true;
                this.txtTotalArticulosSalidasImporte.Visible = true;
                this.txtFooterClaveArticulo.Visible = true;
                this.txtTotalSalidasArticulo.Visible = true;
                this.txtTotalEntradasArticulo.Visible = true;


				// An empty exit quantity means the group had no exits. Their row is hidden and the
				// footer shrinks by one control height.
				if (string.IsNullOrEmpty(txtTotalArticulosSalidasCantidad.Text))
				{
					groupFooterArticuloServicio.Height = groupFooterArticuloServicio.Height - this.txtTotalArticulosSalidasImporte.Height;
					this.txtTotalArticulosSalidasCantidad.Visible = false;
					this.txtTotalArticulosSalidasImporte.Visible = false;
					this.txtTotalSalidasArticulo.Visible = false;
				}
				
				// An empty entry quantity hides the entry row and shrinks the footer again. For
				// example, with controls 0.1 high the footer drops from 0.25 to 0.15, or to 0.05
				// when the exit row was already removed.
				if (string.IsNullOrEmpty(txtTotalArticulosEntradasCantidad.Text))
				{

					// The exit-import control's height is subtracted here too, so both rows are
					// assumed to be the same height.
					groupFooterArticuloServicio.Height = groupFooterArticuloServicio.Height - this.txtTotalArticulosSalidasImporte.Height;
					this.txtTotalArticulosEntradasCantidad.Visible = false;
					this.txtTotalArticulosEntradasImporte.Visible = false;
					this.txtTotalEntradasArticulo.Visible = false;

					// Moves the exit controls up to the Y of the now-hidden entry controls, so the
					// remaining row prints at the top of the footer. Later groups keep these moved
					// positions, since nothing here moves the controls back.
					this.txtTotalArticulosSalidasCantidad.Location = new System.Drawing.PointF(txtTotalArticulosSalidasCantidad.Location.X , txtTotalArticulosEntradasCantidad.Location.Y);
                    this.txtTotalArticulosSalidasImporte.Location = new System.Drawing.PointF(txtTotalArticulosSalidasImporte.Location.X, txtTotalArticulosEntradasImporte.Location.Y);
                    this.txtTotalSalidasArticulo.Location = new System.Drawing.PointF(txtTotalSalidasArticulo.Location.X, txtTotalEntradasArticulo.Location.Y);

				} 
				x = x + 1;
				
            }
            // Runs after the decision above and overrides it: with eight or fewer options the
            // article footer is always collapsed.
            if (!(_parametros.Length > 7))
            {
                this.groupFooterArticuloServicio.Height = 0;
                this.groupFooterArticuloServicio.Visible = false;
                this.txtTotalArticulosEntradasCantidad.Visible = false;
                this.txtTotalArticulosEntradasImporte.Visible = false;
                this.txtTotalArticulosSalidasCantidad.Visible = false;
                this.txtTotalArticulosSalidasImporte.Visible = false;
                this.txtFooterClaveArticulo.Visible = false;
                this.txtTotalSalidasArticulo.Visible = false;
                this.txtTotalEntradasArticulo.Visible = false;
            }


		}

		/// <summary>
		/// Runs when the inventory-account footer is formatted. It applies the same show, shrink or
		/// collapse logic as the article footer, but compares against whichever lower level, line
		/// or sub-line, is in use.
		/// </summary>
		private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // bool.Parse throws if the stored option is not text such as "True" or "False".
            if (bool.Parse(saltoHojaCuentaInventario)) groupCuentaInventario.NewPage = NewPage.Before;

            // When the line group header is visible, the account totals are compared with the line
            // totals. Otherwise they are compared with the sub-line totals. In either case only
            // quantities are compared, not imports.
            if (this.groupLinea.Visible) {
                if (txtTotalCuentaEntradasCantidad.Text == txtTotalLineaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalLineaSalidasCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtTotalCuentaEntradasCantidad.Text == txtTotalSubLineaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalSubLineaSalidasCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
			int x = 0;

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterCuentaInventario.Height = 0;
                this.groupFooterCuentaInventario.Visible = false;
                this.txtTotalCuentaEntradasCantidad.Visible = false;
                this.txtTotalCuentaEntradasImporte.Visible = false;
                this.txtTotalCuentaSalidasCantidad.Visible = false;
                this.txtTotalCuentaSalidasImporte.Visible = false;
                this.txtFooterCuentaClave.Visible = false;
                this.txtFooterCuentaLabel.Visible = false;
                this.txtTotalSalidasCuentaInventarios.Visible = false;
                this.txtTotalEntradasCuentaInventarios.Visible = false;
            }
            else
            {
                this.groupFooterCuentaInventario.Height = (float)0.25;
                this.groupFooterCuentaInventario.Visible = true;
                this.txtTotalCuentaEntradasCantidad.Visible = true;
                this.txtTotalCuentaEntradasImporte.Visible = true;
                this.txtTotalCuentaSalidasCantidad.Visible = true;
                this.txtTotalCuentaSalidasImporte.Visible = true;
                this.txtFooterCuentaClave.Visible = true;
                this.txtFooterCuentaLabel.Visible = true;
                this.txtTotalSalidasCuentaInventarios.Visible = true;
                this.txtTotalEntradasCuentaInventarios.Visible = true;


                // Same row pruning as the article footer: an empty quantity text hides that row
                // and subtracts one exit-import control height from the 0.25 section height.
                if (string.IsNullOrEmpty(txtTotalCuentaSalidasCantidad.Text))
                {
                    groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - this.txtTotalCuentaSalidasImporte.Height;
                    this.txtTotalCuentaSalidasCantidad.Visible = false;
                    this.txtTotalCuentaSalidasImporte.Visible = false;
                    this.txtTotalSalidasCuentaInventarios.Visible = false;
                }

                if (string.IsNullOrEmpty(txtTotalCuentaEntradasCantidad.Text))
                {

                    groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - this.txtTotalCuentaSalidasImporte.Height;
                    this.txtTotalCuentaEntradasCantidad.Visible = false;
                    this.txtTotalCuentaEntradasImporte.Visible = false;
                    this.txtTotalEntradasCuentaInventarios.Visible = false;

                    // The exit row takes the entry row's Y once entries are hidden, so a footer
                    // with exits only prints a single row at the top.
                    this.txtTotalCuentaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalCuentaSalidasCantidad.Location.X, txtTotalCuentaEntradasCantidad.Location.Y);
                    this.txtTotalCuentaSalidasImporte.Location = new System.Drawing.PointF(txtTotalCuentaSalidasImporte.Location.X, txtTotalCuentaEntradasImporte.Location.Y);
                    this.txtTotalSalidasCuentaInventarios.Location = new System.Drawing.PointF(txtTotalSalidasCuentaInventarios.Location.X, txtTotalEntradasCuentaInventarios.Location.Y);

                }
                x = x + 1;
            }





		}

		/// <summary>
		/// Only resets the shared flag to "false". It changes no visibility or height, so the
		/// branch footer keeps its designed layout.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";




		}

		/// <summary>
		/// Runs when the company footer is formatted. It sets the page-break option and records in
		/// the shared flag whether the company totals add nothing. It does not change the section's
		/// visibility or height itself.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // Uses NewPage.After on the company header with an exact, case-sensitive "True" test.
            // The other break options go through bool.Parse and use NewPage.Before.
            if (saltoHojaEmpresa == "True") groupEmpresa.NewPage = NewPage.After;

            // The flag becomes "true" in two cases. The first is when all four company totals
            // (entry and exit quantities and imports) match the inventory-account totals as text,
            // meaning a single account made up the company. The second is when all four company
            // totals are empty.
            if ((txtTotalEmpresaEntradasImporte.Text == txtTotalEntradasCuentaInventarios.Text &&
                 txtTotalEmpresaEntradasCantidad.Text == txtTotalCuentaEntradasCantidad.Text &&
                 txtTotalEmpresaSalidasImporte.Text == txtTotalSalidasCuentaInventarios.Text &&
                 txtTotalEmpresaSalidasCantidad.Text == txtTotalCuentaSalidasCantidad.Text) ||
                 (string.IsNullOrEmpty(txtTotalEmpresaEntradasCantidad.Text) &&
                 string.IsNullOrEmpty(txtTotalEmpresaEntradasImporte.Text) &&
                 string.IsNullOrEmpty(txtTotalEmpresaSalidasCantidad.Text) &&
                 string.IsNullOrEmpty(txtTotalEmpresaSalidasImporte.Text))
                 )
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            int x = 0;
        }

        /// <summary>
        /// Runs when the sub-line footer is formatted. It hides the footer when its quantities
        /// repeat the article footer's quantities, which happens when one article made up the
        /// sub-line. Otherwise it shows only the rows that have data.
        /// </summary>
        private void groupFooterSubLinea_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // Only the entry and exit quantity texts are compared. Imports are not checked, so
            // matching quantities alone hide the footer.
            if ((txtTotalSubLineaEntradasCantidad.Text == txtTotalArticulosEntradasCantidad.Text &&
                 txtTotalSubLineaSalidasCantidad.Text == txtTotalArticulosSalidasCantidad.Text) 
           )
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int x = 0;


            // Hiding sets Height to 0 and switches off each footer control, so nothing from this
            // footer prints.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSubLinea.Height = 0;
                this.groupFooterSubLinea.Visible = false;
                this.txtTotalSubLineaEntradasCantidad.Visible = false;
                this.txtTotalSubLineaEntradasImporte.Visible = false;
                this.txtTotalSubLineaSalidasCantidad.Visible = false;
                this.txtTotalSubLineaSalidasImporte.Visible = false;
                this.txtFooterClaveSubLinea.Visible= false;
                this.txtTotalSalidasSubLinea.Visible = false;
                this.txtTotalEntradasSubLinea.Visible = false;
            }
            else
            {
                // Restores height and visibility first, because an earlier sub-line may have left
                // this shared section collapsed or shrunk.
                this.groupFooterSubLinea.Height = (float)0.25;
                this.groupFooterSubLinea.Visible = true;
                this.txtTotalSubLineaEntradasCantidad.Visible = true;
                this.txtTotalSubLineaEntradasImporte.Visible = true;
                this.txtTotalSubLineaSalidasCantidad.Visible = true;
                this.txtTotalSubLineaSalidasImporte.Visible = true;
                this.txtFooterClaveSubLinea.Visible = true;
                this.txtTotalSalidasSubLinea.Visible = true;
                this.txtTotalEntradasSubLinea.Visible = true;


                // With no exits recorded, the exit row is removed and the footer loses one control
                // height.
                if (string.IsNullOrEmpty(txtTotalSubLineaSalidasCantidad.Text))
                {
                    groupFooterSubLinea.Height = groupFooterSubLinea.Height - this.txtTotalSubLineaSalidasImporte.Height;
                    this.txtTotalSubLineaSalidasCantidad.Visible = false;
                    this.txtTotalSubLineaSalidasImporte.Visible = false;
                    this.txtTotalSalidasSubLinea.Visible = false;
                }

                // With no entries recorded, the entry row is removed and the height is reduced by
                // the exit-import control's height. If both rows go, the footer keeps 0.25 minus
                // two control heights.
                if (string.IsNullOrEmpty(txtTotalSubLineaEntradasCantidad.Text))
                {

                    groupFooterSubLinea.Height = groupFooterSubLinea.Height - this.txtTotalSubLineaSalidasImporte.Height;
                    this.txtTotalSubLineaEntradasCantidad.Visible = false;
                    this.txtTotalSubLineaEntradasImporte.Visible = false;
                    this.txtTotalEntradasSubLinea.Visible = false;

                    // Shifts the exit controls to the entry row's Y so the remaining exits line
                    // sits at the top instead of leaving a gap. The positions are not reset for
                    // later groups.
                    this.txtTotalSubLineaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasCantidad.Location.X, txtTotalSubLineaEntradasCantidad.Location.Y);
                    this.txtTotalSubLineaSalidasImporte.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasImporte.Location.X, txtTotalSubLineaEntradasImporte.Location.Y);
                    this.txtTotalSalidasSubLinea.Location = new System.Drawing.PointF(txtTotalSalidasSubLinea.Location.X, txtTotalEntradasSubLinea.Location.Y);

                }
                x = x + 1;
            }

            // Checked last so it wins over everything above. Without the extended option set, the
            // sub-line footer never prints.
            if (!(_parametros.Length > 7))
            {
                this.groupFooterSubLinea.Height = 0;
                this.groupFooterSubLinea.Visible = false;
                this.txtTotalSubLineaEntradasCantidad.Visible = false;
                this.txtTotalSubLineaEntradasImporte.Visible = false;
                this.txtTotalSubLineaSalidasCantidad.Visible = false;
                this.txtTotalSubLineaSalidasImporte.Visible = false;
                this.txtFooterClaveSubLinea.Visible = false;
                this.txtTotalSalidasSubLinea.Visible = false;
                this.txtTotalEntradasSubLinea.Visible = false;
            }
        }
	}
}
