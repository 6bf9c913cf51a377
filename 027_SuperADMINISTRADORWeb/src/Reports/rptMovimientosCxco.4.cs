/*
 * These Format handlers run when the report lays out each group footer of a movements listing:
 * poliza, fecha, cliente, documento afecta, concepto, documento and forma de pago. Each handler
 * reads its level's cargo and abono counters and its mos… flag, writes the counts into the footer
 * text boxes, and hides the cargo or abono row when that count is zero. Several handlers join the
 * Text of other footers' total boxes into one string and compare it with their own. They use this
 * to hide a footer that would repeat a subtotal already shown by a visible footer. Those checks
 * read Visible and Text as the other footers' latest Format left them, so the result depends on
 * the order in which the report formats nested footers. Every handler clears its two counters at
 * the end, so the counts must be built up between footers of the same level.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Spring.Context;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosCxco : DataDynamics.ActiveReports.ActiveReport
    {
        //Groups poliza
        private void groupFooterPoliza_Format(object sender, EventArgs e)
        {
            // The poliza footer needs only one movement (sum greater than zero), while the other
            // levels need at least two. For example, a poliza with one cargo and no abonos gives 1
            // > 0 and gets a full footer when mosPoli is true.
            if (countCargoPoli + countAbonoPoli > 0 && mosPoli)
            {

              lblTotalPoliza.Text = "Total Póliza:";
              // The counts are written as plain integer text. Other handlers later join these same
              // Text values when they check for duplicate subtotals.
              txtTotalPolizaNumAbonos.Text = countAbonoPoli.ToString();
              txtTotalPolizaNumCargos.Text = countCargoPoli.ToString();

              // With no cargos, the whole cargo row (label, count and amount) is hidden, so the
              // footer lists only abonos.
              if (countCargoPoli == 0)
              {
                lblTotalPolizaCargos.Visible = false;
                txtTotalPolizaNumCargos.Visible = false;
                txtTotalPolizaCargos.Visible = false;
              }
              else
              {
                // Each control's visibility stays set from one group to the next. So the cargo row
                // must be shown again here after an earlier poliza with no cargos hid it.
                lblTotalPolizaCargos.Visible = true;
                txtTotalPolizaNumCargos.Visible = true;
                txtTotalPolizaCargos.Visible = true;
              }

              if (countAbonoPoli == 0)
              {
                lblTotalPolizaAbonos.Visible = false;
                txtTotalPolizaNumAbonos.Visible = false;
                txtTotalPolizaAbonos.Visible = false;
              }
              else
              {
                lblTotalPolizaAbonos.Visible = true;
                txtTotalPolizaNumAbonos.Visible = true;
                txtTotalPolizaAbonos.Visible = true;

                // Only abonos exist, so the abono controls move to the top of the section (Y = 0),
                // taking the empty cargo row's place. This is the only handler that also shrinks
                // its section height, to 0.15, in this case.
                if (countCargoPoli == 0)
                {
                  lblTotalPolizaAbonos.Location = new PointF (lblTotalPolizaAbonos.Location.X, 0.000f);
                  txtTotalPolizaNumAbonos.Location = new PointF(txtTotalPolizaNumAbonos.Location.X, 0.000f);
                  txtTotalPolizaAbonos.Location = new PointF(txtTotalPolizaAbonos.Location.X, 0.000f);
                  groupFooterPoliza.Height = (float)0.15000000596046448;
                }
              }
              groupFooterPoliza.Visible = true;
            }
            else
            {
              // This branch is reached when the poliza has no movements or mosPoli is false. The
              // footer starts out hidden.
              groupFooterPoliza.Visible = false;

              if (mosPoli)
              {
                if (countCargoPoli + countAbonoPoli > 2)
                {
                  if (IsDetalle)
                  {
                    groupFooterPoliza.Visible = true;
                    groupFooterPoliza.Height = (float)0.15000000596046448;
                    lblTotalPolizaCargos.Visible = false;
                    txtTotalPolizaNumCargos.Visible = false;
                    txtTotalPolizaCargos.Visible = false;
                    lblTotalPolizaAbonos.Visible = false;
                    txtTotalPolizaNumAbonos.Visible = false;
                    txtTotalPolizaAbonos.Visible = false;
                  }
                  else
                  {
                    lblTotalPolizaCargos.Visible = true;
                    txtTotalPolizaNumCargos.Visible = true;
                    txtTotalPolizaCargos.Visible = true;
                    lblTotalPolizaAbonos.Visible = true;
                    txtTotalPolizaNumAbonos.Visible = true;
                    txtTotalPolizaAbonos.Visible = true;
                  }
                }

              }
            }
            // The poliza counters restart at zero, so the next poliza group counts only its own
            // movements.
            countAbonoPoli = 0;
            countCargoPoli = 0;  
        }

        //Groups fecha
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            // A date group needs at least two movements to get a full subtotal. For example, one
            // abono and zero cargos gives 1 > 1, which is false, so control goes to the else
            // branch.
            if (countAbonoFecha + countCargoFecha > 1 && mosFecha)
            {
                
              lblTotalFecha.Text = "Total Fecha:";
              txtTotalFechaNumAbonos.Text = countAbonoFecha.ToString();
              txtTotalFechaNumCargos.Text = countCargoFecha.ToString();
              if (countCargoFecha == 0)
              {
                lblTotalFechaCargos.Visible = false;
                txtTotalFechaNumCargos.Visible = false;
                txtTotalFechaCargos.Visible = false;
              }
              else
              {
                // lblTotalFecha is shown again here because the else branch below hides it.
                // Visibility carries over from an earlier date group.
                lblTotalFecha.Visible = true;
                lblTotalFechaCargos.Visible = true;
                txtTotalFechaNumCargos.Visible = true;
                txtTotalFechaCargos.Visible = true;
              }

              if (countAbonoFecha == 0)
              {
                lblTotalFechaAbonos.Visible = false;
                txtTotalFechaNumAbonos.Visible = false;
                txtTotalFechaAbonos.Visible = false;
              }
              else
              {
                lblTotalFecha.Visible = true;
                lblTotalFechaAbonos.Visible = true;
                txtTotalFechaNumAbonos.Visible = true;
                txtTotalFechaAbonos.Visible = true;

                if (countCargoFecha == 0)
                {
                  // When a date has only abonos, the abono row moves up to Y = 0. Unlike the
                  // poliza handler, this one leaves the section height unchanged.
                  lblTotalFechaAbonos.Location = new PointF(lblTotalFechaAbonos.Location.X, 0.000f);
                  txtTotalFechaNumAbonos.Location = new PointF(txtTotalFechaNumAbonos.Location.X, 0.000f);
                  txtTotalFechaAbonos.Location = new PointF(txtTotalFechaAbonos.Location.X, 0.000f);
                } 
              }

              // The totals are compared as text: amounts and counts joined in a fixed order. For
              // example, if the poliza footer reads 150.00, (empty), 1, (empty) and the date
              // footer reads the same, the strings match. The date footer is then hidden because
              // the poliza footer already shows those figures.
              string sumaPoli = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
              string sumaFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
              if (groupFooterPoliza.Visible && sumaPoli == sumaFecha)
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
              // The date has fewer than two movements or mosFecha is false.
              groupFooterFecha.Visible = false;
              if (mosFecha)
              {
                // With mosFecha on, the footer stays visible as a blank band 0.1 high. Its label
                // and all six total controls are hidden, so only vertical space separates this
                // date from the next.
                groupFooterFecha.Visible = true;
                groupFooterFecha.Height = (float)0.10000000149011612;
                lblTotalFecha.Visible = false;
                lblTotalFechaCargos.Visible = false;
                txtTotalFechaNumCargos.Visible = false;
                txtTotalFechaCargos.Visible = false;
                lblTotalFechaAbonos.Visible = false;
                txtTotalFechaNumAbonos.Visible = false;
                txtTotalFechaAbonos.Visible = false;
              }
            }
            // The date counters restart at zero for the next date group.
            countAbonoFecha = 0;
            countCargoFecha = 0;
        }

        //Groups cliente
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            // A cliente footer needs at least two movements and mosClien. Unlike fecha, this level
            // has no blank-band fallback, so otherwise the footer is simply hidden.
            if (countCargoClien + countAbonoClien > 1 && mosClien)
            {
              lblTotalCliente.Text = "Total Cliente:";
              txtTotalClienteNumAbonos.Text = countAbonoClien.ToString();
              txtTotalClienteNumCargos.Text = countCargoClien.ToString();

              if (countCargoClien == 0)
              {
                lblTotalClienteCargos.Visible = false;
                txtTotalClienteNumCargos.Visible = false;
                txtTotalClienteCargos.Visible = false;
              }
              else
              {
                lblTotalClienteCargos.Visible = true;
                txtTotalClienteNumCargos.Visible = true;
                txtTotalClienteCargos.Visible = true;
              }

              if (countAbonoClien == 0)
              {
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
                  // With no cargo row, the abono row moves to the top of the section. The height
                  // is left as designed.
                  lblTotalClienteAbonos.Location = new PointF(lblTotalClienteAbonos.Location.X, 0.000f);
                  txtTotalClienteNumAbonos.Location = new PointF(txtTotalClienteNumAbonos.Location.X, 0.000f);
                  txtTotalClienteAbonos.Location = new PointF(txtTotalClienteAbonos.Location.X, 0.000f);
                }
              }

              //Determina que no haya una sección debajo de Cliente con la misma suma
              string sumaFecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
              // The seven strings use the same field order (abono amount, cargo amount, abono
              // count, cargo count). Two footers match only when all four values read alike.
              string sumaClien = txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
              string sumaDocAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
              string sumaDoc = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
              string sumaCon = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
              string sumaPoli = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
              string sumaFP = txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;

              // The cliente footer is shown only if no visible footer among the six others shows
              // identical totals. For example, a client with one document whose documento footer
              // shows the same counts and amounts fails the documento test, so the footer is not
              // shown here.
              if ((!groupFooterFecha.Visible || sumaClien != sumaFecha)
                    && (!groupFooterDoctoAfecta.Visible || sumaClien != sumaDocAfecta)
                    && (!groupFooterDocumento.Visible || sumaClien != sumaDoc)
                    && (!groupFooterConcepto.Visible || sumaClien != sumaCon)
                    && (!groupFooterPoliza.Visible || sumaClien != sumaPoli)
                    && (!groupFooterFPago.Visible || sumaClien != sumaFP))
                {
                    groupFooterCliente.Visible = true;
                }
              else
                {
                    // For these two agrupador values, Visible is not assigned in this branch. The
                    // cliente footer therefore keeps whatever visibility the previous client group
                    // left, instead of being forced hidden.
                    if (agrupador != "c.Clave,mc.Fecha" && agrupador != "mcd.Cliente.Nombre")
                        groupFooterCliente.Visible = false;
                }
            }
            else
            {
              groupFooterCliente.Visible = false;
            }
            // The client counters restart at zero for the next client group.
            countAbonoClien = 0;
            countCargoClien = 0;
          }

        private void groupFooterDoctoAfecta_Format(object sender, EventArgs e)
        {
            // Documento afecta follows the same rule as cliente: at least two movements and
            // mosDocAfecta are needed for a full footer.
            if (countAbonoDocAfec + countCargoDocAfec > 1 && mosDocAfecta)
            {
                lblTotalDoctoAfecta.Text = "Total Documento Afecta:";
                txtTotalDoctoAfectaNumAbonos.Text = countAbonoDocAfec.ToString();
                txtTotalDoctoAfectaNumCargos.Text = countCargoDocAfec.ToString();

                if (countCargoDocAfec == 0)
                {
                    lblTotalDoctoAfectaCargos.Visible = false;
                    txtTotalDoctoAfectaNumCargos.Visible = false;
                    txtTotalDoctoAfectaCargos.Visible = false;
                }
                else
                {
                    lblTotalDoctoAfectaCargos.Visible = true;
                    txtTotalDoctoAfectaNumCargos.Visible = true;
                    txtTotalDoctoAfectaCargos.Visible = true;
                }

                if (countAbonoDocAfec == 0)
                {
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
                        lblTotalDoctoAfectaAbonos.Location = new PointF(lblTotalDoctoAfectaAbonos.Location.X, 0.000f);
                        txtTotalDoctoAfectaNumAbonos.Location = new PointF(txtTotalDoctoAfectaNumAbonos.Location.X, 0.000f);
                        txtTotalDoctoAfectaAbonos.Location = new PointF(txtTotalDoctoAfectaAbonos.Location.X, 0.000f);
                    }
                }

                //Determina que no haya una sección debajo de Documento Afecta con la misma suma
                string sumaDoc = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string sumaCon = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string sumaDocAfecta = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                // Because && binds tighter than ||, the footer is hidden if either a visible
                // concepto footer or a visible documento footer has the same totals text.
                if (groupFooterConcepto.Visible && sumaDocAfecta == sumaCon || groupFooterDocumento.Visible && sumaDocAfecta == sumaDoc)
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
                // As with fecha, the footer is hidden unless mosDocAfecta is true. In that case it
                // becomes a blank band 0.1 high with every label and value hidden.
                groupFooterDoctoAfecta.Visible = false;
                if (mosDocAfecta)
                {
                    groupFooterDoctoAfecta.Visible = true;
                    groupFooterDoctoAfecta.Height = (float)0.10000000149011612;
                    lblTotalDoctoAfecta.Visible = false;
                    lblTotalDoctoAfectaCargos.Visible = false;
                    txtTotalDoctoAfectaNumCargos.Visible = false;
                    txtTotalDoctoAfectaCargos.Visible = false;
                    lblTotalDoctoAfectaAbonos.Visible = false;
                    txtTotalDoctoAfectaNumAbonos.Visible = false;
                    txtTotalDoctoAfectaAbonos.Visible = false;
                }

            }
            // The documento afecta counters restart at zero for the next group.
            countAbonoDocAfec = 0;
            countCargoDocAfec = 0;
        }

        //Groups concepto
        private void groupFooterConcepto_Format(object sender, EventArgs e)
        {
            // The concepto footer needs at least two movements and mosCon. Its title text is set
            // after the counts, but the order here has no effect.
            if (countAbonoCon + countCargoCon > 1 && mosCon)
            {
              txtTotalConceptoNumAbonos.Text = countAbonoCon.ToString();
              txtTotalConceptoNumCargos.Text = countCargoCon.ToString();
              lblTotalConcepto.Text = "Total Concepto:";

              if (countCargoCon == 0)
              {
                lblTotalConceptoCargos.Visible = false;
                txtTotalConceptoNumCargos.Visible = false;
                txtTotalConceptoCargos.Visible = false;
              }
              else
              {
                lblTotalConceptoCargos.Visible = true;
                txtTotalConceptoNumCargos.Visible = true;
                txtTotalConceptoCargos.Visible = true;
              }

              if (countAbonoCon == 0)
              {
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
                  // Concepto groups with only abonos move the abono row up to Y = 0, the same as
                  // the other levels.
                  lblTotalConceptoAbonos.Location = new PointF(lblTotalConceptoAbonos.Location.X, 0.000f);
                  txtTotalConceptoNumAbonos.Location = new PointF(txtTotalConceptoNumAbonos.Location.X, 0.000f);
                  txtTotalConceptoAbonos.Location = new PointF(txtTotalConceptoAbonos.Location.X, 0.000f);
                }
        
              }

              //Determina que no haya una sección debajo de Concepto con la misma suma
              string sumaDoc = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
              string sumaCon = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
              // Only the documento footer is checked, and a visible documento footer with
              // identical totals text hides the concepto footer.
              if (groupFooterDocumento.Visible && sumaCon == sumaDoc)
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
              // Concepto has no blank-band fallback. With fewer than two movements or mosCon off,
              // the footer is just hidden.
              groupFooterConcepto.Visible = false;
            }
            // The concepto counters restart at zero for the next concepto group.
            countAbonoCon = 0;
            countCargoCon = 0;
        }

        //Groups documento
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // The documento footer never hides itself as a duplicate. The concepto, documento
            // afecta and cliente handlers compare against its totals instead.
            if (countCargoDoc + countAbonoDoc > 1 && mosDoc)
            {
              lblTotalDocumento.Text = "Total Documento:";
              txtTotalDocumentoNumAbonos.Text = countAbonoDoc.ToString();
              txtTotalDocumentoNumCargos.Text = countCargoDoc.ToString();

              if (countCargoDoc == 0)
              {
                lblTotalDocumentoCargos.Visible = false;
                txtTotalDocumentoNumCargos.Visible = false;
                txtTotalDocumentoCargos.Visible = false;
              }
              else
              {
                lblTotalDocumentoCargos.Visible = true;
                txtTotalDocumentoNumCargos.Visible = true;
                txtTotalDocumentoCargos.Visible = true;
              }

              if (countAbonoDoc == 0)
              {
                lblTotalDocumentoAbonos.Visible = false;
                txtTotalDocumentoNumAbonos.Visible = false;
                txtTotalDocumentoAbonos.Visible = false;
              }
              else
              {
                lblTotalDocumentoAbonos.Visible = true;
                txtTotalDocumentoNumAbonos.Visible = true;
                txtTotalDocumentoAbonos.Visible = true;

                if (countCargoDoc == 0)
                {
                  lblTotalDocumentoAbonos.Location = new PointF(lblTotalDocumentoAbonos.Location.X, 0.000f);
                  txtTotalDocumentoNumAbonos.Location = new PointF(txtTotalDocumentoNumAbonos.Location.X, 0.000f);
                  txtTotalDocumentoAbonos.Location = new PointF(txtTotalDocumentoAbonos.Location.X, 0.000f);
                }
              }
              // Visible is set to true outright because nothing in the documento handler tests
              // other footers.
              groupFooterDocumento.Visible = true;
            }
            else
            {
              groupFooterDocumento.Visible = false;
              // With mosDoc on but fewer than two movements, the footer stays visible as a blank
              // band 0.1 high with all its controls hidden.
              if (mosDoc)
              {
                groupFooterDocumento.Visible = true;
                groupFooterDocumento.Height = (float)0.10000000149011612;
                lblTotalDocumento.Visible = false;
                lblTotalDocumentoCargos.Visible = false;
                txtTotalDocumentoNumCargos.Visible = false;
                txtTotalDocumentoCargos.Visible = false;
                lblTotalDocumentoAbonos.Visible = false;
                txtTotalDocumentoNumAbonos.Visible = false;
                txtTotalDocumentoAbonos.Visible = false;
              }
            }
            // The documento counters restart at zero for the next document group.
            countAbonoDoc = 0;
            countCargoDoc = 0;
        }

        //Groups Forma pago
        private void groupFooterFPago_Format(object sender, EventArgs e)
        {
            // The forma de pago footer needs at least two movements and mosFormaPago. Its Visible
            // value is one of the values the cliente handler checks.
            if (countAbonoForma + countCargoForma > 1 && mosFormaPago)
            {
              lblTotalFPago.Text = "Total Forma de Pago:";
              txtTotalFPagoNumAbonos.Text = countAbonoForma.ToString();
              txtTotalFPagoNumCargos.Text = countCargoForma.ToString();

              if (countCargoForma == 0)
              {
                lblTotalFPagoCargos.Visible = false;
                txtTotalFPagoNumCargos.Visible = false;
                txtTotalFPagoCargos.Visible = false;
              }
              else
              {
                lblTotalFPagoCargos.Visible = true;
                txtTotalFPagoNumCargos.Visible = true;
                txtTotalFPagoCargos.Visible = true;
              }

              if (countAbonoForma == 0)
              {
                lblTotalFPagoAbonos.Visible = false;
                txtTotalFPagoNumAbonos.Visible = false;
                txtTotalFPagoAbonos.Visible = false;
              }
              else
              {
                lblTotalFPagoAbonos.Visible = true;
                txtTotalFPagoNumAbonos.Visible = true;
                txtTotalFPagoAbonos.Visible = true;

                // Only abonos exist, so the abono row moves to Y = 0 and takes the empty cargo
                // row's place.
                if (countCargoForma == 0)
                {
                  lblTotalFPagoAbonos.Location = new PointF(lblTotalFPagoAbonos.Location.X, 0.000f);
                  txtTotalFPagoNumAbonos.Location = new PointF(txtTotalFPagoNumAbonos.Location.X, 0.000f);
                  txtTotalFPagoAbonos.Location = new PointF(txtTotalFPagoAbonos.Location.X, 0.000f);
                }
              }
              groupFooterFPago.Visible = true;
            }
            else
            {
              // Unlike fecha, documento afecta and documento, this branch hides the footer whether
              // or not mosFormaPago is set. The height and control changes persist on the section
              // for later groups.
              groupFooterFPago.Visible = false;
              groupFooterFPago.Height = (float)0.10000000149011612;
              lblTotalFPago.Visible = false;
              lblTotalFPagoCargos.Visible = false;
              txtTotalFPagoNumCargos.Visible = false;
              txtTotalFPagoCargos.Visible = false;
              lblTotalFPagoAbonos.Visible = false;
              txtTotalFPagoNumAbonos.Visible = false;
              txtTotalFPagoAbonos.Visible = false;
            }
            // The forma de pago counters restart at zero for the next payment-method group.
            countAbonoForma = 0;
            countCargoForma = 0;
        }

    }
}
