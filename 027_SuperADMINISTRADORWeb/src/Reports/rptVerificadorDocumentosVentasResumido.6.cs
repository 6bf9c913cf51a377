/*
 * Fills in and lays out the seller group footer of a summarized sales document report when
 * ActiveReports formats that section. It reads the seller-level totals, flags and percentages kept
 * at slot 8 of the report's shared arrays, writes each tax line as formatted text and hides lines
 * whose flag is off. Each hidden optional line raises counters that later slide the rows meant to
 * follow it upward by 0.155 and shrink the footer by 0.12, so the remaining rows close up. The
 * footer is then hidden if its text matches the folio footer, and the slot-8 values are cleared so
 * the next seller starts from zero.
 */
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasResumido : ActiveReport
    {
        /// <summary>
        ///Formato del pie de grupo del vendedor
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            // Each counter records how many hidden rows a block of controls must close up over,
            // one 0.155 step per hidden row. The else branches below set the counters, and the
            // loops after them read the counters. All branches must run before any control is
            // moved. For example, with no global discount and no IEPS, totalAumentoIva ends at 2
            // and the IVA row moves up 0.31.
            int totalAumento = 0, totalAumentoIva = 0, totalAumentoIeps = 0, totalAumentoFolio = 0, totalAumentoFolioIva = 0, i = 0;
            // Set when an exempt, zero-rate, IEPS or separately shown taxed amount is displayed;
            // it selects the taller 1.10 base height for the footer.
            bool existeImpuesto = false;
            // When either the seller header or footer is hidden, the handler changes nothing,
            // leaving the slot-8 accumulators and contArticulo[8] as they are.
            if (groupFooterVendedor.Visible && groupHeaderVendedor.Visible)
            {
                // Hiding the discount row increments all five counters, so the IEPS, IVA, ISR and
                // IVA retention rows and the lower block each move up one step.
                if (TotalExistDescuentoGlobal[8])
                {
                    lblVenDescGlobal.Visible = true;
                    lblVenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8].ToString() + "%:";
                }
                else
                {
                    totalAumentoIeps++;
                    totalAumentoIva++;
                    totalAumentoFolioIva++;
                    totalAumento++;
                    totalAumentoFolio++;
                    lblVenDescGlobal.Visible = false;
                    txtVenDescGlobal.Visible = false;
                    textBox73.Visible = false;
                }

                // The exempt and zero-rate rows leave the counters alone; they belong to the lower
                // block, which only moves when rows handled by the counters are hidden.
                if (TotalExistExentoIva[8])
                {
                    existeImpuesto = true;
                    lblVenExento.Visible = true;
                    txtVenExento.Visible = true;
                    txtVenExento.Text = TotalesExentoIva[8].ToString("#,##0.00");
                    // The text is parsed back from its "#,##0.00" form, which uses the same
                    // current culture, so "1,234.50" reads as 1234.50 and "-5.00" turns red.
                    if (decimal.Parse(txtVenExento.Text) < 0)
                        txtVenExento.ForeColor = Color.Red;
                    else
                        txtVenExento.ForeColor = Color.Black;
                }
                else
                {
                    txtVenExento.Text = "0";
                    txtVenExento.Visible = false;
                    lblVenExento.Visible = false;
                }

                if (TotalExistTasa0[8])
                {
                    existeImpuesto = true;
                    lblVenTasa0.Visible = true;
                    txtVenTasa0.Visible = true;
                    txtVenTasa0.Text = TotalesTasa0[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenTasa0.Text) < 0)
                        txtVenTasa0.ForeColor = Color.Red;
                    else
                        txtVenTasa0.ForeColor = Color.Black;
                }
                else
                {
                    lblVenTasa0.Visible = false;
                    txtVenTasa0.Text = "0";
                    txtVenTasa0.Visible = false;
                }

                if (TotalExistGravadoIva[8])
                {
                    lblVenGravadoIVA.Visible = true;
                    lblVenIVA.Visible = true;
                    txtVenGravado.Visible = true;
                    // The IVA percentage is formatted with "0.00", so a rate of 16 reads "I.V.A.
                    // 16.00%:".
                    lblVenIVA.Text = "I.V.A. " + PorcentageGravadoIva[8].ToString("0.00") + "%:";
                    txtVenGravado.Text = TotalesGravadoIva[8].ToString("#,##0.00");
                    // When the formatted taxed base equals the subtotal text, for example both
                    // "1,000.00", the separate taxed line would repeat the subtotal. It is hidden
                    // and does not set existeImpuesto.
                    if (txtSubTotalGlobalVen.Text == txtVenGravado.Text)
                    {
                        txtVenGravado.Visible = false;
                        lblVenGravadoIVA.Visible = false;
                    }
                    else
                    {
                        existeImpuesto = true;
                    }
                    txtVenIVA.Text = TotalesPorcGravadoIva[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenIVA.Text) < 0)
                        txtVenIVA.ForeColor = Color.Red;
                    else
                        txtVenIVA.ForeColor = Color.Black;
                }
                else
                {
                    txtVenIVA.Text = "0";
                    txtVenGravado.Text = "0";
                    lblVenIVA.Visible = false;
                    txtVenIVA.Visible = false;
                    lblVenGravadoIVA.Visible = false;
                }

                // IEPS has two values: the special amount from TotalIepsGasDisel and the rated
                // amount from TotalesPorcIEPS. Each is written only when nonzero, and when
                // TotalesPorcIEPS is zero txtVenIEPS keeps the text it already holds.
                if (TotalExistEIEPS[8])
                {
                    existeImpuesto = true;
                    lblVenIEPS.Visible = true;
                    if (TotalIepsGasDisel[8] != 0)
                        txtVenIEPSesp.Text = TotalIepsGasDisel[8].ToString("#,##0.00");
                    else
                    {
                        lblVenIEPSesp.Visible = false;
                        txtVenIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[8] != 0)
                    {
                        txtVenIEPS.Text = TotalesPorcIEPS[8].ToString("#,##0.00");
                        if (decimal.Parse(txtVenIEPS.Text) < 0)
                            txtVenIEPS.ForeColor = Color.Red;
                        else
                            txtVenIEPS.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing IEPS row moves the IVA, ISR and IVA retention rows and the lower
                    // block up, but not the IEPS row itself.
                    totalAumentoIva++;
                    totalAumentoFolioIva++;
                    totalAumento++;
                    totalAumentoFolio++;
                    txtVenIEPS.Text = "0";
                    lblVenIEPS.Visible = false;
                    txtVenIEPS.Visible = false;
                    textBox75.Visible = false;
                }

                if (TotalExistISRRetenido[8])
                {
                    lblVenISRRet.Visible = true;
                    // Unlike the IVA label, this percentage uses the default ToString with no
                    // format string.
                    lblVenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[8].ToString() + "%";
                    txtVenISRRet.Text = TotalesPorcISRRetenido[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenISRRet.Text) < 0)
                        txtVenISRRet.ForeColor = Color.Red;
                    else
                        txtVenISRRet.ForeColor = Color.Black;                    
                }
                else
                {
                    // A missing ISR retention row raises only the counters for the IVA retention
                    // row and the lower block.
                    totalAumentoFolio++;
                    totalAumentoFolioIva++;
                    txtVenISRRet.Text = "0";
                    lblVenISRRet.Visible = false;
                    txtVenISRRet.Visible = false;
                    textBox76.Visible = false;
                }
                if (TotalExistIVARetenido[8])
                {
                    lblVenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[8].ToString() + "%:";
                    txtVenIVARet.Text = TotalesPorcIVARetenido[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenIVARet.Text) < 0)
                        txtVenIVARet.ForeColor = Color.Red;
                    else
                        txtVenIVARet.ForeColor = Color.Black;
                }
                else
                {
                    // A missing IVA retention row moves only the lower block.
                    totalAumentoFolioIva++;
                    txtVenIVARet.Text = "0";
                    lblVenIVARet.Visible = false;
                    txtVenIVARet.Visible = false;
                    textBox77.Visible = false;
                }
                
                // The article count is shown and then reset, so the next seller's group counts its
                // articles from zero.
                txtRegistrosVen.Text = contArticulo[8].ToString();
                contArticulo[8] = 0;

                // Each loop moves its controls up 0.155 for each hidden row counted for them,
                // starting from each control's current Y position.
                for (i = 0; i < totalAumentoIeps; i++)
                {
                    lblVenIEPS.Location = new System.Drawing.PointF(lblVenIEPS.Location.X, lblVenIEPS.Location.Y - (0.155f));
                    txtVenIEPS.Location = new System.Drawing.PointF(txtVenIEPS.Location.X, txtVenIEPS.Location.Y - (0.155f));
                }
                for (i = 0; i < totalAumentoIva; i++)
                {
                    lblVenIVA.Location = new System.Drawing.PointF(lblVenIVA.Location.X, lblVenIVA.Location.Y - (0.155f));
                    txtVenIVA.Location = new System.Drawing.PointF(txtVenIVA.Location.X, txtVenIVA.Location.Y - (0.155f));
                    textBox15.Location = new System.Drawing.PointF(textBox15.Location.X, textBox15.Location.Y - (0.155f));
                }
                //Aumentar tamaño para ISR Retenido
                for (i = 0; i < totalAumento; i++)
                {
                    lblVenISRRet.Location = new System.Drawing.PointF(lblVenISRRet.Location.X, lblVenISRRet.Location.Y - (0.155f));
                    txtVenISRRet.Location = new System.Drawing.PointF(txtVenISRRet.Location.X, txtVenISRRet.Location.Y - (0.155f));                    
                }
                //Aumentar tamaño para IVA Retenido
                for (i = 0; i < totalAumentoFolio; i++)
                {
                    lblVenIVARet.Location = new System.Drawing.PointF(lblVenIVARet.Location.X, lblVenIVARet.Location.Y - (0.155f));
                    txtVenIVARet.Location = new System.Drawing.PointF(txtVenIVARet.Location.X, txtVenIVARet.Location.Y - (0.155f));
                }

                // Height example: when existeImpuesto is true and all four optional rows are
                // hidden, the footer becomes 1.10 - 4 × 0.12 = 0.62.
                if(existeImpuesto == true)
                    groupFooterVendedor.Height = 1.10f;
                else
                    groupFooterVendedor.Height = 1.00f;
                // The exempt, zero-rate, taxed, special IEPS and total rows move together, so the
                // spacing between them is kept.
                for (i = 0; i < totalAumentoFolioIva; i++)
                {
                    groupFooterVendedor.Height -= (0.12f);
                    lblVenExento.Location = new System.Drawing.PointF(lblVenExento.Location.X, lblVenExento.Location.Y - (0.155f));
                    txtVenExento.Location = new System.Drawing.PointF(txtVenExento.Location.X, txtVenExento.Location.Y - (0.155f));
                    lblVenTasa0.Location = new System.Drawing.PointF(lblVenTasa0.Location.X, lblVenTasa0.Location.Y - (0.155f));
                    txtVenTasa0.Location = new System.Drawing.PointF(txtVenTasa0.Location.X, txtVenTasa0.Location.Y - (0.155f));
                    lblVenGravadoIVA.Location = new System.Drawing.PointF(lblVenGravadoIVA.Location.X, lblVenGravadoIVA.Location.Y - (0.155f));
                    txtVenGravado.Location = new System.Drawing.PointF(txtVenGravado.Location.X, txtVenGravado.Location.Y - (0.155f));
                    lblVenIEPSesp.Location = new System.Drawing.PointF(lblVenIEPSesp.Location.X, lblVenIEPSesp.Location.Y - (0.155f));
                    txtVenIEPSesp.Location = new System.Drawing.PointF(txtVenIEPSesp.Location.X, txtVenIEPSesp.Location.Y - (0.155f));
                    lblVenTotalGlobal.Location = new System.Drawing.PointF(lblVenTotalGlobal.Location.X, lblVenTotalGlobal.Location.Y - (0.155f));
                    txtVenTotalGlobal.Location = new System.Drawing.PointF(txtVenTotalGlobal.Location.X, txtVenTotalGlobal.Location.Y - (0.155f));
                    textBox16.Location = new System.Drawing.PointF(textBox16.Location.X, textBox16.Location.Y - (0.155f));
                }


                // Both strings join every value and label of the seller and folio footers in the
                // same order, so equal strings mean the two footers would print the same figures.
                string subTotal = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text + txtCantidadVen.Text + lblVenDescGlobal.Text + lblVenISRRet.Text + lblVenIVARet.Text;
                string subTotalFolio = txtFolExento.Text + txtFolTasa0.Text +  txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text ;
                // When the folio footer is shown with identical content, the seller footer is
                // hidden so the same totals are not printed twice.
                if (groupFooterFolio.Visible && subTotal == subTotalFolio )
                {
                    groupFooterVendedor.Visible = false;
                }
                
                //Limpiar totales de impuestos
                if (groupFooterVendedor.Visible)
                {
                    // The slot-8 sums, flags and percentages are reset only if the footer is still
                    // visible. A footer hidden as a duplicate leaves them in place.
                    // TotalIepsGasDisel and TotalExistDescuentoGlobal are not among the values
                    // reset here.
                    TotalesExentoIva[8] = 0; TotalesTasa0[8] = 0; TotalesGravadoIva[8] = 0; TotalesIEPS[8] = 0; TotalesImpuestoLocal[8] = 0; TotalesISRRetenido[8] = 0; TotalesIVARetenido[8] = 0;
                    TotalExistExentoIva[8] = false; TotalExistTasa0[8] = false; TotalExistGravadoIva[8] = false; TotalExistEIEPS[8] = false; TotalExistImpuestoLocal[8] = false; TotalExistISRRetenido[8] = false; TotalExistIVARetenido[8] = false;
                    TotalesPorcGravadoIva[8] = 0; TotalesPorcIEPS[8] = 0; TotalesPorcImpuestoLocal[8] = 0; TotalesPorcISRRetenido[8] = 0; TotalesPorcIVARetenido[8] = 0;
                    PorcentageGravadoIva[8] = 0; PorcentageIEPS[8] = 0; PorcentageImpuestoLocal[8] = 0; PorcentageISRRetenido[8] = 0; PorcentageIVARetenido[8] = 0;
                }
                //Mostrar valor en rojo si es negativo
                if (txtVenTotalGlobal.Text != null && txtVenTotalGlobal.Text != "")
                    if (decimal.Parse(txtVenTotalGlobal.Text) < 0)
                        txtVenTotalGlobal.ForeColor = Color.Red;
                    else
                        txtVenTotalGlobal.ForeColor = Color.Black;
                // The empty check matters because decimal.Parse throws on an empty string.
                // txtVenTotalGlobal and txtSubTotalGlobalVen are not written in this handler, so
                // their colour follows whatever text they already hold.
                if (txtSubTotalGlobalVen.Text != null && txtSubTotalGlobalVen.Text != "")
                    if (decimal.Parse(txtSubTotalGlobalVen.Text) < 0)
                        txtSubTotalGlobalVen.ForeColor = Color.Red;
                    else
                        txtSubTotalGlobalVen.ForeColor = Color.Black;
                // The IVA, IEPS and retention texts are coloured again here regardless of their
                // branch; rows set to "0" by an else branch come out black.
                if (txtVenIVA.Text != null && txtVenIVA.Text != "")
                    if (decimal.Parse(txtVenIVA.Text) < 0)
                        txtVenIVA.ForeColor = Color.Red;
                    else
                        txtVenIVA.ForeColor = Color.Black;
                if (txtVenIEPS.Text != null && txtVenIEPS.Text != "")
                    if (decimal.Parse(txtVenIEPS.Text) < 0)
                        txtVenIEPS.ForeColor = Color.Red;
                    else
                        txtVenIEPS.ForeColor = Color.Black;
                if (txtVenISRRet.Text != null && txtVenISRRet.Text != "")
                    if (decimal.Parse(txtVenISRRet.Text) < 0)
                        txtVenISRRet.ForeColor = Color.Red;
                    else
                        txtVenISRRet.ForeColor = Color.Black;
                if (txtVenIVARet.Text != null && txtVenIVARet.Text != "")
                    if (decimal.Parse(txtVenIVARet.Text) < 0)
                        txtVenIVARet.ForeColor = Color.Red;
                    else
                        txtVenIVARet.ForeColor = Color.Black;
            }
        }
    }
}
