/*
 * Adjusts the layout of an ActiveReports inventory-movement report while it renders. The fetch
 * handler walks the bound list of ArticuloCosteo rows and shows or hides the company group header.
 * Each group footer handler then decides whether to print its entry and exit subtotals. A footer
 * is hidden when its quantity totals read the same text as those of the next inner level, so a
 * subtotal that only repeats the inner one is not printed. The handlers share the string field
 * OcultarTotalesCuentaSucursalEmpresa as a true/false flag read through bool.Parse, and the
 * saltoHoja strings switch on page breaks.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using SuperADMINISTRADOR.Core;

	#endregion

	public partial class rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs once per fetched record and uses the field y as a cursor into the data source. It
		/// reads the row at index y, compares that row's company id with the IdEmpresa field, and
		/// then advances y by one whenever the list is non-empty. Example: with three rows and y at
		/// 0, successive calls read rows 0, 1 and 2. A fourth call leaves visibility unchanged but
		/// still moves y to 4.
		/// </summary>
		private void rptMovimientosInventarioHistoricoMovimientos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			
				// The non-generic IList cast only checks that rows exist. The next lines require
				// the source to be an IList<ArticuloCosteo>; any other list type throws
				// InvalidCastException.
				if (((IList)((ActiveReport)sender).DataSource).Count > 0)
				{
					int lista = ((IList<ArticuloCosteo>)((ActiveReport)sender).DataSource).Count;
					if (y < lista)
					{
						// The row is read as dynamic, so IdEmpresa.Id is resolved at run time
						// rather than checked by the compiler.
						dynamic dy = ((IList<ArticuloCosteo>)((ActiveReport)sender).DataSource)[y];
						// A row with the same company id as IdEmpresa hides the company group
						// header; any other id shows it.
						if (IdEmpresa == dy.IdEmpresa.Id)
						{
							groupEmpresa.Visible = false;
						}
						else
						{
							groupEmpresa.Visible = true;
						}
					}
					y++;
				}
		}

		private void groupFooterArticuloServicio_BeforePrint(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hides the subline footer when both its entry and exit quantity texts equal the article
		/// totals. The comparison is on displayed text, so the two boxes must be formatted alike to
		/// match.
		/// </summary>
		private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
		{
			// The flag is reset first because it is shared with the other footer handlers and may
			// still hold their result.
			OcultarTotalesCuentaSucursalEmpresa = "false";
			if (txtTotalSubLineaEntradasCantidad.Text == txtTotalArticulosEntradasCantidad.Text && txtTotalSubLineaSalidasCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
			{
				OcultarTotalesCuentaSucursalEmpresa = "true";
			}
			int cont = 0;
			// In this handler the flag is only ever "true" or "false", so bool.Parse cannot fail
			// here.
			if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
			{
				// When the footer is hidden, the band is collapsed to zero height and every total,
				// key and label box in it is hidden.
				groupFooterSubLinea.Height = 0;
				groupFooterSubLinea.Visible = false;

				txtTotalSubLineaEntradasCantidad.Visible = false;
				txtTotalSubLineaEntradasImporte.Visible = false;
				txtTotalSubLineaSalidasCantidad.Visible = false;
				txtTotalSubLineaSalidasImporte.Visible = false;

				txtFooterClaveSubLinea.Visible = false;
				txtFooterLabelSubLinea.Visible = false;
				txtTotalSalidasSubLinea.Visible = false;
				txtTotalEntradasSubLinea.Visible = false;
			}
			else
			{
				// Restores the full 0.25 height and all boxes, since an earlier print of this
				// footer may have collapsed the band or hidden some of its parts.
				groupFooterSubLinea.Height = 0.25F;
				groupFooterSubLinea.Visible = true;

				txtTotalSubLineaEntradasCantidad.Visible = true;
				txtTotalSubLineaEntradasImporte.Visible = true;
				txtTotalSubLineaSalidasCantidad.Visible = true;
				txtTotalSubLineaSalidasImporte.Visible = true;

				txtFooterClaveSubLinea.Visible = true;
				txtFooterLabelSubLinea.Visible = true;
				txtTotalSalidasSubLinea.Visible = true;
				txtTotalEntradasSubLinea.Visible = true;
				if (String.IsNullOrEmpty(txtTotalSubLineaSalidasCantidad.Text))
				{
					// With no exit quantity, one row's height comes off the band: 0.25 minus the
					// height of the exit amount box. The three exit boxes are then hidden.
					groupFooterSubLinea.Height = groupFooterSubLinea.Height - txtTotalSubLineaSalidasImporte.Height;
					txtTotalSubLineaSalidasCantidad.Visible = false;
					txtTotalSubLineaSalidasImporte.Visible = false;
					txtTotalSalidasSubLinea.Visible = false;
				}
				// With no entry quantity the band loses another row. If both totals are empty, the
				// height drops from 0.25 by two box heights.
				if (String.IsNullOrEmpty(txtTotalSubLineaEntradasCantidad.Text))
				{
					groupFooterSubLinea.Height = groupFooterSubLinea.Height - txtTotalSubLineaSalidasImporte.Height;
					txtTotalSubLineaEntradasCantidad.Visible = false;
					txtTotalSubLineaEntradasImporte.Visible = false;
					txtTotalEntradasSubLinea.Visible = false;

					// The exit boxes take the Y positions of the hidden entry boxes, so the
					// remaining row sits where the entries would have been.
					txtTotalSubLineaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasCantidad.Location.X, txtTotalSubLineaEntradasCantidad.Location.Y);
					txtTotalSubLineaSalidasImporte.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasImporte.Location.X, txtTotalSubLineaEntradasImporte.Location.Y);
					txtTotalSalidasSubLinea.Location = new System.Drawing.PointF(txtTotalSalidasSubLinea.Location.X, txtTotalEntradasSubLinea.Location.Y);
				}
				cont++;
			}
		}

		/// <summary>
		/// Applies the same layout logic as the subline footer, one level out. The line entry
		/// quantity is compared with the subline total and the line exit quantity with the article
		/// total. No label box is toggled here.
		/// </summary>
		private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
		{
			OcultarTotalesCuentaSucursalEmpresa = "false";
			if (txtTotalLineaEntradasCantidad.Text == txtTotalSubLineaEntradasCantidad.Text && txtTotalLineaSalidasCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
			{
				OcultarTotalesCuentaSucursalEmpresa = "true";
			}
			int cont = 0; 
			if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
			{
				groupFooterLinea.Height = 0;
				groupFooterLinea.Visible = false;

				txtTotalLineaEntradasCantidad.Visible = false;
				txtTotalLineaEntradasImporte.Visible = false;
				txtTotalLineaSalidasCantidad.Visible = false;
				txtTotalLineaSalidasImporte.Visible = false;

				txtFooterClaveLinea.Visible = false;
				txtTotalSalidasLinea.Visible = false;
				txtTotalEntradasLinea.Visible = false;
			}
			else
			{
				groupFooterLinea.Visible = true;
				groupFooterLinea.Height = 0.25F;

				txtTotalLineaEntradasCantidad.Visible = true;
				txtTotalLineaEntradasImporte.Visible = true;
				txtTotalLineaSalidasCantidad.Visible = true;
				txtTotalLineaSalidasImporte.Visible = true;

				txtFooterClaveLinea.Visible = true;
				txtTotalSalidasLinea.Visible = true;
				txtTotalEntradasLinea.Visible = true;
				if (String.IsNullOrEmpty(txtTotalLineaSalidasCantidad.Text))
				{
					// Each empty quantity total removes one row's height from the 0.25 band.
					groupFooterLinea.Height = groupFooterLinea.Height - txtTotalLineaSalidasImporte.Height;
					txtTotalLineaSalidasCantidad.Visible = false;
					txtTotalLineaSalidasImporte.Visible = false;
					txtTotalSalidasLinea.Visible = false;
				}
				if (String.IsNullOrEmpty(txtTotalLineaEntradasCantidad.Text))
				{
					groupFooterLinea.Height = groupFooterLinea.Height - txtTotalLineaSalidasImporte.Height;
					txtTotalLineaEntradasCantidad.Visible = false;
					txtTotalLineaEntradasImporte.Visible = false;
					txtTotalEntradasLinea.Visible = false;

					// Moves the exit row up into the entry row's Y positions.
					txtTotalLineaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalLineaSalidasCantidad.Location.X, txtTotalLineaEntradasCantidad.Location.Y);
					txtTotalLineaSalidasImporte.Location = new System.Drawing.PointF(txtTotalLineaSalidasImporte.Location.X, txtTotalLineaEntradasImporte.Location.Y);
					txtTotalSalidasLinea.Location = new System.Drawing.PointF(txtTotalSalidasLinea.Location.X, txtTotalEntradasLinea.Location.Y);
				}
				cont ++;
			}
		}

		/// <summary>
		/// Compares the account totals with whichever inner level is printing: the line totals when
		/// groupLinea is visible, otherwise the subline totals.
		/// </summary>
		private void groupFooterCuentaInventario_BeforePrint(object sender, EventArgs e)
		{
			OcultarTotalesCuentaSucursalEmpresa = "false";
			// saltoHojaCuentaInventario must be "true" or "false", ignoring case; other text makes
			// bool.Parse throw. When it is true, account group headers printed after this point
			// start on a new page.
			if(bool.Parse(saltoHojaCuentaInventario))
				groupCuentaInventario.NewPage = NewPage.Before;
			if (groupLinea.Visible)
            {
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
			int cont = 0; 
			if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
			{
				groupFooterCuentaInventario.Height = 0;
				groupFooterCuentaInventario.Visible = false;

				txtTotalCuentaEntradasCantidad.Visible = false;
				txtTotalCuentaEntradasImporte.Visible = false;
				txtTotalCuentaSalidasCantidad.Visible = false;
				txtTotalCuentaSalidasImporte.Visible = false;

				txtFooterCuentaClave.Visible = false;
				txtTotalSalidasCuentaInventarios.Visible = false;
				txtTotalEntradasCuentaInventarios.Visible = false;
			}
			else
			{
				// Resets the band to a single row of 0.25 before the empty-total checks below
				// shrink it.
				groupFooterCuentaInventario.Height = 0.25F;
				groupFooterCuentaInventario.Visible = true;

				txtTotalCuentaEntradasCantidad.Visible = true;
				txtTotalCuentaEntradasImporte.Visible = true;
				txtTotalCuentaSalidasCantidad.Visible = true;
				txtTotalCuentaSalidasImporte.Visible = true;

				txtFooterCuentaClave.Visible = true;
				txtTotalSalidasCuentaInventarios.Visible = true;
				txtTotalEntradasCuentaInventarios.Visible = true;

				if (String.IsNullOrEmpty(txtTotalCuentaSalidasCantidad.Text))
				{
					groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - txtTotalCuentaSalidasImporte.Height;
					txtTotalCuentaSalidasCantidad.Visible = false;
					txtTotalCuentaSalidasImporte.Visible = false;
					txtTotalSalidasCuentaInventarios.Visible = false;
				}
				// If the entry total is empty, the exit boxes below are shifted up into the entry
				// row.
				if (String.IsNullOrEmpty(txtTotalCuentaEntradasCantidad.Text))
				{
					groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - txtTotalCuentaSalidasImporte.Height;
					txtTotalCuentaEntradasCantidad.Visible = false;
					txtTotalCuentaEntradasImporte.Visible = false;
					txtTotalEntradasCuentaInventarios.Visible = false;
					
					txtTotalCuentaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalCuentaSalidasCantidad.Location.X, txtTotalCuentaEntradasCantidad.Location.Y);
					txtTotalCuentaSalidasImporte.Location = new System.Drawing.PointF(txtTotalCuentaSalidasImporte.Location.X, txtTotalCuentaEntradasImporte.Location.Y);
					txtTotalSalidasCuentaInventarios.Location = new System.Drawing.PointF(txtTotalSalidasCuentaInventarios.Location.X, txtTotalEntradasCuentaInventarios.Location.Y);
				}
				cont++;
			}
		}

		/// <summary>
		/// Hides the branch footer when its totals match the account footer's. Here only an empty
		/// exit quantity shrinks the band; an empty entry quantity leaves the height and positions
		/// unchanged.
		/// </summary>
		private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
		{
			OcultarTotalesCuentaSucursalEmpresa = "false";
			// When the saltoHojaSucursal string parses as true, a page break follows this branch
			// footer.
			if (bool.Parse(saltoHojaSucursal))
				groupFooterSucursal.NewPage = NewPage.After;
			if (txtTotalSucursalEntradasCantidad.Text == txtTotalCuentaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalSucursalSalidasCantidad.Text)
            {
				OcultarTotalesCuentaSucursalEmpresa = "true";
            }
			int cont = 0; 
			if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
			{
				groupFooterSucursal.Height = 0;
				groupFooterSucursal.Visible = false;

				txtTotalSucursalEntradasCantidad.Visible = false;
				txtTotalSucursalEntradasImporte.Visible = false;
				txtTotalSucursalSalidasCantidad.Visible = false;
				txtTotalSucursalSalidasImporte.Visible = false;

				txtFooterSucursalClave.Visible = false;
				txtFooterSucursalLabel.Visible = false;
				txtTotalSalidasSucursal.Visible = false;
				txtTotalEntradasSucursal.Visible = false;
			}
			else
			{
				// Starts again from one full row, because the same band may have been collapsed at
				// an earlier branch break.
				groupFooterSucursal.Height = 0.25F;
				groupFooterSucursal.Visible = true;

				txtTotalSucursalEntradasCantidad.Visible = true;
				txtTotalSucursalEntradasImporte.Visible = true;
				txtTotalSucursalSalidasCantidad.Visible = true;
				txtTotalSucursalSalidasImporte.Visible = true;

				txtFooterSucursalClave.Visible = true;
				txtFooterSucursalLabel.Visible = true;
				txtTotalSalidasSucursal.Visible = true;
				txtTotalEntradasSucursal.Visible = true;

				if (String.IsNullOrEmpty(txtTotalSucursalSalidasCantidad.Text))
				{
					groupFooterSucursal.Height = groupFooterSucursal.Height - txtTotalSucursalSalidasImporte.Height;
					txtTotalSucursalSalidasCantidad.Visible = false;
					txtTotalSucursalSalidasImporte.Visible = false;
					txtTotalSalidasSucursal.Visible = false;
				}
				cont++;
			}
		}

		/// <summary>
		/// Unlike the inner footers, this handler does not reset the shared flag to false first.
		/// When the company and branch totals differ, the flag keeps whatever value the last
		/// handler wrote, and that value decides whether the company footer is shown.
		/// </summary>
		private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
		{
			// A true saltoHojaEmpresa puts a page break before company group headers printed after
			// this point.
			if (bool.Parse(saltoHojaEmpresa))
				groupEmpresa.NewPage = NewPage.Before;
			if (txtTotalEmpresaEntradasCantidad.Text == txtTotalSucursalEntradasCantidad.Text && txtTotalEmpresaSalidasCantidad.Text == txtTotalSucursalSalidasCantidad.Text)
			{
				OcultarTotalesCuentaSucursalEmpresa = "true";
			}
			int cont = 0; 
			// The flag is read from a value that another handler may have written. It stays
			// parseable only as long as every writer uses "true" or "false".
			if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
			{
				groupFooterEmpresa.Height = 0;
				groupFooterEmpresa.Visible = false;

				txtTotalEmpresaEntradasCantidad.Visible = false;
				txtTotalEmpresaEntradasImporte.Visible = false;
				txtTotalEmpresaSalidasCantidad.Visible = false;
				txtTotalEmpresaSalidasImporte.Visible = false;

				txtFooterEmpresaClave.Visible = false;
				txtTotalSalidasEmpresa.Visible = false;
				txtTotalEntradasEmpresa.Visible = false;
			}
			else
			{
				groupFooterEmpresa.Height = 0.25F;
				groupFooterEmpresa.Visible = true;

				txtTotalEmpresaEntradasCantidad.Visible = true;
				txtTotalEmpresaEntradasImporte.Visible = true;
				txtTotalEmpresaSalidasCantidad.Visible = true;
				txtTotalEmpresaSalidasImporte.Visible = true;

				txtFooterEmpresaClave.Visible = true;
				txtTotalSalidasEmpresa.Visible = true;
				txtTotalEntradasEmpresa.Visible = true;

				// As in the branch footer, only an empty exit quantity shrinks the band and hides
				// its boxes.
				if (String.IsNullOrEmpty(txtTotalEmpresaSalidasCantidad.Text))
				{
					groupFooterEmpresa.Height = groupFooterEmpresa.Height - txtTotalEmpresaSalidasImporte.Height;
					txtTotalEmpresaSalidasCantidad.Visible = false;
					txtTotalEmpresaSalidasImporte.Visible = false;
					txtTotalSalidasEmpresa.Visible = false;
				}
				cont++;
			}
		}
	}
}
