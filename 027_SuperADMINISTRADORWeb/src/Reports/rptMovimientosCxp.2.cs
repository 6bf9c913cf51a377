/*
 * Formats the subtotal footers of a movements report for each grouping level: sucursal, cuenta,
 * póliza, fecha, cliente, documento afecta and concepto. Each handler runs when its footer is
 * formatted. It reads per-level counters of abonos and cargos held as fields and decides whether
 * the footer prints. It hides the cargo or abono line whose count is zero, and then zeroes the
 * counters for the next group. Most levels also build a text key from their total boxes and
 * compare it with the keys of other visible footers, hiding themselves when the figures would
 * repeat. The sucursal and cuenta footers can also force a page break, driven by entries of
 * stringSelecion.
 */
#region using
using System;
using System.Drawing;

using DataDynamics.ActiveReports;
using System.Data;
using DataDynamics.ActiveReports.Document;
using System.Web;
#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosCxp : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Formats the sucursal footer. It prints only when mosEmp is set and the group has two or
        /// more movements. The zero-count side is hidden, and the footer is suppressed when a
        /// visible footer of another level already shows identical figures. An optional page break
        /// follows it.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            // Threshold example: 1 abono and 0 cargos sum to 1, so the footer is hidden. 1 abono
            // and 1 cargo sum to 2, so it is shown. The count is of movements, not of amounts.
            if ((countAbonoSuc + countCargoSuc) > 1 && mosEmp)
            {

                lblTotalSuc.Text = "Total Sucursal:";
                // Only the count boxes are written here. The amount boxes txtTotalSucAbonos and
                // txtTotalSucCargos are only read in this handler, for the key built below.
                txtTotalSucNumAbonos.Text = countAbonoSuc.ToString();
                txtTotalSucNumCargos.Text = countCargoSuc.ToString();

                //cargos
                if (countCargoSuc == 0)
                {
                    // A group with no cargos hides the cargo label, count and amount together, so
                    // the cargo line does not print.
                    lblTotalSucCargos.Visible = false;
                    txtTotalSucNumCargos.Visible = false;
                    txtTotalSucCargos.Visible = false;
                }
                else
                {
                    // These are the same controls for every sucursal group, and an earlier group
                    // may have hidden them at the lines above. So they are made visible explicitly
                    // whenever cargos exist.
                    lblTotalSucCargos.Visible = true;
                    txtTotalSucNumCargos.Visible = true;
                    txtTotalSucCargos.Visible = true;
                }

                //Abonos
                if (countAbonoSuc == 0)
                {
                    lblTotalSucAbonos.Visible = false;
                    txtTotalSucNumAbonos.Visible = false;
                    txtTotalSucAbonos.Visible = false;
                }
                else
                {
                    // Same show/hide rule as for cargos, applied to the abono label, count and
                    // amount.
                    lblTotalSucAbonos.Visible = true;
                    txtTotalSucNumAbonos.Visible = true;
                    txtTotalSucAbonos.Visible = true;
                    if (countCargoSuc == 0)
                    {
                        // With abonos but no cargos, the abono controls are moved to the top edge
                        // of the footer (Y = 0) and keep their X. Nothing in this handler moves
                        // them back when a later group has cargos.
                        lblTotalSucAbonos.Location = new PointF(lblTotalSucAbonos.Location.X, 0f);
                        txtTotalSucNumAbonos.Location = new PointF(txtTotalSucNumAbonos.Location.X, 0f);
                        txtTotalSucAbonos.Location = new PointF(txtTotalSucAbonos.Location.X, 0f);
                    }
                }

                // Each key below joins one footer's four boxes as text, in this order: abono
                // amount, cargo amount, abono count, cargo count. Example: boxes reading "500.00",
                // "200.00", "2" and "1" give "500.00200.0021". Two footers give equal keys only
                // when all four readings match.
                string abonos, cliente, cuenta, documento,
                    formaPago, concepto, poliza, fecha, documentoAfecta;
                #region Value total
                // Keys read whatever text the other footers' boxes hold when this handler runs.
                // That is the result of those footers' latest formatting, not values recomputed
                // here.
                fecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                cliente = txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
                documentoAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                formaPago = txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;
                concepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                poliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                cuenta = txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text;
                // abonos holds the sucursal footer's own key, built from the four sucursal boxes.
                abonos = txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text;
                #endregion
                // If any listed footer is visible and has exactly the same key, the sucursal
                // footer is hidden so the same figures are not printed twice. For the cliente
                // level, the visibility checked is that of groupHeaderCliente, while the key comes
                // from the cliente footer boxes.
                if ((groupFooterFecha.Visible && abonos == fecha)
                    || (groupFooterDoctoAfecta.Visible && abonos == documentoAfecta)
                    || (groupFooterDocumento.Visible && abonos == documento)
                    || (groupFooterFPago.Visible && abonos == formaPago)
                    || (groupFooterConcepto.Visible && abonos == concepto)
                    || (groupFooterPoliza.Visible && abonos == poliza)
                    || (groupHeaderCliente.Visible && abonos == cliente)
                    || (groupFooterCuenta.Visible && abonos == cuenta))
                {
                    groupFooterSucursal.Visible = false;
                }
                else
                {
                    groupFooterSucursal.Visible = true;
                }

                // The page break applies only to a sucursal footer left visible. Element 4 of
                // stringSelecion is read with GetValue and parsed with bool.Parse. Parsing throws
                // FormatException unless the text is "True" or "False" in any casing, and throws
                // NullReferenceException on ToString of a null element.
                if (groupFooterSucursal.Visible && bool.Parse(stringSelecion.GetValue(4).ToString()))
                {
                    groupFooterSucursal.NewPage = NewPage.After;
                }
            }
            else
            {
                // Groups with fewer than two movements, or a false mosEmp, get no sucursal footer
                // at all.
                groupFooterSucursal.Visible = false;
            }
            // Both counters are cleared after every sucursal footer, shown or not, so the next
            // sucursal group counts from zero.
            countAbonoSuc = 0;
            countCargoSuc = 0;
        }

        //Totales a nivel cuenta
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {

            //Mostrar totales
            if ((countCargoCuen + countAbonoCuen) > 1 && mosCuent)
            {
                // Formats the cuenta footer with the same rules as the sucursal one: it needs
                // mosCuent and at least two movements, hides the empty side, and suppresses itself
                // when it repeats another visible footer.
                lblTotalCta.Text = "Total Cuenta:";
                txtTotalCtaNumAbonos.Text = countAbonoCuen.ToString();
                txtTotalCtaNumCargos.Text = countCargoCuen.ToString();
                //cargos
                if (countCargoCuen == 0)
                {
                    // No cargos in this cuenta group: the cargo amount, label and count are hidden
                    // as one line.
                    txtTotalCtaCargos.Visible = false;
                    lblTotalCtaCargos.Visible = false;
                    txtTotalCtaNumCargos.Visible = false;
                }
                else
                {
                    // Re-shown explicitly because an earlier cuenta group may have hidden these
                    // shared controls.
                    txtTotalCtaCargos.Visible = true;
                    lblTotalCtaCargos.Visible = true;
                    txtTotalCtaNumCargos.Visible = true;
                }
                //abonos
                if (countAbonoCuen == 0)
                {
                    // No abonos in this cuenta group: the abono amount, label and count are hidden
                    // together.
                    txtTotalCtaAbonos.Visible = false;
                    lblTotalCtaAbonos.Visible = false;
                    txtTotalCtaNumAbonos.Visible = false;
                }
                else
                {
                    txtTotalCtaAbonos.Visible = true;
                    lblTotalCtaAbonos.Visible = true;
                    txtTotalCtaNumAbonos.Visible = true;
                    if (countCargoCuen == 0)
                    {
                        // Abonos only: the abono controls move to Y = 0 with their X unchanged.
                        // This handler never restores the earlier Y.
                        txtTotalCtaNumAbonos.Location = new PointF(txtTotalCtaNumAbonos.Location.X, 0f);
                        lblTotalCtaAbonos.Location = new PointF(lblTotalCtaAbonos.Location.X, 0f);
                        txtTotalCtaAbonos.Location = new PointF(txtTotalCtaAbonos.Location.X, 0f);
                    }

                }

                // In this handler, cargos holds the cuenta footer's own key and cuenta holds the
                // key of the cliente boxes. The remaining keys use the same four-box pattern as in
                // the sucursal handler.
                string cargos, cuenta, documento,
                    formaPago, concepto, poliza, fecha, documentoAfecta;
                #region Value total
                fecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                cuenta = txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
                documentoAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                formaPago = txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;
                concepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                poliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                cargos = txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text;
                #endregion
                // Compared with the fecha, documento afecta, documento, forma de pago, concepto,
                // póliza and cliente footers. The sucursal footer is not part of this check. Any
                // visible match with the same four readings hides the cuenta footer.
                if ((groupFooterFecha.Visible && cargos == fecha)
                    || (groupFooterDoctoAfecta.Visible && cargos == documentoAfecta)
                    || (groupFooterDocumento.Visible && cargos == documento)
                    || (groupFooterFPago.Visible && cargos == formaPago)
                    || (groupFooterConcepto.Visible && cargos == concepto)
                    || (groupFooterPoliza.Visible && cargos == poliza)
                    || (groupFooterCliente.Visible && cargos == cuenta))
                {
                    groupFooterCuenta.Visible = false;
                }
                else
                {
                    groupFooterCuenta.Visible = true;
                }
                // The page break here depends on mosCuent and element 3 of stringSelecion, not on
                // the Visible result just computed, unlike the sucursal check. bool.Parse throws
                // on text other than "True" or "False".
                if (mosCuent && bool.Parse(stringSelecion.GetValue(3).ToString()))
                {
                    groupFooterCuenta.NewPage = NewPage.After;
                }
            }
            else
            {
                // Fewer than two movements, or mosCuent false, hides the cuenta footer.
                groupFooterCuenta.Visible = false;
            }
            // Cleared for the next cuenta group regardless of which branch ran.
            countCargoCuen = 0;
            countAbonoCuen = 0;
        }
        /// <summary>
        /// Formats the póliza footer. It runs no repeat comparison, so it is shown whenever mosPoli
        /// is set and the group has two or more movements. Other handlers read its boxes and its
        /// Visible flag in their own comparisons.
        /// </summary>
        private void groupFooterPoliza_Format(object sender, EventArgs e)
        {
            //Mostrar totales
            if ((countCargoPoli + countAbonoPoli) > 1 && mosPoli)
            {

                // The póliza counts go into the count boxes that the fecha, cliente, cuenta and
                // sucursal keys later include.
                lblTotalPoliza.Text = "Total Póliza:";
                txtTotalPolizaNumAbonos.Text = countAbonoPoli.ToString();
                txtTotalPolizaNumCargos.Text = countCargoPoli.ToString();

                //cargos
                if (countCargoPoli == 0)
                {
                    // No cargos: the póliza cargo label, count and amount are hidden.
                    lblTotalPolizaCargos.Visible = false;
                    txtTotalPolizaNumCargos.Visible = false;
                    txtTotalPolizaCargos.Visible = false;
                }
                else
                {
                    // Shown again since an earlier póliza group may have hidden them.
                    lblTotalPolizaCargos.Visible = true;
                    txtTotalPolizaNumCargos.Visible = true;
                    txtTotalPolizaCargos.Visible = true;
                }

                //abonos
                if (countAbonoPoli == 0)
                {
                    // No abonos: the póliza abono label, count and amount are hidden.
                    lblTotalPolizaAbonos.Visible = false;
                    txtTotalPolizaNumAbonos.Visible = false;
                    txtTotalPolizaAbonos.Visible = false;
                }
                else
                {
                    lblTotalPolizaAbonos.Visible = true;
                    txtTotalPolizaNumAbonos.Visible = true;
                    txtTotalPolizaAbonos.Visible = true;
                    if (countCargoPoli == 0)
                    {
                        // Abonos only: the abono controls are placed at Y = 0, keeping X. The
                        // position is not reset in this handler.
                        lblTotalPolizaAbonos.Location = new PointF(lblTotalPolizaAbonos.Location.X, 0f);
                        txtTotalPolizaNumAbonos.Location = new PointF(txtTotalPolizaNumAbonos.Location.X, 0f);
                        txtTotalPolizaAbonos.Location = new PointF(txtTotalPolizaAbonos.Location.X, 0f);
                    }
                }
                // Visible unconditionally once the threshold passes. This is the flag the fecha,
                // cliente, cuenta and sucursal checks test.
                groupFooterPoliza.Visible = true;
            }
            else
            {
                // Fewer than two movements, or mosPoli false, hides the póliza footer.
                groupFooterPoliza.Visible = false;
            }
            // Reset so the next póliza group starts from zero.
            countAbonoPoli = 0;
            countCargoPoli = 0;
        }

        //Totales por fecha

        private void groupFooterFecha_Format(object sender, EventArgs e)
        {

            //Mostrar totales acumulados
            if ((countAbonoFecha + countCargoFecha) > 1 && mosFecha)
            {
                // The fecha footer needs mosFecha and at least two movements. Its only repeat
                // check is against the póliza footer.
                lblTotalFecha.Text = "Total Fecha:";
                txtTotalFechaNumAbonos.Text = countAbonoFecha.ToString();
                txtTotalFechaNumCargos.Text = countCargoFecha.ToString();
                //cargos
                if (countCargoFecha == 0)
                {
                    // No cargos on this date: the cargo label, count and amount are hidden.
                    lblTotalFechaCargos.Visible = false;
                    txtTotalFechaNumCargos.Visible = false;
                    txtTotalFechaCargos.Visible = false;
                }
                else
                {
                    // Re-shown because an earlier date group may have hidden these controls.
                    lblTotalFechaCargos.Visible = true;
                    txtTotalFechaNumCargos.Visible = true;
                    txtTotalFechaCargos.Visible = true;
                }
                //abonos
                if (countAbonoFecha == 0)
                {
                    // No abonos on this date: the abono label, count and amount are hidden.
                    lblTotalFechaAbonos.Visible = false;
                    txtTotalFechaNumAbonos.Visible = false;
                    txtTotalFechaAbonos.Visible = false;
                }
                else
                {
                    lblTotalFechaAbonos.Visible = true;
                    txtTotalFechaNumAbonos.Visible = true;
                    txtTotalFechaAbonos.Visible = true;
                    if (countCargoFecha == 0)
                    {
                        // Abonos only: the abono controls move to Y = 0 with the same X.
                        lblTotalFechaAbonos.Location = new PointF(lblTotalFechaAbonos.Location.X, 0f);
                        txtTotalFechaNumAbonos.Location = new PointF(txtTotalFechaNumAbonos.Location.X, 0f);
                        txtTotalFechaAbonos.Location = new PointF(txtTotalFechaAbonos.Location.X, 0f);
                    }
                }


                string abonos, cargos;
                #region Value total
                // abonos holds the póliza key and cargos holds the fecha footer's own key.
                abonos = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                cargos = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                #endregion
                // A visible póliza footer with identical figures makes the fecha footer redundant,
                // so it is hidden.
                if (groupFooterPoliza.Visible && abonos == cargos)
                {
                    groupFooterFecha.Visible = false;
                }
                else
                {
                    groupFooterFecha.Visible = true;
                }

            }
            else
            {
                // Fewer than two movements, or mosFecha false, hides the fecha footer.
                groupFooterFecha.Visible = false;
            }
            // Cleared for the next date group.
            countAbonoFecha = 0;
            countCargoFecha = 0;
        }

        //Totales por Cliente
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {

            //Mostrar totales
            if ((countCargoClien + countAbonoClien) > 1 && mosClien)
            {
                // The cliente level prints under the caption "Total Proveedor:". It requires
                // mosClien and at least two movements.
                lblTotalCliente.Text = "Total Proveedor:";
                txtTotalClienteNumAbonos.Text = countAbonoClien.ToString();
                txtTotalClienteNumCargos.Text = countCargoClien.ToString();
                //cargos
                if (countCargoClien == 0)
                {
                    // No cargos for this cliente group: the cargo label, count and amount are
                    // hidden.
                    lblTotalClienteCargos.Visible = false;
                    txtTotalClienteNumCargos.Visible = false;
                    txtTotalClienteCargos.Visible = false;
                }
                else
                {
                    // Re-shown, since a previous cliente group may have hidden them.
                    lblTotalClienteCargos.Visible = true;
                    txtTotalClienteNumCargos.Visible = true;
                    txtTotalClienteCargos.Visible = true;
                }

                // abonos
                if (countAbonoClien == 0)
                {
                    // No abonos for this cliente group: the abono label, count and amount are
                    // hidden.
                    lblTotalClienteAbonos.Visible = false;
                    txtTotalClienteNumAbonos.Visible = false;
                    txtTotalClienteAbonos.Visible = false;
                }
                else
                {
                    lblTotalClienteAbonos.Visible = true;
                    txtTotalClienteNumAbonos.Visible = true;
                    txtTotalClienteAbonos.Visible = true;
                    if (countCargoClien == 0)
                    {
                        // Abonos only: the abono controls are set to Y = 0, keeping X.
                        lblTotalClienteAbonos.Location = new PointF(lblTotalClienteAbonos.Location.X, 0f);
                        txtTotalClienteNumAbonos.Location = new PointF(txtTotalClienteNumAbonos.Location.X, 0f);
                        txtTotalClienteAbonos.Location = new PointF(txtTotalClienteAbonos.Location.X, 0f);
                    }
                }
                // cargos holds the cliente footer's own key. The others are the keys of the levels
                // it is checked against.
                string cargos, documento,
                    formaPago, concepto, poliza, fecha, documentoAfecta;
                #region Value total
                fecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                cargos = txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
                documentoAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                concepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                poliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                formaPago = txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;
                #endregion
                // The cliente footer is hidden when a visible fecha, documento afecta, documento,
                // concepto, póliza or forma de pago footer shows the same four readings. The
                // cuenta and sucursal footers are not compared here.
                if ((groupFooterFecha.Visible && cargos == fecha)
                    || (groupFooterDoctoAfecta.Visible && cargos == documentoAfecta)
                    || (groupFooterDocumento.Visible && cargos == documento)
                    || (groupFooterConcepto.Visible && cargos == concepto)
                    || (groupFooterPoliza.Visible && cargos == poliza)
                    || (groupFooterFPago.Visible && cargos == formaPago))
                {
                    groupFooterCliente.Visible = false;
                }
                else
                {
                    groupFooterCliente.Visible = true;
                }

            }
            else
            {
                // Fewer than two movements, or mosClien false, hides the cliente footer.
                groupFooterCliente.Visible = false;
            }
            // Reset for the next cliente group.
            countAbonoClien = 0;
            countCargoClien = 0;
        }

        //Totales por Documento Afecta
        private void groupFooterDoctoAfecta_Format(object sender, EventArgs e)
        {
            //Mostrar totales
            if ((countAbonoDocAfec + countCargoDocAfec) > 1 && mosDocAfecta)
            {
                // The documento afecta footer needs mosDocAfecta and at least two movements. It is
                // checked only against the concepto and documento footers.
                lblTotalDoctoAfecta.Text = "Total Documento Afecta:";
                txtTotalDoctoAfectaNumAbonos.Text = countAbonoDocAfec.ToString();
                txtTotalDoctoAfectaNumCargos.Text = countCargoDocAfec.ToString();
                //cargos
                if (countCargoDocAfec == 0)
                {
                    // No cargos: the documento afecta cargo label, count and amount are hidden.
                    lblTotalDoctoAfectaCargos.Visible = false;
                    txtTotalDoctoAfectaNumCargos.Visible = false;
                    txtTotalDoctoAfectaCargos.Visible = false;
                }
                else
                {
                    // Re-shown because a previous group may have hidden them.
                    lblTotalDoctoAfectaCargos.Visible = true;
                    txtTotalDoctoAfectaNumCargos.Visible = true;
                    txtTotalDoctoAfectaCargos.Visible = true;
                }

                //abonos
                if (countAbonoDocAfec == 0)
                {
                    // No abonos: the documento afecta abono label, count and amount are hidden.
                    lblTotalDoctoAfectaAbonos.Visible = false;
                    txtTotalDoctoAfectaNumAbonos.Visible = false;
                    txtTotalDoctoAfectaAbonos.Visible = false;
                }
                else
                {
                    lblTotalDoctoAfectaAbonos.Visible = true;
                    txtTotalDoctoAfectaNumAbonos.Visible = true;
                    txtTotalDoctoAfectaAbonos.Visible = true;
                    if (countCargoDocAfec == 0)
                    {
                        // Abonos only: the abono controls are set to Y = 0, keeping X.
                        lblTotalDoctoAfectaAbonos.Location = new PointF(lblTotalDoctoAfectaAbonos.Location.X, 0f);
                        txtTotalDoctoAfectaNumAbonos.Location = new PointF(txtTotalDoctoAfectaNumAbonos.Location.X, 0f);
                        txtTotalDoctoAfectaAbonos.Location = new PointF(txtTotalDoctoAfectaAbonos.Location.X, 0f);
                    }
                }

                string cargos, documentoAfecta, fecha;
                #region Value total
                // Here fecha holds the documento footer key, cargos holds the concepto key, and
                // documentoAfecta holds this footer's own key.
                fecha = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                cargos = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                documentoAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                #endregion
                // Either match against a visible footer hides the documento afecta footer, so the
                // same subtotal does not print twice.
                if ((groupFooterConcepto.Visible && documentoAfecta == cargos)
                    || (groupFooterDocumento.Visible && documentoAfecta == fecha))
                {
                    groupFooterDoctoAfecta.Visible = false;
                }
                else
                {
                    groupFooterDoctoAfecta.Visible = true;
                }


            }
            else
            {
                // Fewer than two movements, or mosDocAfecta false, hides it.
                groupFooterDoctoAfecta.Visible = false;
            }
            // Cleared for the next documento afecta group.
            countAbonoDocAfec = 0;
            countCargoDocAfec = 0;
        }

        /**totales por concepto*/
        private void groupFooterConcepto_Format(object sender, EventArgs e)
        {
            //Mostrar totales
            if ((countAbonoCon + countCargoCon) > 1 && mosCon)
            {
                // The concepto footer needs mosCon and at least two movements. Writing the counts
                // before the caption has no effect on the result.
                txtTotalConceptoNumAbonos.Text = countAbonoCon.ToString();
                txtTotalConceptoNumCargos.Text = countCargoCon.ToString();
                lblTotalConcepto.Text = "Total Concepto:";
                //cargos
                if (countCargoCon == 0)
                {
                    // No cargos: the concepto cargo label, count and amount are hidden.
                    lblTotalConceptoCargos.Visible = false;
                    txtTotalConceptoNumCargos.Visible = false;
                    txtTotalConceptoCargos.Visible = false;
                }
                else
                {
                    // Re-shown because an earlier concepto group may have hidden them.
                    lblTotalConceptoCargos.Visible = true;
                    txtTotalConceptoNumCargos.Visible = true;
                    txtTotalConceptoCargos.Visible = true;
                }

                //abonos

                if (countAbonoCon == 0)
                {
                    // No abonos: the concepto abono label, count and amount are hidden.
                    lblTotalConceptoAbonos.Visible = false;
                    txtTotalConceptoNumAbonos.Visible = false;
                    txtTotalConceptoAbonos.Visible = false;
                }
                else
                {
                    lblTotalConceptoAbonos.Visible = true;
                    txtTotalConceptoNumAbonos.Visible = true;
                    txtTotalConceptoAbonos.Visible = true;
                    if (countCargoCon == 0)
                    {
                        // Abonos only: the abono controls move to Y = 0 with the same X.
                        lblTotalConceptoAbonos.Location = new PointF(lblTotalConceptoAbonos.Location.X, 0f);
                        txtTotalConceptoNumAbonos.Location = new PointF(txtTotalConceptoNumAbonos.Location.X, 0f);
                        txtTotalConceptoAbonos.Location = new PointF(txtTotalConceptoAbonos.Location.X, 0f);
                    }
                }

                // Only the documento footer is compared at this level. cargos holds the concepto
                // footer's own key.
                string  cargos, documento;
                #region Value total
                documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                cargos = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                #endregion
                // A visible documento footer with the same four readings hides the concepto
                // footer. Otherwise it prints.
                if (groupFooterDocumento.Visible && cargos == documento)
                {
                    groupFooterConcepto.Visible = false;
                }
                else
                {
                    groupFooterConcepto.Visible = true;
                }
            }
            else
            {
                // Fewer than two movements, or mosCon false, hides the concepto footer.
                groupFooterConcepto.Visible = false;
            }
            // Reset so the next concepto group counts from zero.
            countAbonoCon = 0;
            countCargoCon = 0;
        }
    }
}
