/*
 * Formats the footer of the credit/cash group in a summarized sales-document verification report,
 * using index 12 of the class's total, flag, percentage and counter arrays, which must hold the
 * current group's values when the footer formats. For each tax row (global discount, exempt, rate
 * 0, taxed/VAT, IEPS, ISR withheld, VAT withheld) it either shows the amount, in red when
 * negative, or hides the row. It counts the hidden rows so that later rows can be moved up and the
 * section shortened. If its text matches the folio footer, the footer is hidden. Otherwise index
 * 12 is cleared for the next group.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentasResumido.
	/// </summary>
	public partial class rptVerificadorDocumentosVentasResumido : ActiveReport
	{
		/// <summary>
		/// ActiveReports raises Format before the section is rendered, so the visibility, text,
		/// location and height changes made here apply to this printing of the footer. Each move
		/// subtracts 0.155 from a control's current Location.
		/// </summary>
		private void groupFooterCrediContado_Format(object sender, System.EventArgs e)
		{
            // Each counter is the number of 0.155 steps to move one block of rows up. iReCol moves
            // the IEPS row. iRevExentoSum moves the VAT row. iRevIEPSSum moves ISR withheld.
            // iRevImpuestoSum moves VAT withheld. iRevISRRetSum moves the lower block and shrinks
            // the height.
            int iReCol = 0, iRevExentoSum = 0, iRevTasa0Sum = 0, iRevGravadoSum = 0, iRevDescSum = 0, iRevImpuestoSum = 0, iRevIEPSSum = 0, iRevISRRetSum = 0;
            // Set when exempt, rate 0, IEPS or a taxed amount that differs from the subtotal is
            // shown. It picks the base height of 1.1 rather than 1.
            bool bExistDato = false;
            // When either the group header or this footer is hidden, nothing is formatted or
            // reset.
            if (groupCrediContado.Visible && groupFooterCrediContado.Visible)
            {
                if (TotalExistDescuentoGlobal[12])
                {
                    lblPagDescGlobal.Visible = true;
                    // Example: a percentage of 5 gives "Descuento Global 5.00%:".
                    lblPagDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[12].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // With no global discount, every row below it moves up one step, including the
                    // lower block through iRevISRRetSum.
                    iReCol++;
                    iRevExentoSum++;
                    iRevTasa0Sum++;
                    iRevGravadoSum++;
                    iRevIEPSSum++;
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    iRevDescSum++;
                    lblPagDescGlobal.Visible = false;
                    txtPagDescGlobal.Visible = false;
                    textBox164.Visible = false;
                }

                if (TotalExistExentoIva[12])
                {
                    bExistDato = true;
                    lblPagExento.Visible = true;
                    txtPagExento.Visible = true;
                    txtPagExento.Text = TotalesExentoIva[12].ToString("#,##0.00");
                    // The formatted text is parsed back to decide the color. For example,
                    // "-1,234.50" parses as negative and turns red.
                    if (decimal.Parse(txtPagExento.Text) < 0)
                    {
                        txtPagExento.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagExento.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // A fixed "0" keeps a stale value out of the comparison string built below.
                    txtPagExento.Text = "0";
                    txtPagExento.Visible = false;
                    lblPagExento.Visible = false;
                }

                if (TotalExistTasa0[12])
                {
                    bExistDato = true;
                    lblPagTasa0.Visible = true;
                    txtPagTasa0.Visible = true;
                    txtPagTasa0.Text = TotalesTasa0[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagTasa0.Text) < 0)
                    {
                        txtPagTasa0.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagTasa0.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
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
                    // Example: a rate of 16 gives "I.V.A. 16.00%:".
                    lblPagIVA.Text = "I.V.A. " + PorcentageGravadoIva[12].ToString("0.00") + "%:";
                    txtPagGravado.Text = TotalesGravadoIva[12].ToString("#,##0.00");
                    // This is a text comparison. When the taxed amount reads exactly as the
                    // subtotal, its row adds nothing and is hidden, and it does not count toward
                    // bExistDato.
                    if(txtSubTotalGlobalPag.Text == txtPagGravado.Text)
                    {
                        txtPagGravado.Visible = false;
                        lblPagGravadoIVA.Visible = false;
                    }
                    else
                    {
                        bExistDato = true;
                    }
                    // The VAT amount is shown even when the taxed row was hidden as equal to the
                    // subtotal.
                    txtPagIVA.Text = TotalesPorcGravadoIva[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagIVA.Text) < 0)
                    {
                        txtPagIVA.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagIVA.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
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
                    bExistDato = true;
                    lblPagIEPS.Visible = true;
                    // The special IEPS row appears only when its total is nonzero.
                    if (TotalIepsGasDisel[12] != 0)
                    {
                        txtPagIEPSesp.Text = TotalIepsGasDisel[12].ToString("#,##0.00");
                    }
                    else
                    {
                        lblPagIEPSesp.Visible = false;
                        txtPagIEPSesp.Visible = false;
                    }
                    // When the IEPS total is zero, txtPagIEPS keeps whatever text it already had.
                    if (TotalesPorcIEPS[12] != 0)
                    {
                        txtPagIEPS.Text = TotalesPorcIEPS[12].ToString("#,##0.00");
                        if (decimal.Parse(txtPagIEPS.Text) < 0)
                        {
                            txtPagIEPS.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                        }
                        else
                        {
                            txtPagIEPS.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                        }
                    }
                }
                else
                {
                    // These are the same shifts as a missing discount, except iReCol, because the
                    // IEPS row itself is the one hidden.
                    iRevExentoSum++;
                    iRevTasa0Sum++;
                    iRevGravadoSum++;
                    iRevIEPSSum++;
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    iRevDescSum++;
                    txtPagIEPS.Text = "0";
                    lblPagIEPS.Visible = false;
                    txtPagIEPS.Visible = false;
                    textBox165.Visible = false;
                }

                if (TotalExistISRRetenido[12])
                {
                    lblPagISRRet.Visible = true;
                    // The percentage uses the default ToString, not the fixed two decimals used in
                    // the discount and VAT labels.
                    lblPagISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[12].ToString() + "%:";
                    txtPagISRRet.Text = TotalesPorcISRRetenido[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagISRRet.Text) < 0)
                    {
                        txtPagISRRet.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagISRRet.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // Without ISR withheld, only the VAT-withheld row and the lower block move up.
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    txtPagISRRet.Text = "0";
                    lblPagISRRet.Visible = false;
                    txtPagISRRet.Visible = false;
                    textBox166.Visible = false;
                }

                if (TotalExistIVARetenido[12])
                {
                    lblPagIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[12].ToString() + "%:";
                    txtPagIVARet.Text = TotalesPorcIVARetenido[12].ToString("#,##0.00");
                    if (decimal.Parse(txtPagIVARet.Text) < 0)
                    {
                        txtPagIVARet.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagIVARet.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // Only the lower block moves for a missing VAT-withheld row.
                    iRevISRRetSum++;
                    txtPagIVARet.Text = "0";
                    lblPagIVARet.Visible = false;
                    txtPagIVARet.Visible = false;
                    textBox167.Visible = false;
                }
                
                // The record count is displayed and then zeroed so the next group counts from
                // zero.
                txtRegistrosPag.Text = contArticulo[12].ToString();
                contArticulo[12] = 0;

                // Example: no discount, no IEPS, ISR present and no VAT withheld gives iReCol 1,
                // iRevExentoSum 2, iRevIEPSSum 2, iRevImpuestoSum 2 and iRevISRRetSum 3, so the
                // lower block rises 0.465.
                for (int i = 0; i < iReCol; i++)
                {
                    lblPagIEPS.Location = new PointF(lblPagIEPS.Location.X, lblPagIEPS.Location.Y - 0.155f);
                    txtPagIEPS.Location = new PointF(txtPagIEPS.Location.X, txtPagIEPS.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevExentoSum; i++)
                {
                    lblPagIVA.Location = new PointF(lblPagIVA.Location.X, lblPagIVA.Location.Y - 0.155f);
                    txtPagIVA.Location = new PointF(txtPagIVA.Location.X, txtPagIVA.Location.Y - 0.155f);
                    textBox162.Location = new PointF(textBox162.Location.X, textBox162.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevIEPSSum; i++)
                {
                    lblPagISRRet.Location = new PointF(lblPagISRRet.Location.X, lblPagISRRet.Location.Y - 0.155f);
                    txtPagISRRet.Location = new PointF(txtPagISRRet.Location.X, txtPagISRRet.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevImpuestoSum; i++)
                {
                    lblPagIVARet.Location = new PointF(lblPagIVARet.Location.X, lblPagIVARet.Location.Y - 0.155f);
                    txtPagIVARet.Location = new PointF(txtPagIVARet.Location.X, txtPagIVARet.Location.Y - 0.155f);
                }

                // The base height is set before the per-step reductions below. For example, 1.1
                // with three steps gives 1.1 - 3 × 0.12 = 0.74.
                if(bExistDato)
                {
                    groupFooterCrediContado.Height = 1.1f;
                }
                else
                {
                    groupFooterCrediContado.Height = 1f;
                }


                // The height shrinks by 0.12 per step while the controls rise 0.155, so the two
                // are not equal.
                for (int i = 0; i < iRevISRRetSum; i++)
                {
                    groupFooterCrediContado.Height = groupFooterCrediContado.Height - 0.12f;
                    lblPagExento.Location = new PointF(lblPagExento.Location.X, lblPagExento.Location.Y - 0.155f);
                    txtPagExento.Location = new PointF(txtPagExento.Location.X, txtPagExento.Location.Y - 0.155f);
                    lblPagTasa0.Location = new PointF(lblPagTasa0.Location.X, lblPagTasa0.Location.Y - 0.155f);
                    txtPagTasa0.Location = new PointF(txtPagTasa0.Location.X, txtPagTasa0.Location.Y - 0.155f);
                    lblPagGravadoIVA.Location = new PointF(lblPagGravadoIVA.Location.X, lblPagGravadoIVA.Location.Y - 0.155f);
                    txtPagGravado.Location = new PointF(txtPagGravado.Location.X, txtPagGravado.Location.Y - 0.155f);
                    lblPagIEPSesp.Location = new PointF(lblPagIEPSesp.Location.X, lblPagIEPSesp.Location.Y - 0.155f);
                    txtPagIEPSesp.Location = new PointF(txtPagIEPSesp.Location.X, txtPagIEPSesp.Location.Y - 0.155f);
                    lblPagTotalGlobal.Location = new PointF(lblPagTotalGlobal.Location.X, lblPagTotalGlobal.Location.Y - 0.155f);
                    txtPagTotalGlobal.Location = new PointF(txtPagTotalGlobal.Location.X, txtPagTotalGlobal.Location.Y - 0.155f);
                    textBox163.Location = new PointF(textBox163.Location.X, textBox163.Location.Y - 0.155f);
                }

                // All amount and label texts of this footer are joined in the same order as the
                // folio footer's texts below. Equal strings mean both footers would print the same
                // figures.
                string cadenaPagos = txtPagExento.Text + txtPagTasa0.Text + txtPagGravado.Text + txtPagIEPSesp.Text + txtSubTotalGlobalPag.Text + txtPagDescGlobal.Text +
                txtPagIEPS.Text + txtPagIVA.Text + txtPagISRRet.Text + txtPagIVARet.Text + txtPagTotalGlobal.Text + txtRegistrosPag.Text + lblPagDescGlobal.Text + lblPagISRRet.Text + lblPagIVARet.Text;
                string cadenaFolios = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
                txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                // The footer is suppressed as a duplicate only when the folio footer is itself
                // visible.
                if (groupFooterFolio.Visible && cadenaPagos == cadenaFolios)
                {
                    groupFooterCrediContado.Visible = false;
                }

                // Index 12 is cleared only when this footer stays visible. When it was suppressed
                // as a duplicate, the totals, flags and percentages keep their values.
                if (groupFooterCrediContado.Visible)
                {
                    //Limpiando los datos acumulados en el doc.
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
                // decimal.Parse throws if the total text is not numeric, so the text must hold a
                // formatted number by this point.
                if (txtPagTotalGlobal.Text != null)
                    if (decimal.Parse(txtPagTotalGlobal.Text) < 0)
                    {
                        txtPagTotalGlobal.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtPagTotalGlobal.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                // The subtotal gets the same red/black rule as the other amounts, after all rows
                // have been arranged.
                if (txtSubTotalGlobalPag.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalPag.Text) < 0)
                    {
                        txtSubTotalGlobalPag.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtSubTotalGlobalPag.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
            }
		}
	}
}
