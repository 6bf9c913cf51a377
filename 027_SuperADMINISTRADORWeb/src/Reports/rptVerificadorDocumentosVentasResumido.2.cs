/*
 * Formats the per-folio group footer of a sales-documents verification report. It reads the totals
 * stored at index 4 of the shared arrays (TotalExist*, Totales*, Porcentage* and related fields)
 * and shows or hides each tax row. Visible amounts get their text and turn red when negative. Rows
 * are then shifted up by the number of hidden rows above them, and the footer height is shrunk to
 * match. Last, the index-4 values are cleared, so they must hold the folio's totals at the moment
 * this footer formats.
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
        /// Does its work only when both the folio header and the folio footer are visible;
        /// otherwise it leaves every control unchanged.
        /// </summary>
        private void groupFooterFolio_Format(object sender, EventArgs e)
        {
            // Each counter counts the hidden rows above one block of controls. cont moves the IEPS
            // row, cont2 the IVA row, cont4 the ISR-retained row and cont6 the IVA-retained row.
            // cont8 moves the remaining rows and also trims the footer height. For example, with
            // no global discount and no IEPS, cont is 1 and the others are 2, so the IVA row rises
            // by 2 × 0.155.
            int cont = 0;
            int cont2 = 0;
            int cont4 = 0;
            int cont6 = 0;
            int cont8 = 0;

            // Set when the exento, tasa 0 or IEPS row is shown, or when the gravado amount differs
            // from the subtotal. It decides between the 1.1 and 1.0 base heights further down.
            bool existeImpuesto = false;
            if ((groupFooterFolio).Visible && (groupHeaderFolio).Visible)
            {
                // Both checks compare strings, so the row count must render as exactly "1". When
                // the folio has one record and the first parameter is "1", the count, quantity and
                // subtotal row is dropped. Because that row sits above every block, all five
                // counters grow by one.
                if (txtRegistrosFol.Text == "1" && _parametros[0] == "1")
                {
                    textBox130.Visible = false;
                        txtRegistrosFol.Visible = false;
                        textBox139.Visible = false;
                        txtCantidadFol.Visible = false;
                        txtSubTotalGlobalFol.Visible = false;
                        textBox3.Visible = false;
                        textBox148.Visible = false;
                        cont++;
                        cont2++;
                        cont4++;
                        cont8++;
                        cont6++;
                }
                else
                {
                    // Visibility is set explicitly in both branches, so the outcome depends only
                    // on the current folio's count and parameter.
                    textBox130.Visible = true;
                    txtRegistrosFol.Visible = true;
                    textBox139.Visible = true;
                    txtCantidadFol.Visible = true;
                    txtSubTotalGlobalFol.Visible = true;
                    textBox3.Visible = true;
                    textBox148.Visible = true;
                }

                // Only the label is shown and filled in here, with the discount percentage
                // appended as-is. When there is no discount, all five counters grow, because this
                // row also sits above every shifted block.
                if (TotalExistDescuentoGlobal[4])
                {
                    lblFolDescGlobal.Visible = true;
                    lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[4] + "%:";
                }
                else
                {
                    cont++;
                    cont2++;
                    cont4++;
                    cont8++;
                    cont6++;
                    lblFolDescGlobal.Visible = false;
                    txtFolDescGlobal.Visible = false;
                    textBox31.Visible = false;
                }

                // The amount is formatted as "#,##0.00" and then parsed back from that text, for
                // example -1234.5 gives "-1,234.50". The red/black choice therefore follows the
                // rounded text. Hiding this row changes no counter.
                if (TotalExistExentoIva[4])
                {
                    existeImpuesto = true;
                    lblFolExento.Visible = true;
                    txtFolExento.Visible = true;
                    txtFolExento.Text = TotalesExentoIva[4].ToString("#,##0.00");

                    if (decimal.Parse(txtFolExento.Text) < 0)
                    {
                        txtFolExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Hidden rows get the text "0", so later reads of the control still parse as a
                    // number.
                    txtFolExento.Text = "0";
                    txtFolExento.Visible = false;
                    lblFolExento.Visible = false;
                }
                // Handled the same way as the exento row. Hiding it moves nothing else either.
                if (TotalExistTasa0[4])
                {
                    existeImpuesto = true;
                    lblFolTasa0.Visible = true;
                    txtFolTasa0.Visible = true;
                    txtFolTasa0.Text = TotalesTasa0[4].ToString("#,##0.00");

                    if (decimal.Parse(txtFolTasa0.Text) < 0)
                    {
                        txtFolTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblFolTasa0.Visible = false;
                    txtFolTasa0.Text = "0";
                    txtFolTasa0.Visible = false;
                }
                // The IVA label shows the percentage with two decimals, for example "I.V.A.
                // 16.00%:".
                if (TotalExistGravadoIva[4])
                {
                    lblFolGravadoIVA.Visible = true;
                    lblFolIVA.Visible = true;
                    txtFolGravado.Visible = true;
                    lblFolIVA.Text = "I.V.A. " + PorcentageGravadoIva[4].ToString("0.00") + "%:";
                    txtFolGravado.Text = TotalesGravadoIva[4].ToString("#,##0.00");

                    // The two texts are compared as formatted strings. When the gravado amount
                    // equals the subtotal, the gravado row is hidden and does not count toward
                    // existeImpuesto.
                    if (txtSubTotalGlobalFol.Text == txtFolGravado.Text)
                    {
                        txtFolGravado.Visible = false;
                        lblFolGravadoIVA.Visible = false;
                    }
                    else
                    {
                        existeImpuesto = true;
                    }

                    txtFolIVA.Text = TotalesPorcGravadoIva[4].ToString("#,##0.00");
                    if (decimal.Parse(txtFolIVA.Text) < 0)
                    {
                        txtFolIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolIVA.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // When there is no gravado total, only the texts are zeroed; no visibility or
                    // counter changes here.
                    txtFolIVA.Text = "0.00";
                    txtFolGravado.Text = "0.00";
                }
                // The special IEPS row appears only when its amount is nonzero. The
                // percentage-based IEPS text is written only when its total is nonzero.
                if (TotalExistEIEPS[4])
                {
                    existeImpuesto = true;
                    lblFolIEPS.Visible = true;

                    if (TotalIepsGasDisel[4] != 0)
                    {
                        txtFolIEPSesp.Text = TotalIepsGasDisel[4].ToString("#,##0.00");
                    }
                    else
                    {
                        lblFolIEPSesp.Visible = false;
                        txtFolIEPSesp.Visible = false;
                    }

                    if (TotalesPorcIEPS[4] != 0)
                    {
                        txtFolIEPS.Text = TotalesPorcIEPS[4].ToString("#,##0.00");
                        if (decimal.Parse(txtFolIEPS.Text) < 0)
                        {
                            txtFolIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtFolIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // cont is left alone because the IEPS row itself is the one removed. Only the
                    // blocks below it, tracked by cont2, cont4, cont6 and cont8, move up.
                    cont2++;
                    cont4++;
                    cont8++;
                    cont6++;
                    txtFolIEPS.Text = "0";
                    lblFolIEPS.Visible = false;
                    txtFolIEPS.Visible = false;
                    textBox32.Visible = false;
                }
                // The label shows the retention percentage exactly as stored.
                if (TotalExistISRRetenido[4])
                {
                    lblFolISRRet.Visible = true;
                    lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[4] + "%:";

                    txtFolISRRet.Text = TotalesPorcISRRetenido[4].ToString("#,##0.00");
                    if (decimal.Parse(txtFolISRRet.Text) < 0)
                    {
                        txtFolISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Only the rows below ISR retained move: the IVA-retained block (cont6) and
                    // the bottom block (cont8).
                    cont8++;
                    cont6++;
                    txtFolISRRet.Text = "0";
                    lblFolISRRet.Visible = false;
                    txtFolISRRet.Visible = false;
                    textBox33.Visible = false;
                }
                // This branch fills in the label and amount but sets no visibility.
                if (TotalExistIVARetenido[4])
                {
                    lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[4] + "%:";

                    txtFolIVARet.Text = TotalesPorcIVARetenido[4].ToString("#,##0.00");
                    if (decimal.Parse(txtFolIVARet.Text) < 0)
                    {
                        txtFolIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // As the lowest optional row, hiding it only affects cont8, which moves the
                    // bottom block and trims the height.
                    cont8++;
                    txtFolIVARet.Text = "0";
                    lblFolIVARet.Visible = false;
                    txtFolIVARet.Visible = false;
                    textBox38.Visible = false;
                }

                // Each counted hidden row lifts the block by 0.155 from its current position.
                // Three hidden rows, for example, raise it by 0.465.
                for (int i = 0; i < cont; i++)
                {
                    lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.155F);
                    txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.155F);
                    textBox32.Location = new PointF(textBox32.Location.X, textBox32.Location.Y - 0.155F);
                }

                for (int i = 0; i < cont2; i++)
                {
                    lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.155F);
                    txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.155F);
                    textBox4.Location = new PointF(textBox4.Location.X, textBox4.Location.Y - 0.155F);
                }

                for (int i = 0; i < cont4; i++)
                {
                    lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.155F);
                    txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.155F);
                    textBox33.Location = new PointF(textBox33.Location.X, textBox33.Location.Y - 0.155F);
                }

                for (int i = 0; i < cont6; i++)
                {
                    lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.155F);
                    txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.155F);
                    textBox38.Location = new PointF(textBox38.Location.X, textBox38.Location.Y - 0.155F);

                }

                // The base height is chosen before trimming. The extra 0.1 is used when at least
                // one of the tax rows named above is present.
                if (existeImpuesto)
                {
                    groupFooterFolio.Height = 1.1f;
                }
                else
                {
                    groupFooterFolio.Height = 1.0f;
                }

                // Each step takes 0.12 off the height but moves the controls by 0.155. For
                // example, with existeImpuesto true and cont8 = 3, the height becomes 1.1 − 0.36 =
                // 0.74 and the bottom rows rise by 0.465.
                for (int i = 0; i < cont8; i++)
                {
                    groupFooterFolio.Height = groupFooterFolio.Height - .12F;
                    lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - 0.155F);
                    txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - 0.155F);
                    lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - 0.155F);
                    txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - 0.155F);
                    lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - 0.155F);
                    txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - 0.155F);
                    lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - 0.155F);
                    txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - 0.155F);
                    lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.155F);
                    txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.155F);
                    textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - 0.155F);
                }

                #region Encera Totales

                // This repeats the outer visibility check, so it always holds here. It clears the
                // index-4 amounts, flags and percentages so that a later folio group does not
                // inherit them.
                if (groupFooterFolio.Visible)
                {
                    TotalesExentoIva[4] = 0;
                    TotalesTasa0[4] = 0;
                    TotalesGravadoIva[4] = 0;
                    TotalesIEPS[4] = 0;
                    TotalesImpuestoLocal[4] = 0;
                    TotalesISRRetenido[4] = 0;
                    TotalesIVARetenido[4] = 0;
                    TotalExistExentoIva[4] = false;
                    TotalExistTasa0[4] = false;
                    TotalExistGravadoIva[4] = false;
                    TotalExistEIEPS[4] = false;
                    TotalExistImpuestoLocal[4] = false;
                    TotalExistISRRetenido[4] = false;
                    TotalExistIVARetenido[4] = false;
                    TotalesPorcGravadoIva[4] = 0;
                    TotalesPorcIEPS[4] = 0;
                    TotalesPorcImpuestoLocal[4] = 0;
                    TotalesPorcISRRetenido[4] = 0;
                    TotalesPorcIVARetenido[4] = 0;
                    PorcentageGravadoIva[4] = 0;
                    PorcentageIEPS[4] = 0;
                    PorcentageImpuestoLocal[4] = 0;
                    PorcentageISRRetenido[4] = 0;
                    PorcentageIVARetenido[4] = 0;
                }
                #endregion

                // Both the total and subtotal texts must hold parseable numbers at this point, or
                // decimal.Parse throws. A negative value turns the text red.
                if (decimal.Parse(txtFolTotalGlobal.Text) < 0)
                {
                    txtFolTotalGlobal.ForeColor = Color.Red;
                }
                else
                {
                    txtFolTotalGlobal.ForeColor = Color.Black;
                }

                if (decimal.Parse(txtSubTotalGlobalFol.Text) < 0)
                {
                    txtSubTotalGlobalFol.ForeColor = Color.Red;
                }
                else
                {
                    txtSubTotalGlobalFol.ForeColor = Color.Black;
                }
            }
        }
    }
}
