/*
 * Formats the footer of the CrediContado group in an ActiveReports report from per-group totals
 * kept at index 12 of the report's shared arrays. It shows or hides each tax row and writes its
 * amount with two decimals, drawing negative amounts in red. It then slides the remaining controls
 * upward to close the gaps left by hidden rows and shrinks the footer to match. If the folio
 * footer is visible and shows the same figures, it hides this footer instead. When the footer
 * stays visible, it clears the index-12 accumulators so the next group starts from zero.
 */
#region Using directives

using System;
using SuperADMINISTRADOR.Web.Controllers;
using DataDynamics.ActiveReports;
using System.Drawing;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{

	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Runs as the footer's Format event, so the totals at index 12 must already hold the sums
        /// for the group that just ended. It reads those totals first and resets them last, and
        /// that order must be kept.
        /// </summary>
        private void groupFooterCrediContado_Format(object sender, System.EventArgs e)
        {
            // Each counter is the number of hidden rows above one band of controls, and each unit
            // moves that band up by 0.155. iCampos grows only when the global discount is missing,
            // and it moves only the IEPS row.
            int iCampos = 0;
            // Grows when the discount or the IEPS row is missing, and moves the IVA row and
            // textBox162.
            int iCamposIEPSGravadoIVA = 0;
            // Grows on the same two conditions as iCamposIEPSGravadoIVA, and moves the
            // ISR-retained row.
            int iCamposIvaPos = 0;
            // Grows when the discount, IEPS or ISR-retained row is missing, and moves the
            // IVA-retained row.
            int iCamposIvaRet = 0;
            // Grows when any of the discount, IEPS, ISR-retained or IVA-retained rows is missing.
            // Each unit moves the exempt, rate-0, taxed, IEPS-special and total rows and
            // textBox163, and takes 0.12 off the footer height.
            int iCamposIvaRedodeoPorcRangAcumulIvaPos = 0;
            // Set when the exempt, rate-0 or IEPS row is shown, or when the taxed amount differs
            // from the subtotal. It picks the base footer height of 1.1 instead of 1.0.
            bool TotalVisible = false;

            // Applied before the visibility check, so the kilos boxes follow mostrarTotalesKilos
            // even when this footer is skipped.
            textBox287.Visible = this.mostrarTotalesKilos;
            textBox288.Visible = this.mostrarTotalesKilos;

            if (this.groupCrediContado.Visible && this.groupFooterCrediContado.Visible)
            {
                // With a discount, the label shows the percentage with two decimals, so 5 becomes
                // "Descuento Global 5.00%:". This branch leaves txtPagDescGlobal's text and
                // visibility as they were.
                if (TotalExistDescuentoGlobal[12])
                {
                    lblPagDescGlobal.Visible = true;
                    lblPagDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[12].ToString("#,##0.00") + "%:";

                }
                else
                {
                    iCampos += 1;
                    iCamposIEPSGravadoIVA += 1;
                    iCamposIvaPos += 1;
                    iCamposIvaRet += 1;
                    iCamposIvaRedodeoPorcRangAcumulIvaPos += 1;

                    lblPagDescGlobal.Visible = false;
                    txtPagDescGlobal.Visible = false;
                    textBox164.Visible = false;
                }

                if (TotalExistExentoIva[12])
                {
                    TotalVisible = true;
                    lblPagExento.Visible = true;
                    txtPagExento.Visible = true;
                    txtPagExento.Text = TotalesExentoIva[12].ToString("#,##0.00");

                    // Decides the color by parsing the formatted text back into a decimal with the
                    // current culture. The default number style accepts the thousands separator
                    // that "#,##0.00" adds.
                    if (decimal.Parse(txtPagExento.Text) < 0)
                    {
                        txtPagExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Writing "0" keeps the text parseable and makes it a fixed part of the
                    // comparison string built below.
                    txtPagExento.Text = "0";
                    txtPagExento.Visible = false;
                    lblPagExento.Visible = false;
                }

                if (TotalExistTasa0[12])
                {
                    TotalVisible = true;
                    lblPagTasa0.Visible = true;
                    txtPagTasa0.Visible = true;
                    txtPagTasa0.Text = TotalesTasa0[12].ToString("#,##0.00");

                    if (decimal.Parse(txtPagTasa0.Text) < 0)
                    {
                        txtPagTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblPagTasa0.Visible = false;
                    txtPagTasa0.Text = "0";
                    txtPagTasa0.Visible = false;
                }

                if (TotalExistGravadoIva[12])
                {
                    lblPagGravadoIVA.Visible = true;
                    lblPagIVA.Visible = true;
                    txtPagGravado.Visible = true;
                    // The IVA percentage always shows two decimals, so 16 becomes "I.V.A.
                    // 16.00%:".
                    lblPagIVA.Text = "I.V.A. " + PorcentageGravadoIva[12].ToString("0.00") + "%:";
                    txtPagGravado.Text = TotalesGravadoIva[12].ToString("#,##0.00");

                    // When the taxed amount prints exactly like the subtotal, its row is hidden as
                    // a duplicate and does not count toward TotalVisible.
                    if (txtSubTotalGlobalPag.Text == txtPagGravado.Text)
                    {
                        txtPagGravado.Visible = false;
                        lblPagGravadoIVA.Visible = false;
                    }
                    else
                    {
                        TotalVisible = true;
                    }

                    // The IVA amount is written and colored even when the taxed row above it was
                    // hidden.
                    txtPagIVA.Text = TotalesPorcGravadoIva[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagIVA.Text) < 0)
                    {
                        txtPagIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagIVA.ForeColor = Color.Black;
                    }

                }
                else
                {
                    txtPagIVA.Text = "0";
                    txtPagGravado.Text = "0";
                    lblPagIVA.Visible = false;
                    txtPagIVA.Visible = false;
                    lblPagGravadoIVA.Visible = false;
                }

                if (TotalExistEIEPS[12])
                {
                    TotalVisible = true;
                    lblPagIEPS.Visible = true;

                    // The special IEPS amount is shown only when it is nonzero. Otherwise its
                    // label and box are hidden, but the row still takes part in the position
                    // shifts below.
                    if (TotalIepsGasDisel[12] != 0)
                    {
                        txtPagIEPSesp.Text = TotalIepsGasDisel[12].ToString("#,##0.00");
                    }
                    else
                    {
                        lblPagIEPSesp.Visible = false;
                        txtPagIEPSesp.Visible = false;
                    }

                    // When TotalesPorcIEPS is zero, txtPagIEPS keeps whatever text and color it
                    // had before.
                    if (TotalesPorcIEPS[12] != 0)
                    {
                        txtPagIEPS.Text = TotalesPorcIEPS[12].ToString("#,##0.00");
                        if (decimal.Parse(txtPagIEPS.Text) < 0)
                        {
                            txtPagIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtPagIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row raises every counter except iCampos, because only the
                    // rows below IEPS need to move up.
                    iCamposIEPSGravadoIVA += 1;
                    iCamposIvaPos += 1;
                    iCamposIvaRet += 1;
                    iCamposIvaRedodeoPorcRangAcumulIvaPos += 1;
                    txtPagIEPS.Text = "0";
                    lblPagIEPS.Visible = false;
                    txtPagIEPS.Visible = false;
                    textBox165.Visible = false;
                }

                if (TotalExistISRRetenido[12])
                {
                    lblPagISRRet.Visible = true;
                    // The percentage uses the default ToString with no fixed format, so a value of
                    // 10 prints as "10" and not "10.00".
                    lblPagISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[12].ToString() + "%:";
                    txtPagISRRet.Text = TotalesPorcISRRetenido[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagISRRet.Text) < 0)
                    {
                        txtPagISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing ISR-retained row shifts only the IVA-retained band and the lower
                    // band.
                    iCamposIvaRet += 1;
                    iCamposIvaRedodeoPorcRangAcumulIvaPos += 1;
                    txtPagISRRet.Text = "0";
                    lblPagISRRet.Visible = false;
                    txtPagISRRet.Visible = false;
                    textBox166.Visible = false;
                }

                if (TotalExistIVARetenido[12])
                {
                    // This branch sets text and color only and does not make the label or box
                    // visible. They keep whatever visibility they already had.
                    lblPagIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[12].ToString() + "%:";
                    txtPagIVARet.Text = TotalesPorcIVARetenido[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagIVARet.Text) < 0)
                    {
                        txtPagIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    iCamposIvaRedodeoPorcRangAcumulIvaPos += 1;
                    txtPagIVARet.Text = "0";
                    lblPagIVARet.Visible = false;
                    txtPagIVARet.Visible = false;
                    textBox167.Visible = false;
                }

                // The article count is copied into the footer and reset to zero at once, whether
                // or not the footer ends up hidden below.
                txtRegistrosPag.Text = contArticulo[12].ToString();
                contArticulo[12] = 0;

                //ACOMODAR CAMPOS EN DISTINTOS TAMAÑOS
                for (int i = 0; i < iCampos; i++)
                {
                    // Each shift reads the control's current Location and subtracts from it.
                    // Nothing here restores the original positions, so shifts add up across calls.
                    // For example, with no discount, no IEPS, ISR present and IVA-retained
                    // present, the counters come out as 1, 2, 2, 2 and 2.
                    lblPagIEPS.Location = new System.Drawing.PointF(lblPagIEPS.Location.X, lblPagIEPS.Location.Y - 0.155f);
                    txtPagIEPS.Location = new System.Drawing.PointF(txtPagIEPS.Location.X, txtPagIEPS.Location.Y - 0.155f);
                }

                for (int i = 0; i < iCamposIEPSGravadoIVA; i++)
                {
                    // The IVA row moves by iCamposIEPSGravadoIVA, so it rises once for a missing
                    // discount and once more for a missing IEPS.
                    lblPagIVA.Location = new System.Drawing.PointF(lblPagIVA.Location.X, lblPagIVA.Location.Y - 0.155f);
                    txtPagIVA.Location = new System.Drawing.PointF(txtPagIVA.Location.X, txtPagIVA.Location.Y - 0.155f);
                    textBox162.Location = new System.Drawing.PointF(textBox162.Location.X, textBox162.Location.Y - 0.155f);
                }

                for (int i = 0; i < iCamposIvaPos; i++)
                {
                    lblPagISRRet.Location = new System.Drawing.PointF(lblPagISRRet.Location.X, lblPagISRRet.Location.Y - 0.155f);
                    txtPagISRRet.Location = new System.Drawing.PointF(txtPagISRRet.Location.X, txtPagISRRet.Location.Y - 0.155f);
                }

                for (int i = 0; i < iCamposIvaRet; i++)
                {
                    lblPagIVARet.Location = new System.Drawing.PointF(lblPagIVARet.Location.X, lblPagIVARet.Location.Y - 0.155f);
                    txtPagIVARet.Location = new System.Drawing.PointF(txtPagIVARet.Location.X, txtPagIVARet.Location.Y - 0.155f);
                }

                //ACOMODAR LABELS EN DISTINTOS TAMAÑOS CON ALTURAS CHICAS
                if (TotalVisible)
                {
                    // The base height is chosen before the shrink loop below, which subtracts from
                    // it.
                    this.groupFooterCrediContado.Height = 1.1f;
                }
                else
                {
                    this.groupFooterCrediContado.Height = 1.0f;
                }

                for (int i = 0; i < iCamposIvaRedodeoPorcRangAcumulIvaPos; i++)
                {
                    // Each hidden row takes 0.12 off the height, while the controls move up 0.155.
                    // In the example above, the height starts at 1.1 because the IEPS row is
                    // hidden, so TotalVisible rests on whether the exempt, rate-0 or taxed row
                    // shows. With the lower counter at 2, the height ends at 1.1 − 0.24 = 0.86.
                    this.groupFooterCrediContado.Height = this.groupFooterCrediContado.Height - 0.12f;
                    lblPagExento.Location = new System.Drawing.PointF(lblPagExento.Location.X, lblPagExento.Location.Y - 0.155f);
                    txtPagExento.Location = new System.Drawing.PointF(txtPagExento.Location.X, txtPagExento.Location.Y - 0.155f);

                    lblPagTasa0.Location = new System.Drawing.PointF(lblPagTasa0.Location.X, lblPagTasa0.Location.Y - 0.155f);
                    txtPagTasa0.Location = new System.Drawing.PointF(txtPagTasa0.Location.X, txtPagTasa0.Location.Y - 0.155f);

                    lblPagGravadoIVA.Location = new System.Drawing.PointF(lblPagGravadoIVA.Location.X, lblPagGravadoIVA.Location.Y - 0.155f);
                    txtPagGravado.Location = new System.Drawing.PointF(txtPagGravado.Location.X, txtPagGravado.Location.Y - 0.155f);

                    lblPagIEPSesp.Location = new System.Drawing.PointF(lblPagIEPSesp.Location.X, lblPagIEPSesp.Location.Y - 0.155f);
                    txtPagIEPSesp.Location = new System.Drawing.PointF(txtPagIEPSesp.Location.X, txtPagIEPSesp.Location.Y - 0.155f);

                    lblPagTotalGlobal.Location = new System.Drawing.PointF(lblPagTotalGlobal.Location.X, lblPagTotalGlobal.Location.Y - 0.155f);
                    txtPagTotalGlobal.Location = new System.Drawing.PointF(txtPagTotalGlobal.Location.X, txtPagTotalGlobal.Location.Y - 0.155f);

                    textBox163.Location = new System.Drawing.PointF(textBox163.Location.X, textBox163.Location.Y - 0.155f);
                }

                // Builds a fingerprint of every amount and label in this footer. Hidden rows were
                // set to "0" above, so both sides compare the same fixed fields.
                string totalesPag = txtPagExento.Text + txtPagTasa0.Text + txtPagGravado.Text + txtPagIEPSesp.Text +
                    txtSubTotalGlobalPag.Text + txtPagDescGlobal.Text + txtPagIEPS.Text + txtPagIVA.Text +
                    txtPagISRRet.Text + txtPagIVARet.Text + txtPagTotalGlobal.Text + txtRegistrosPag.Text +
                    lblPagDescGlobal.Text + lblPagISRRet.Text + lblPagIVARet.Text;

                // Builds the same fingerprint from the matching controls of the folio footer.
                string totalesFol = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text +
                    txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text +
                    txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text +
                    lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                if (this.groupFooterFolio.Visible)
                {
                    // When the folio footer is visible and prints identical figures, this footer
                    // is hidden so the same totals do not appear twice.
                    if (totalesPag == totalesFol)
                    {
                        groupFooterCrediContado.Visible = false;
                    }
                }

                // The accumulators are cleared only when the footer stays visible. If it was
                // hidden as a duplicate, the index-12 totals and flags keep their values.
                if (this.groupFooterCrediContado.Visible)
                {
                    // TotalIepsGasDisel, TotalExistDescuentoGlobal and PorcentageDescuentoGlobal
                    // are not among the values reset here.
                    TotalesExentoIva[12] = 0;
                    TotalesTasa0[12] = 0;
                    TotalesGravadoIva[12] = 0;
                    TotalesIEPS[12] = 0;
                    TotalesImpuestoLocal[12] = 0;
                    TotalesISRRetenido[12] = 0;
                    TotalesIVARetenido[12] = 0;

                    TotalExistExentoIva[12] = false;
                    TotalExistTasa0[12] = false;
                    TotalExistGravadoIva[12] = false;
                    TotalExistEIEPS[12] = false;
                    TotalExistImpuestoLocal[12] = false;
                    TotalExistISRRetenido[12] = false;
                    TotalExistIVARetenido[12] = false;

                    TotalesPorcGravadoIva[12] = 0;
                    TotalesPorcIEPS[12] = 0;
                    TotalesPorcImpuestoLocal[12] = 0;
                    TotalesPorcISRRetenido[12] = 0;
                    TotalesPorcIVARetenido[12] = 0;

                    PorcentageGravadoIva[12] = 0;
                    PorcentageIEPS[12] = 0;
                    PorcentageImpuestoLocal[12] = 0;
                    PorcentageISRRetenido[12] = 0;
                    PorcentageIVARetenido[12] = 0;
                }

                // The total's color follows the sign of its parsed text and is set after the
                // reset, since it reads only the text box.
                if (txtPagTotalGlobal.Text != null) if (decimal.Parse(txtPagTotalGlobal.Text) < 0)
                    {
                        txtPagTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtPagTotalGlobal.ForeColor = Color.Black;
                    }

                // The subtotal's color follows the sign of its parsed text, in the same way as the
                // total.
                if (txtSubTotalGlobalPag.Text != null) if (decimal.Parse(txtSubTotalGlobalPag.Text) < 0)
                    {
                        txtSubTotalGlobalPag.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalPag.ForeColor = Color.Black;
                    }

            }
        }

	}
}
