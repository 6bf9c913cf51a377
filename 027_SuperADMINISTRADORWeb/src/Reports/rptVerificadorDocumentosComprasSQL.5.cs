/*
 * Lays out and fills the per-document totals footer of a purchase-document verification report
 * each time ActiveReports formats that group footer. It reads the running totals kept at index 2
 * of the class's shared arrays and shows or hides each tax row. It then shifts the remaining rows
 * upward so no gaps are left, and sizes the footer to match. It may suppress the footer when it
 * would repeat the folio footer or cover a single voucher. Once the footer is to be printed, it
 * clears the index-2 accumulators so the next document starts its totals from zero.
 */
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs once per document group as ActiveReports formats the footer. Everything it reads at
        /// index 2 must already have been accumulated by the detail rows of that document. The
        /// resets at the end assume this handler runs after all of those rows.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // Each counter records how many rows above a given control were hidden, and so how
            // many 0.155-unit steps that control must move up. A hidden row increments every
            // counter for the controls printed below it.
            int RemoverTextoGroupFooterDocumento = 0;
            int RemoverTextoGroupFooterDocumentoIua = 0;
            int RemoverTextoGroupFooterDocumentoIvaIrdRetenidos = 0;
            int RemoverTextoGroupFooterDocumentoIsrIvaRetenidos = 0;
            int RemoverTextoGroupFooterDocumentoIsr = 0;
            int RemoverTextoGroupFooterDocumentoIepsIsr = 0;
            int RemoverTextoGroupFooterDocumentoIepsIvaIrd = 0;
            int RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos = 0;
            // Set by IEPS, exempt, zero-rate, or a taxable base that differs from the subtotal. It
            // picks the base footer height of 1.16 instead of 1.06.
            bool existenRegistrosFooter = false;

            // The kilo total boxes follow a report-wide flag rather than any per-document value.
            textBox53.Visible = _mostrarTotalesKilos;
            textBox59.Visible = _mostrarTotalesKilos;

            // When there is no global discount, all eight counters go up by one, because the
            // discount row sits above every other movable row.
            if (TotalExistDescuentoGlobal[2] == true)
            {
                //muestro lbl y txt descuento global
                lblDocDescGlobal.Visible = true;
                // The percentage is printed with two decimals, so 5 becomes "5.00%:".
                lblDocDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[2].ToString("0.00") + "%:";
            }
            else
            {
                //oculto lbl y txt descuento global
                RemoverTextoGroupFooterDocumento = RemoverTextoGroupFooterDocumento + 1;
                RemoverTextoGroupFooterDocumentoIua = RemoverTextoGroupFooterDocumentoIua + 1;
                RemoverTextoGroupFooterDocumentoIsr = RemoverTextoGroupFooterDocumentoIsr + 1;
                RemoverTextoGroupFooterDocumentoIepsIsr = RemoverTextoGroupFooterDocumentoIepsIsr + 1;
                RemoverTextoGroupFooterDocumentoIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIsrIvaRetenidos = RemoverTextoGroupFooterDocumentoIsrIvaRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIepsIvaIrd = RemoverTextoGroupFooterDocumentoIepsIvaIrd + 1;
                // Both the label and the value are hidden, and the following rows shift up through
                // the counters.
                lblDocDescGlobal.Visible = false;
                txtDocDescGlobal.Visible = false;
            }
            // When IEPS is absent, every counter except the discount one goes up, since the IEPS
            // row sits below discount but above the rest.
            if (TotalExistEIEPS[2] == true)
            {
                existenRegistrosFooter = true;
                lblDocIEPS.Visible = true;
                // The special IEPS amount is written only when non-zero. Otherwise its pair is
                // hidden, and it is not re-shown here when the total is non-zero.
                if(TotalIepsGasDisel[2] != 0)
                    txtDocIEPSesp.Text = TotalIepsGasDisel[2].ToString("#,##0.00");
                else
                {
                    //oculto estos campos
                    lblDocIEPSesp.Visible = false;
                    txtDocIEPSesp.Visible = false;
                }
                // When the IEPS percentage total is zero, the box keeps whatever text it already
                // had.
                if (TotalesPorcIEPS[2] != 0)
                {
                    txtDocIEPS.Text = TotalesPorcIEPS[2].ToString("#,##0.00");
                    // The text is parsed back from its "#,##0.00" form to decide the colour:
                    // negative amounts are red, all others black.
                    if (decimal.Parse(txtDocIEPS.Text) < 0)
                    {
                        txtDocIEPS.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDocIEPS.ForeColor= Color.Black;
                    }
                }
            }
            else
            {
                // The text is set to "0" so that later parsing and the folio comparison see a
                // number rather than stale content.
                RemoverTextoGroupFooterDocumentoIua = RemoverTextoGroupFooterDocumentoIua + 1;
                RemoverTextoGroupFooterDocumentoIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIsr = RemoverTextoGroupFooterDocumentoIsr + 1;
                RemoverTextoGroupFooterDocumentoIsrIvaRetenidos = RemoverTextoGroupFooterDocumentoIsrIvaRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIepsIsr = RemoverTextoGroupFooterDocumentoIepsIsr + 1;
                RemoverTextoGroupFooterDocumentoIepsIvaIrd = RemoverTextoGroupFooterDocumentoIepsIvaIrd + 1;
                RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos + 1;

                txtDocIEPS.Text = "0";
                lblDocIEPS.Visible = false;
                txtDocIEPS.Visible = false;
            }

            // The taxable-base row is shown only when it adds information. If its formatted value
            // equals the subtotal text, for example both "1,200.00", the row is hidden and does
            // not count toward the taller footer.
            if (TotalExistGravadoIva[2] == true)
            {
                lblDocGravadoIVA.Visible = true;
                lblDocIVA.Visible = true;
                txtDocGravado.Visible = true;
                lblDocIVA.Text = "I.V.A. " + PorcentageGravadoIva[2].ToString("0.00") + "%:";
                txtDocGravado.Text = TotalesGravadoIva[2].ToString("#,##0.00");
                if (txtSubTotalGlobalDoc.Text == txtDocGravado.Text)
                {
                    txtDocGravado.Visible = false;
                    lblDocGravadoIVA.Visible = false;
                }
                else
                {
                    existenRegistrosFooter = true;
                }

                // The IVA amount text is not set in this method, so it must already hold a
                // parseable number. decimal.Parse throws on anything else.
                if (decimal.Parse(txtDocIVA.Text) < 0)
                {
                    txtDocIVA.ForeColor = Color.Red;
                }
                else
                {
                    txtDocIVA.ForeColor = Color.Black;
                }
            }
            else
            {
                // With no taxable IVA, the IVA and base boxes are zeroed and hidden, and seven
                // counters go up, all except the discount one.
                txtDocIVA.Text = "0";
                txtDocGravado.Text = "0";
                lblDocIVA.Visible = false;
                txtDocIVA.Visible = false;
                lblDocGravadoIVA.Visible = false;
                RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIepsIvaIrd = RemoverTextoGroupFooterDocumentoIepsIvaIrd + 1;
                RemoverTextoGroupFooterDocumentoIepsIsr = RemoverTextoGroupFooterDocumentoIepsIsr + 1;
                RemoverTextoGroupFooterDocumentoIsrIvaRetenidos = RemoverTextoGroupFooterDocumentoIsrIvaRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIsr = RemoverTextoGroupFooterDocumentoIsr + 1;
                RemoverTextoGroupFooterDocumentoIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIua = RemoverTextoGroupFooterDocumentoIua + 1;
            }
            // Exempt and zero-rate rows never add to the counters. Only the rows above them shift
            // them, through the IepsIsr counter.
            if (TotalExistExentoIva[2] == true)
            {
                existenRegistrosFooter = true;
                lblDocExento.Visible = true;
                txtDocExento.Visible = true;
                txtDocExento.Text = TotalesExentoIva[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocExento.Text) < 0)
                {
                    txtDocExento.ForeColor = Color.Red;
                }
                else
                {
                    txtDocExento.ForeColor = Color.Black;
                }
            }
            else
            {
                txtDocExento.Text = "0";
                txtDocExento.Visible = false;
                lblDocExento.Visible = false;
            }
            // Same pattern as the exempt row: fill, colour and mark the footer as having content,
            // or zero and hide.
            if (TotalExistTasa0[2] == true)
            {
                existenRegistrosFooter = true;
                lblDocTasa0.Visible = true;
                txtDocTasa0.Visible = true;
                txtDocTasa0.Text = TotalesTasa0[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocTasa0.Text) < 0)
                {
                    txtDocTasa0.ForeColor = Color.Red;
                }
                else
                {
                    txtDocTasa0.ForeColor = Color.Black;
                }
            }
            else
            {
                lblDocTasa0.Visible = false;
                txtDocTasa0.Text = "0";
                txtDocTasa0.Visible = false;
            }
            // A missing retained ISR row adds one to the counter for the retained IVA row and one
            // to the IepsIsr counter, because both print below it.
            if (TotalExistISRRetenido[2] == true)
            {
                lblDocISRRet.Visible = true;
                // The percentage uses the default ToString with no format, unlike the IVA label,
                // so it prints the stored value as is.
                lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString()+ "%:";
                txtDocISRRet.Text = TotalesPorcISRRetenido[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocISRRet.Text) < 0)
                {
                    txtDocISRRet.ForeColor = Color.Red;
                }
                else
                {
                    txtDocISRRet.ForeColor = Color.Black;
                }
            }
            else
            {
                RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos = RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos + 1;
                RemoverTextoGroupFooterDocumentoIepsIsr = RemoverTextoGroupFooterDocumentoIepsIsr + 1;
                txtDocISRRet.Text = "0";
                lblDocISRRet.Visible = false;
                txtDocISRRet.Visible = false;
            }
            // Only the text and colour are set here. This branch does not switch the label and box
            // back to visible.
            if (TotalExistIVARetenido[2] == true)
            {
                lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";
                txtDocIVARet.Text = TotalesPorcIVARetenido[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocIVARet.Text) < 0)
                {
                    txtDocIVARet.ForeColor = Color.Red;
                }
                else
                {
                    txtDocIVARet.ForeColor = Color.Black;
                }
            }
            else
            {
                // A missing retained IVA row shifts only the block below it, which is moved
                // through the IepsIsr counter.
                RemoverTextoGroupFooterDocumentoIepsIsr = RemoverTextoGroupFooterDocumentoIepsIsr + 1;
                txtDocIVARet.Text = "0";
                lblDocIVARet.Visible = false;
                txtDocIVARet.Visible = false;
            }

            // The article count is shown and then zeroed in that order, so the next document
            // counts from zero.
            txtRegistrosDoc.Text = contArticulo[2].ToString();
            contArticulo[2] = 0;
            //limpio los campos que no uso
            int j = 0;
            // Each hidden row moves the pair up 0.155. For example, no discount gives a counter of
            // 1, which moves the IEPS pair from Y to Y - 0.155.
            for (j = 0; j < RemoverTextoGroupFooterDocumento; j++)
            {
                lblDocIEPS.Location = new PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - (float)0.155);
                txtDocIEPS.Location = new PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - (float)0.155);
            }
            // The IVA pair sits below discount and IEPS. If both are missing, its counter is 2 and
            // it moves up 0.31.
            for (j = 0; j < RemoverTextoGroupFooterDocumentoIua; j++)
            {
                lblDocIVA.Location = new PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - (float)0.155);
                txtDocIVA.Location = new PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - (float)0.155);
            }
            // The retained ISR pair is shifted by the counter that discount, IEPS and taxable IVA
            // increment.
            for (j = 0; j < RemoverTextoGroupFooterDocumentoIepsIvaIrd; j++)
            {
                lblDocISRRet.Location = new PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - (float)0.155);
                txtDocISRRet.Location = new PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - (float)0.155);
            }
            // The retained IVA pair also moves when the retained ISR row above it is hidden. With
            // all four of those rows missing, it rises 4 × 0.155 = 0.62.
            for (j = 0; j < RemoverTextoGroupFooterDocumentoIepsIvaIrdRetenidos; j++)
            {
                lblDocIVARet.Location = new PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - (float)0.155);
                txtDocIVARet.Location = new PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - (float)0.155);
            }

            // The height is set absolutely here rather than adjusted from its previous value. The
            // shrink loop below then subtracts from this base.
            if (existenRegistrosFooter)
            {
                groupFooterDocumento.Height = (float)1.16;
            }
            else
            {
                groupFooterDocumento.Height = (float)1.06;
            }
            // For each hidden row, the footer loses 0.13 and the lower block rises 0.155. For
            // example, a base of 1.16 with a counter of 3 ends at 1.16 - 0.39 = 0.77.
            for (j = 0; j < RemoverTextoGroupFooterDocumentoIepsIsr; j++)
            {
                groupFooterDocumento.Height = groupFooterDocumento.Height - (float)0.13;
                lblDocExento.Location = new PointF(lblDocExento.Location.X, lblDocExento.Location.Y - (float)0.155);
                txtDocExento.Location = new PointF(txtDocExento.Location.X, txtDocExento.Location.Y - (float)0.155);
                lblDocTasa0.Location = new PointF(lblDocTasa0.Location.X, lblDocTasa0.Location.Y - (float)0.155);
                txtDocTasa0.Location = new PointF(txtDocTasa0.Location.X, txtDocTasa0.Location.Y - (float)0.155);
                lblDocGravadoIVA.Location = new PointF(lblDocGravadoIVA.Location.X, lblDocGravadoIVA.Location.Y - (float)0.155);
                txtDocGravado.Location = new PointF(txtDocGravado.Location.X, txtDocGravado.Location.Y - (float)0.155);
                lblDocIEPSesp.Location = new PointF(lblDocIEPSesp.Location.X, lblDocIEPSesp.Location.Y - (float)0.155);
                txtDocIEPSesp.Location = new PointF(txtDocIEPSesp.Location.X, txtDocIEPSesp.Location.Y - (float)0.155);
                lblDocTotalGlobal.Location = new PointF(lblDocTotalGlobal.Location.X, lblDocTotalGlobal.Location.Y - (float)0.155);
                txtDocTotalGlobal.Location = new PointF(txtDocTotalGlobal.Location.X, txtDocTotalGlobal.Location.Y - (float)0.155);
            }
            String _usado = "", _noUsado = "";
            // The duplicate check applies only when the first report parameter is "1" or "2".
            if (_parametros[0] == "2" || _parametros[0] == "1")
            {
                // These are the document footer's displayed values and labels, joined in a fixed
                // order.
                _usado = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text +
                         txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text +
                         txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text + txtCantidadDoc.Text +
                         lblDocDescGlobal.Text + lblDocISRRet.Text + lblDocIVARet.Text;

                // The folio footer's matching controls are joined in the same order, so equal
                // strings mean every figure and label matches.
                _noUsado = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text +
                           txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text +
                           txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text +
                           lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                // If the folio footer is shown with identical figures, the document footer is
                // hidden so the same totals do not print twice.
                if (groupFooterFolio.Visible && _usado == _noUsado)
                {
                    groupFooterDocumento.Visible = false;
                }
            }
            // The index-2 accumulators are cleared only when this footer will print. A footer
            // suppressed above leaves them untouched.
            if (groupFooterDocumento.Visible == true)
            {
                this.TotalesExentoIva[2] = 0;
                TotalesTasa0[2] = 0;
                TotalesGravadoIva[2] = 0;
                TotalesIEPS[2] = 0;
                TotalesImpuestoLocal[2] = 0;
                TotalesISRRetenido[2] = 0;
                TotalesIVARetenido[2] = 0;
                TotalExistExentoIva[2] = false;
                TotalExistTasa0[2] = false;
                TotalExistGravadoIva[2] = false;
                TotalExistEIEPS[2] = false;
                TotalExistImpuestoLocal[2] = false;
                TotalExistISRRetenido[2] = false;
                TotalExistIVARetenido[2] = false;
                TotalesPorcGravadoIva[2] = 0;
                TotalesPorcIEPS[2] = 0;
                TotalesPorcImpuestoLocal[2] = 0;
                TotalesPorcISRRetenido[2] = 0;
                TotalesPorcIVARetenido[2] = 0;
                PorcentageGravadoIva[2] = 0;
                PorcentageIEPS[2] = 0;
                PorcentageImpuestoLocal[2] = 0;
                PorcentageISRRetenido[2] = 0;
                PorcentageIVARetenido[2] = 0;
            }

            // The grand total and subtotal texts come from outside this method. They must parse as
            // decimals for the colour check.
            if (decimal.Parse(txtDocTotalGlobal.Text) < 0)
            {
                txtDocTotalGlobal.ForeColor = Color.Red;
            }
            else
            {
                txtDocTotalGlobal.ForeColor = Color.Black;
            }

            if (decimal.Parse(txtSubTotalGlobalDoc.Text) < 0)
            {
                txtSubTotalGlobalDoc.ForeColor = Color.Red;
            }
            else
            {
                txtSubTotalGlobalDoc.ForeColor = Color.Black;
            }
            // A document with exactly one voucher hides the count and subtotal boxes and the
            // footer itself.
            if (txtComprobantesDoc.Text == "1")
            {
                textBox36.Visible = false;
                textBox35.Visible = false;
                textBox34.Visible = false;
                textBox353.Visible = false;
                textBox89.Visible = false;
                txtComprobantesDoc.Visible = false;
                textBox379.Visible = false;
                txtRegistrosDoc.Visible = false;
                textBox121.Visible = false;
                txtCantidadDoc.Visible = false;
                txtSubTotalGlobalDoc.Visible = false;
                groupFooterDocumento.Visible = false;
                // With the footer's top row of count boxes hidden, every tax row and the total
                // move up one 0.155 step. This comes on top of any shift from the counters above.
                lblDocDescGlobal.Location = new PointF(lblDocDescGlobal.Location.X, lblDocDescGlobal.Location.Y - (float)0.155);
                txtDocDescGlobal.Location = new PointF(txtDocDescGlobal.Location.X, txtDocDescGlobal.Location.Y - (float)0.155);
                lblDocIEPS.Location = new PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - (float)0.155);
                txtDocIEPS.Location = new PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - (float)0.155);
                lblDocIVA.Location = new PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - (float)0.155);
                txtDocIVA.Location = new PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - (float)0.155);
                lblDocISRRet.Location = new PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - (float)0.155);
                txtDocISRRet.Location = new PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - (float)0.155);
                lblDocIVARet.Location = new PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - (float)0.155);
                txtDocIVARet.Location = new PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - (float)0.155);
                // This shrink uses 0.14, while the positions move by 0.155 and the loop above uses
                // 0.13 per row.
                groupFooterDocumento.Height = groupFooterDocumento.Height - (float)0.14;
                lblDocTotalGlobal.Location = new PointF(lblDocTotalGlobal.Location.X, lblDocTotalGlobal.Location.Y - (float)0.155);
                txtDocTotalGlobal.Location = new PointF(txtDocTotalGlobal.Location.X, txtDocTotalGlobal.Location.Y - (float)0.155);
                lblDocExento.Location = new PointF(lblDocExento.Location.X, lblDocExento.Location.Y - (float)0.155);
                txtDocExento.Location = new PointF(txtDocExento.Location.X, txtDocExento.Location.Y - (float)0.155);
                lblDocTasa0.Location = new PointF(lblDocTasa0.Location.X, lblDocTasa0.Location.Y - (float)0.155);
                txtDocTasa0.Location = new PointF(txtDocTasa0.Location.X, txtDocTasa0.Location.Y - (float)0.155);
                lblDocGravadoIVA.Location = new PointF(lblDocGravadoIVA.Location.X, lblDocGravadoIVA.Location.Y - (float)0.155);
                txtDocGravado.Location = new PointF(txtDocGravado.Location.X, txtDocGravado.Location.Y - (float)0.155);
                lblDocIEPSesp.Location = new PointF(lblDocIEPSesp.Location.X, lblDocIEPSesp.Location.Y - (float)0.155);
                txtDocIEPSesp.Location = new PointF(txtDocIEPSesp.Location.X, txtDocIEPSesp.Location.Y - (float)0.155);
            }
            else
            {
                // For more than one voucher, the count and subtotal controls are shown again,
                // since they may have been hidden for an earlier document.
                textBox36.Visible = true;
                textBox35.Visible = true;
                textBox34.Visible = true;
                textBox353.Visible = true;
                textBox89.Visible = true;
                txtComprobantesDoc.Visible = true;
                textBox379.Visible = true;
                txtRegistrosDoc.Visible = true;
                textBox121.Visible = true;
                // The footer is forced visible only when the third parameter trims to "1".
                // Otherwise the visibility set by the duplicate check stays as it is.
                if (_parametros[2].ToString().Trim() == "1")
                    groupFooterDocumento.Visible = true;
                txtCantidadDoc.Visible = true;
                txtSubTotalGlobalDoc.Visible = true;
            }
        }
    }
}
