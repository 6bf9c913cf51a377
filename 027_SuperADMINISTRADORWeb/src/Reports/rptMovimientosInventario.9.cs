/*
 * Group footer Format handlers of an inventory-movement report decide, for each group level,
 * whether to show a totals band and fill it with that group's abono and cargo counts and its
 * summed entry and exit quantities. A footer shows only when its group holds more than one
 * movement and that level's display flag is on. It then builds a text key from its own totals
 * fields and from other levels' totals fields, and hides itself when a visible band already
 * carries identical figures. The counters and sums are fields of the partial class, and the
 * handlers zero them after printing. The Visible values read across handlers are whatever those
 * handlers last set.
 */
#region Using Directives

using System;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMovimientosInventario : ActiveReport
	{
        /// <summary>
        /// Runs as the date footer is laid out, and compares its figures only against the poliza
        /// footer.
        /// </summary>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            
            // A single movement needs no subtotal. With one abono and no cargos the count is 1 and
            // the footer is hidden. With two abonos and one cargo the count is 3 and the footer is
            // filled, as long as mosFecha is true.
            if ( (countAbonoFecha + countCargoFecha) > 1 && mosFecha)
            {
                lblTotalFecha.Text = string.Format("Total Fecha: {0}", txtHeaderFecha.Text);
                txtTotalFechaNumAbonos.Text = countAbonoFecha.ToString();
                txtTotalFechaNumCargos.Text = countCargoFecha.ToString();

                // The pattern "#,###,##0.00" always keeps two decimals and at least one integer
                // digit. For example, 1234.5 prints as 1,234.50 and 0 prints as 0.00, with
                // separators following the current culture.
                txtTotalFechaCantidadEntradas.Text = sumCantidadEntradasFecha.ToString("#,###,##0.00");
                txtTotalFechaCantidadSalidas.Text = sumCantidadSalidasFecha.ToString("#,###,##0.00");

                // The sums are cleared right after they are printed, so the next date group
                // accumulates from zero.
                sumCantidadEntradasFecha = 0;
                sumCantidadSalidasFecha = 0;

                // Joining the amount and count texts gives a simple equality key. If the poliza
                // footer shows the same four values, the date footer would only repeat them.
                string fuentePoliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string FuenteFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;


                // Only a visible poliza footer counts here. Matching a hidden one would suppress
                // totals that never reach the page.
                if (groupFooterPoliza.Visible && fuentePoliza == FuenteFecha)
                    groupFooterFecha.Visible = false;
                else
                    groupFooterFecha.Visible = true;
                
            }
            else
            {
                // Hidden when the group had at most one movement or mosFecha is off; the totals
                // fields are not written on this path.
                groupFooterFecha.Visible = false;
            }
            // The counts are reset on both branches, so a hidden date footer still closes its
            // group's tally.
            countAbonoFecha = 0;
            countCargoFecha = 0;

        }

        /// <summary>
        /// Follows the same steps as the date footer, but checks four other footers for duplicate
        /// figures.
        /// </summary>
        private void groupFooterArticulo_Format(object sender, EventArgs e)
		{

            // IsDetalle lets the article footer appear even for a single movement, but mosArti
            // must be true in either case.
            if ((countAbonoArti + countCargoArti > 1 || IsDetalle) && mosArti )
			{
                lblTotalArticulo.Text = "Total Articulo: " + txtHeaderArticuloClave.Text + " " + txtHeaderArticuloNombre.Text;
				txtTotalArticuloNumAbonos.Text = countAbonoArti.ToString();
				txtTotalArticuloNumCargos.Text = countCargoArti.ToString();

                txtTotalArticuloCantidadEntradas.Text = sumCantidadEntradasArti.ToString("#,###,##0.00");
                txtTotalArticuloCantidadSalida.Text = sumCantidadSalidasArti.ToString("#,###,##0.00");

                sumCantidadEntradasArti = 0;
                sumCantidadSalidasArti = 0;

                string FuenteFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string FuenteDocumento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string FuenteConcepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string FuentePoliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                // Each key mixes amounts and counts, so two footers match only when all four texts
                // join into exactly the same string.
                string FuenteArticulo = txtTotalArticuloCargo.Text + txtTotalArticuloAbono.Text + txtTotalArticuloNumAbonos.Text + txtTotalArticuloNumCargos.Text;

                // && binds tighter than ||, so each line reads as "that footer is visible and
                // shows the same key". Any one match hides the article footer.
                if (groupFooterFecha.Visible && FuenteArticulo == FuenteFecha ||
                    groupFooterDocumento.Visible && FuenteArticulo == FuenteDocumento ||
                    groupFooterConcepto.Visible && FuenteArticulo == FuenteConcepto ||
                    groupFooterPoliza.Visible && FuenteArticulo == FuentePoliza)
                    groupFooterArticulo.Visible = false;
                else
                    groupFooterArticulo.Visible = true;
			}
			else
			{
				groupFooterArticulo.Visible = false;
			}

			countAbonoArti = 0;
			countCargoArti = 0;
		}
		/// <summary>
		/// Beyond the shared visibility logic, the account footer can also force a page break after
		/// itself.
		/// </summary>
		private void groupFooterCuenta_Format(object sender, EventArgs e)
		{

		    // Shown only when the account has more than one movement and mosCuent is set.
		    if ((countCargoCuen + countAbonoCuen) > 1 && mosCuent)
			{
                lblTotalCta.Text = "Total Cuenta: " + txtHeaderCuenta.Text + " " + txtNombreCuentaH.Text;
				txtTotalCtaNumAbonos.Text = countAbonoCuen.ToString();
				txtTotalCtaNumCargos.Text = countCargoCuen.ToString();

                txtTotalCtaCantidadEntradas.Text = sumCantidadEntradasCuen.ToString("#,###,##0.00");
                txtTotalCtaCantidadSalidas.Text = sumCantidadSalidasCuen.ToString("#,###,##0.00");
                sumCantidadEntradasCuen = 0;
                sumCantidadSalidasCuen = 0;

				// The account counters are cleared only on this branch. When the footer is hidden
				// they are left as they were.
				countCargoCuen = 0;
				countAbonoCuen = 0;

                string FuenteFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string FuenteArticulo = txtTotalArticuloCargo.Text + txtTotalArticuloAbono.Text + txtTotalArticuloNumAbonos.Text + txtTotalArticuloNumCargos.Text;
                string FuenteDocumento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string FuenteConcepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string FuentePoliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string FuenteCta = txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text;

                txtTotalCtaCantidadEntradas.Text = sumCantidadEntradasCuen.ToString("#,###,##0.00");
                txtTotalCtaCantidadSalidas.Text = sumCantidadSalidasCuen.ToString("#,###,##0.00");
                sumCantidadEntradasCuen = 0;
                sumCantidadSalidasCuen = 0;

                // The account key is compared against five other footers, and a match with any
                // visible one hides the account totals.
                if (groupFooterFecha.Visible && FuenteCta == FuenteFecha ||
                    groupFooterDocumento.Visible && FuenteCta == FuenteDocumento ||
                    groupFooterConcepto.Visible && FuenteCta == FuenteConcepto ||
                    groupFooterPoliza.Visible && FuenteCta == FuentePoliza||
                    groupFooterArticulo.Visible && FuenteCta == FuenteArticulo)
                    groupFooterCuenta.Visible = false;
                else
                    groupFooterCuenta.Visible = true;


                // Element 3 of stringSelecion is parsed as a bool, and "True" in any case adds a
                // page break after a visible account footer. Text that is neither true nor false
                // makes bool.Parse throw a FormatException. This handler sets NewPage but never
                // clears it.
                if (groupFooterCuenta.Visible && bool.Parse(stringSelecion.GetValue(3).ToString()))
                    groupFooterCuenta.NewPage = NewPage.After;
            }
            else
            {
                groupFooterCuenta.Visible = false;
            }

		}
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{

			// The branch footer is gated by mosEmp, the same flag the company footer uses.
			if ((countAbonoSuc + countCargoSuc) > 1 && mosEmp )
			{
                lblTotalSuc.Text = "Total Sucursal: " + txtClaveSucursalH.Text + " " + txtNombreSucursalH.Text;
				txtTotalSucNumAbonos.Text = countAbonoSuc.ToString();
				txtTotalSucNumCargos.Text = countCargoSuc.ToString();
                
                txtTotalSucCantidadEntradas.Text = sumCantidadEntradasSuc.ToString("#,###,##0.00");
                txtTotalSucCantidadSalidas.Text = sumCantidadSalidasSuc.ToString("#,###,##0.00");
                sumCantidadEntradasSuc = 0;
                sumCantidadSalidasSuc = 0;

                string FuenteFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string FuenteArticulo = txtTotalArticuloCargo.Text + txtTotalArticuloAbono.Text + txtTotalArticuloNumAbonos.Text + txtTotalArticuloNumCargos.Text;
                string FuenteDocumento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string FuenteConcepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string FuentePoliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string FuenteCta = txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text;
                string FuenteSuc = txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text;


                // Six comparisons, where a match with any listed visible band hides the branch
                // totals. For the article key, the condition reads the article header's Visible
                // flag.
                if (groupFooterFecha.Visible && FuenteSuc == FuenteFecha ||
                    groupFooterDocumento.Visible && FuenteSuc == FuenteDocumento ||
                    groupFooterConcepto.Visible && FuenteSuc == FuenteConcepto ||
                    groupFooterPoliza.Visible && FuenteSuc == FuentePoliza ||
                    groupHeaderArticulo.Visible && FuenteSuc == FuenteArticulo ||
                    groupFooterCuenta.Visible && FuenteSuc == FuenteCta)
                    groupFooterSucursal.Visible = false;
                else
                    groupFooterSucursal.Visible = true;

                // Element 4 of stringSelecion decides the page break after a visible branch
                // footer; the company footer reads the same element.
                if (groupFooterSucursal.Visible && bool.Parse(stringSelecion.GetValue(4).ToString()))
                    groupFooterSucursal.NewPage = NewPage.After;
            }
            else
            {
                groupFooterSucursal.Visible = false;
            }
			// The branch counters are reset whether or not the footer was shown.
			countAbonoSuc = 0;
			countCargoSuc = 0;

		}
		/// <summary>
		/// The company footer compares its key against all seven other footers' keys.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{

			// Needs more than one movement in the company and mosEmp set, just like the branch
			// footer.
			if ((countAbonoEmp + countCargoEmp) > 1 && mosEmp)
			{
                lblTotalEmp.Text = "Total Empresa: " + txtClaveEmpresaH.Text + " " + txtNombreEmpresaH.Text;
				txtTotalEmpNumAbonos.Text = countAbonoEmp.ToString();
                txtTotalEmpNumCargos.Text = countCargoEmp.ToString();

                txtTotalEmpCantidadEntradas.Text = sumCantidadEntradasEmp.ToString("#,###,##0.00");
                txtTotalEmpCantidadSalidas.Text = sumCantidadSalidasEmp.ToString("#,###,##0.00");
                sumCantidadEntradasEmp = 0;
                sumCantidadSalidasEmp = 0;
                string FuenteFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string FuenteArticulo = txtTotalArticuloCargo.Text + txtTotalArticuloAbono.Text + txtTotalArticuloNumAbonos.Text + txtTotalArticuloNumCargos.Text;
                string FuenteDocumento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string FuenteConcepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string FuentePoliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string FuenteCta = txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text;
                string FuenteSuc = txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text;
                string FuenteEmp = txtTotalEmpAbonos.Text + txtTotalEmpCargos.Text + txtTotalEmpNumAbonos.Text + txtTotalEmpNumCargos.Text;


                // Any visible footer showing the same four texts makes the company totals
                // redundant, so the footer is hidden.
                if (groupFooterFecha.Visible && FuenteEmp == FuenteFecha ||
                    groupFooterDocumento.Visible && FuenteEmp == FuenteDocumento ||
                    groupFooterConcepto.Visible && FuenteEmp == FuenteConcepto ||
                    groupFooterPoliza.Visible && FuenteEmp == FuentePoliza ||
                    groupFooterArticulo.Visible && FuenteEmp == FuenteArticulo || 
                    groupFooterCuenta.Visible && FuenteEmp == FuenteCta ||
                    groupFooterSucursal.Visible && FuenteEmp == FuenteSuc)
                    groupFooterEmpresa.Visible = false;
                else
                    groupFooterEmpresa.Visible = true;


                // Uses the same selection element as the branch footer, so a single flag drives
                // page breaks after both levels.
                if (groupFooterEmpresa.Visible && bool.Parse(stringSelecion.GetValue(4).ToString()))
                    groupFooterEmpresa.NewPage = NewPage.After;
            }
            else
            {
                groupFooterEmpresa.Visible = false;
            }
			// The company counters are reset on both branches, so each company starts counting
			// from zero.
			countAbonoEmp = 0;
			countCargoEmp = 0;

		}
    }
}
