/*
 * Formats the comprador group footer of an ActiveReports report. Flags, percentages and amounts
 * accumulated in slot 11 of shared arrays decide which rows appear (global discount, IEPS, IVA,
 * ISR withheld and IVA withheld) and what their labels say. Counters record the hidden rows so
 * that the rows below them and the total line can move up and the section can shrink. In mode "2"
 * the footer is suppressed when its texts match the folio footer's, and only a footer that stays
 * visible clears slot 11 for the next group. Negative amounts are then painted red, and the count
 * and subtotal controls are hidden.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public partial class rptVerificadorDocumentosComprasTotalesSQL : ActiveReport
    {
        /// <summary>
        /// The main body runs only when both groupFooterComprador and groupHeaderComprador are
        /// visible; otherwise only the kilos controls are toggled. Positions are changed relative
        /// to each control's current Location, so every shift adds to wherever the control already
        /// sits.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            // Each counter is the number of hidden rows above one control: f for the IEPS row, c
            // for IVA, i for ISR withheld, j for IVA withheld, and h for the total line and the
            // footer height. A missing discount raises all of them. A missing IEPS raises all but
            // f, a missing ISR raises j and h, and a missing IVA withheld raises only h.
            int f = 0, c = 0, d = 0, fi = 0, g = 0, h = 0, i = 0, j = 0;
            // Set when IEPS is present; it selects the taller starting height of 1.16 instead of
            // 1.06.
            bool extra = false;

            // The two kilos controls follow _mostrarTotalesKilos whether or not the comprador
            // footer is processed.
            textBox119.Visible = _mostrarTotalesKilos;
            textBox81.Visible = _mostrarTotalesKilos;

            //Calcular impuestos globales para el pie de grupo comprador************************************ - IMPUESTOS GLOBALES FOOTER COMPRADOR
            if (groupFooterComprador.Visible && groupHeaderComprador.Visible)
            {
                // With a discount percentage of 5, the label reads "Descuento Global 5.00%:". The
                // discount amount text is not written here.
                if (TotalExistDescuentoGlobal[11])
                {
                    lblComDescGlobal.Visible = true;
                    lblComDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[11].ToString("0.00") + "%:";
                }
                else
                {
                    // With no discount row, every row below it and the total move up one step.
                    f++;
                    c++;
                    d++;
                    fi++;
                    g++;
                    i++;
                    j++;
                    h++;

                    lblComDescGlobal.Visible = false; txtComDescGlobal.Visible = false;
                }


                // When IVA is present, only its label and colour change. Its amount text is not
                // written here, only parsed.
                if (TotalExistGravadoIva[11])
                {
                    lblComIVA.Visible = true;
                    lblComIVA.Text = "I.V.A. " + PorcentageGravadoIva[11].ToString("0.00") + "%:";
                    // decimal.Parse throws on empty or non-numeric text, so this control must
                    // already hold a number when the handler runs.
                    if (decimal.Parse(txtComIVA.Text) < 0)
                    {
                        txtComIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // An absent tax gets "0", so later decimal.Parse calls on the control succeed
                    // and the mode "2" comparison string carries a zero instead of stale text.
                    txtComIVA.Text = "0";
                    lblComIVA.Visible = false; txtComIVA.Visible = false;
                }

                if (TotalExistEIEPS[11])
                {
                    extra = true;
                    lblComIEPS.Visible = true;
                    // The IEPS amount is written only when the accumulated total is nonzero; a
                    // zero total leaves the control's existing text. Text formatted with
                    // "#,##0.00" parses back because decimal.Parse accepts group separators by
                    // default.
                    if (TotalesPorcIEPS[11] != 0)
                    {
                        txtComIEPS.Text = TotalesPorcIEPS[11].ToString("#,##0.00");
                        if (decimal.Parse(txtComIEPS.Text) < 0)
                        {
                            txtComIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtComIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // With no IEPS row, IVA, both withheld rows and the total move up one step;
                    // the IEPS row itself does not move.
                    c++;
                    d++;
                    fi++;
                    g++;
                    i++;
                    j++;
                    h++;
                    txtComIEPS.Text = "0";
                    lblComIEPS.Visible = false; txtComIEPS.Visible = false;
                }

                // ISR withheld shows its percentage with default formatting and its accumulated
                // amount with two decimals.
                if (TotalExistISRRetenido[11])
                {
                    lblComISRRet.Visible = true;
                    lblComISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[11].ToString() + "%:";
                    txtComISRRet.Text = TotalesPorcISRRetenido[11].ToString("#,##0.00");
                    if (decimal.Parse(txtComISRRet.Text) < 0)
                    {
                        txtComISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no ISR row, only the IVA withheld row and the total move up.
                    j++;
                    h++;
                    txtComISRRet.Text = "0";
                    lblComISRRet.Visible = false; txtComISRRet.Visible = false;
                }

                // Follows the same pattern as ISR withheld: a percentage label, a two-decimal
                // amount, and red text when negative.
                if (TotalExistIVARetenido[11])
                {
                    lblComIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[11].ToString() + "%:";
                    txtComIVARet.Text = TotalesPorcIVARetenido[11].ToString("#,##0.00");
                    if (decimal.Parse(txtComIVARet.Text) < 0)
                    {
                        txtComIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no IVA withheld row, only the total moves up and the footer shrinks.
                    h++;
                    txtComIVARet.Text = "0";
                    lblComIVARet.Visible = false; txtComIVARet.Visible = false;
                }

                // The article count is copied into the footer and its accumulator cleared straight
                // away, so this count is what the mode "2" comparison sees.
                txtRegistrosCom.Text = contArticulo[11].ToString();
                contArticulo[11] = 0;

                //Recoleccion de espacios - reubicacion tamaño
                for (int s = 0; s < f; s++)
                {
                    // Each step moves a row up by 0.155. The IVA, ISR and IVA withheld loops below
                    // apply their own counters in the same way.
                    lblComIEPS.Location = new System.Drawing.PointF(lblComIEPS.Location.X, lblComIEPS.Location.Y - (float).155);
                    txtComIEPS.Location = new System.Drawing.PointF(txtComIEPS.Location.X, txtComIEPS.Location.Y - (float).155);
                }
                for (int s = 0; s < c; s++)
                {
                    lblComIVA.Location = new System.Drawing.PointF(lblComIVA.Location.X, lblComIVA.Location.Y - (float).155);
                    txtComIVA.Location = new System.Drawing.PointF(txtComIVA.Location.X, txtComIVA.Location.Y - (float).155);
                }
                for (int s = 0; s < i; s++)
                {
                    lblComISRRet.Location = new System.Drawing.PointF(lblComISRRet.Location.X, lblComISRRet.Location.Y - (float).155);
                    txtComISRRet.Location = new System.Drawing.PointF(txtComISRRet.Location.X, txtComISRRet.Location.Y - (float).155);
                }
                for (int s = 0; s < j; s++)
                {
                    lblComIVARet.Location = new System.Drawing.PointF(lblComIVARet.Location.X, lblComIVARet.Location.Y - (float).155);
                    txtComIVARet.Location = new System.Drawing.PointF(txtComIVARet.Location.X, txtComIVARet.Location.Y - (float).155);
                }
                // For example, with the discount present, IEPS absent, ISR present and IVA
                // withheld absent: f=0, c=1, i=1, j=1, h=2 and extra=false. IVA and both withheld
                // rows move up 0.155, the total moves up 0.31, and the height becomes 1.06 - 2 ×
                // 0.12 = 0.82.
                if (extra)
                    groupFooterComprador.Height = (float)1.16;
                else
                    groupFooterComprador.Height = (float)1.06;

                // The height is set absolutely just above, so this shrink does not build up across
                // groups the way the Location shifts do. Each height step of 0.12 is smaller than
                // the 0.155 position step.
                for (int s = 0; s < h; s++)
                {
                    groupFooterComprador.Height = groupFooterComprador.Height - (float).12;

                    lblComTotalGlobal.Location = new System.Drawing.PointF(lblComTotalGlobal.Location.X, lblComTotalGlobal.Location.Y - (float).155);
                    txtComTotalGlobal.Location = new System.Drawing.PointF(txtComTotalGlobal.Location.X, txtComTotalGlobal.Location.Y - (float).155);
                }

                // When the first parameter is "2", the comprador footer is hidden if the folio
                // footer is showing and the eleven concatenated texts (seven amounts, the count
                // and three labels) are exactly equal to the folio footer's.
                if (_parametros[0] == "2")
                {
                    string agrupador = txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text + lblComDescGlobal.Text + lblComISRRet.Text + lblComIVARet.Text;
                    string agrupadorAnt = txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                    if (groupFooterFolio.Visible && agrupador == agrupadorAnt)
                    {
                        groupFooterComprador.Visible = false;
                    }
                }

                txtRegistrosCom.Text = contArticulo[11].ToString();
                contArticulo[11] = 0;

                // Slot 11 is cleared only when the footer stays visible. A suppressed footer
                // leaves its totals, flags and percentages in place.
                if (groupFooterComprador.Visible)
                {
                    TotalesExentoIva[11] = 0;
                    TotalesTasa0[11] = 0;
                    TotalesGravadoIva[11] = 0;
                    TotalesIEPS[11] = 0;
                    TotalesImpuestoLocal[11] = 0;
                    TotalesISRRetenido[11] = 0;
                    TotalesIVARetenido[11] = 0;

                    TotalExistExentoIva[11] = false;
                    TotalExistTasa0[11] = false;
                    TotalExistGravadoIva[11] = false;
                    TotalExistEIEPS[11] = false;
                    TotalExistImpuestoLocal[11] = false;
                    TotalExistISRRetenido[11] = false;
                    TotalExistIVARetenido[11] = false;

                    TotalesPorcGravadoIva[11] = 0;
                    TotalesPorcIEPS[11] = 0;
                    TotalesPorcImpuestoLocal[11] = 0;
                    TotalesPorcISRRetenido[11] = 0;
                    TotalesPorcIVARetenido[11] = 0;

                    PorcentageGravadoIva[11] = 0;
                    PorcentageIEPS[11] = 0;
                    PorcentageImpuestoLocal[11] = 0;
                    PorcentageISRRetenido[11] = 0;
                    PorcentageIVARetenido[11] = 0;
                }

                // Colours are applied again after the possible reset: a negative value turns red,
                // and zero or positive turns black.
                if (decimal.Parse(txtComTotalGlobal.Text) < 0)
                {
                    txtComTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtComTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                if (decimal.Parse(txtSubTotalGlobalCom.Text) < 0)
                {
                    txtSubTotalGlobalCom.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSubTotalGlobalCom.ForeColor = System.Drawing.Color.Black;
                }
                // These controls were set to "0" when their tax is absent, so the parse sees a
                // number in that case.
                if (txtComIVA.Text != null)
                    if (decimal.Parse(txtComIVA.Text) < 0)
                    {
                        txtComIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComIVA.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtComIEPS.Text != null)
                    if (decimal.Parse(txtComIEPS.Text) < 0)
                    {
                        txtComIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtComISRRet.Text != null)
                    if (decimal.Parse(txtComISRRet.Text) < 0)
                    {
                        txtComISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtComIVARet.Text != null)
                    if (decimal.Parse(txtComIVARet.Text) < 0)
                    {
                        txtComIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtComIVARet.ForeColor = System.Drawing.Color.Black;
                    }

                // Both branches hide the same seven count and subtotal controls. When the text is
                // exactly "1", this branch also moves the discount, tax and total rows up one more
                // 0.155 step.
                if (txtRegistrosCom.Text == "1")
                {
                    textBox42.Visible = false;
                    textBox72.Visible = false;
                    txtComprobantesCom.Visible = false;
                    textBox85.Visible = false;
                    txtRegistrosCom.Visible = false;
                    textBox60.Visible = false;
                    txtSubTotalGlobalCom.Visible = false;

                    //reubicarlos
                    lblComDescGlobal.Location = new System.Drawing.PointF(lblComDescGlobal.Location.X, lblComDescGlobal.Location.Y - (float).155);
                    txtComDescGlobal.Location = new System.Drawing.PointF(txtComDescGlobal.Location.X, txtComDescGlobal.Location.Y - (float).155);

                    lblComIEPS.Location = new System.Drawing.PointF(lblComIEPS.Location.X, lblComIEPS.Location.Y - (float).155);
                    txtComIEPS.Location = new System.Drawing.PointF(txtComIEPS.Location.X, txtComIEPS.Location.Y - (float).155);

                    lblComIVA.Location = new System.Drawing.PointF(lblComIVA.Location.X, lblComIVA.Location.Y - (float).155);
                    txtComIVA.Location = new System.Drawing.PointF(txtComIVA.Location.X, txtComIVA.Location.Y - (float).155);
                    lblComISRRet.Location = new System.Drawing.PointF(lblComISRRet.Location.X, lblComISRRet.Location.Y - (float).155);
                    txtComISRRet.Location = new System.Drawing.PointF(txtComISRRet.Location.X, txtComISRRet.Location.Y - (float).155);

                    lblComIVARet.Location = new System.Drawing.PointF(lblComIVARet.Location.X, lblComIVARet.Location.Y - (float).155);
                    txtComIVARet.Location = new System.Drawing.PointF(txtComIVARet.Location.X, txtComIVARet.Location.Y - (float).155);

                    // This shrink of 0.14 applies on top of the h × 0.12 reductions above.
                    groupFooterComprador.Height = groupFooterComprador.Height - (float).14;

                    lblComTotalGlobal.Location = new System.Drawing.PointF(lblComTotalGlobal.Location.X, lblComTotalGlobal.Location.Y - (float).155);
                    txtComTotalGlobal.Location = new System.Drawing.PointF(txtComTotalGlobal.Location.X, txtComTotalGlobal.Location.Y - (float).155);
                }
                else
                {
                    // In this case the controls are only hidden, with no repositioning.
                    textBox42.Visible = false;
                    textBox72.Visible = false;
                    txtComprobantesCom.Visible = false;
                    textBox85.Visible = false;
                    txtRegistrosCom.Visible = false;
                    textBox60.Visible = false;
                    txtSubTotalGlobalCom.Visible = false;
                }
            }
        }
    }
}
