/*
 * Fills a report group footer with tax and discount totals gathered in shared arrays at slot 11,
 * then tightens its layout. The Format handler acts only when both groupFooterComprador and
 * groupHeaderComprador are visible. It reads the TotalExist* flags to choose which amount lines to
 * show, writes the formatted values, and counts the missing lines so the lines below move up 0.155
 * units per missing line and the section gets shorter. When _parametros[0] is "2" and the folio
 * footer is visible, it hides this footer if all of its texts match the folio footer's. If the
 * footer stays visible, it then zeroes the slot-11 accumulators and colors negative amounts red.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        
        #region Totales Finales
        /// <summary>
        /// Format handler for the footer; everything here reads and resets slot 11 of the shared
        /// total arrays, so the arrays must be filled by the time the footer is formatted.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
                // para reducir el espacio hacia arriba cuando no algun tipo de impuesto o descuento global
                int moverIEPS = 0;
                // Each mover counter holds how many 0.155-unit steps its label/value pair climbs;
                // a line moves once for each hidden line above it.
                int moverIVA = 0;
                int moverISR = 0;
                int moverIVARet = 0;
                // Counts hidden lines among the discount, IEPS, ISR retained and IVA retained
                // rows; each count shortens the footer by 0.12 and lifts the top block of amounts,
                // so it ranges from 0 to 4.
                int EliminarEtiquetaIEPS = 0;
                // Set when at least one of the exempt, zero-rate, taxed-base or IEPS lines is
                // shown; it picks the taller base height later on.
                bool Espacio = false;

                // The two kilo-total boxes follow the _mostrarTotalesKilos flag whether or not the
                // rest of the footer is filled.
                textBox119.Visible = _mostrarTotalesKilos;
                textBox81.Visible = _mostrarTotalesKilos;

                

                // ********* INFORMACION PARA EL TOTAL COMPLETO ***************

                if (groupFooterComprador.Visible && groupHeaderComprador.Visible)
                {
                    
                    // Existe descueto Global en Compras

                    if (TotalExistDescuentoGlobal[11])
                    {
                        // The discount percentage is printed with two decimals, so 5 becomes
                        // "Descuento Global 5.00%:".
                        lblComDescGlobal.Visible = true;
                        lblComDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[11].ToString("0.00") + "%:";
                    }
                    else
                    {
                        // A missing discount line sits above every tax line, so all four mover
                        // counters and the removal counter go up by one.
                        moverIEPS++;
                        moverIVA++;
                        moverISR++;
                        moverIVARet++;
                        EliminarEtiquetaIEPS++;
                        lblComDescGlobal.Visible = false;
                        txtComDescGlobal.Visible = false;
                    }

                    // Existe Exento de Iva
                    if (TotalExistExentoIva[11])
                    {
                        // The exempt amount is shown as text with thousands separators and then
                        // parsed back; decimal.Parse accepts the separators, so 1234.5 shows as
                        // "1,234.50" and reads back as 1234.50 for the sign check.
                        Espacio = true;
                        lblComExento.Visible = true;
                        txtComExento.Visible = true;
                        txtComExento.Text = TotalesExentoIva[11].ToString("#,##0.00");
                        if (decimal.Parse(txtComExento.Text) < 0)
                        {
                            //cuando el valor de la cadena es menor a 0
                            txtComExento.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComExento.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        // "0" is written even though the box is hidden, because the box texts are
                        // later joined and compared with the folio footer and parsed for sign.
                        txtComExento.Text = "0";
                        txtComExento.Visible = false;
                        lblComExento.Visible = false;
                    }

                    // Existe Exento de Tasa 0
                    if (TotalExistTasa0[11])
                    {
                        // Same pattern as the exempt line: show the zero-rate amount, then color
                        // it red if the parsed text is below zero.
                        Espacio = true;
                        lblComTasa0.Visible = true;
                        txtComTasa0.Visible = true;
                        txtComTasa0.Text = TotalesTasa0[11].ToString("#,##0.00");
                        if (decimal.Parse(txtComTasa0.Text) < 0)
                        {
                            //cuando el valor de la cadena es menor a 0
                            txtComTasa0.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComTasa0.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        lblComTasa0.Visible = false;
                        txtComTasa0.Text = "0";
                        txtComTasa0.Visible = false;
                    }

                    // Existe Gravado Iva
                    if (TotalExistGravadoIva[11])
                    {
                        #region Gravado Iva
                        // The IVA label carries the rate with two decimals, such as "I.V.A.
                        // 16.00%:".
                        lblComGravadoIVA.Visible = true;
                        lblComIVA.Visible = true;
                        txtComGravado.Visible = true;
                        lblComIVA.Text = "I.V.A. " + PorcentageGravadoIva[11].ToString("0.00") + "%:";
                        txtComGravado.Text = TotalesGravadoIva[11].ToString("#,##0.00");
                        
                        // The two strings are compared as formatted text; when the taxed base
                        // matches the subtotal, the separate taxed-base line is hidden and does
                        // not count toward Espacio.
                        if (txtSubTotalGlobalCom.Text == txtComGravado.Text)
                        {
                            txtComGravado.Visible = false;
                            lblComGravadoIVA.Visible = false;
                        }
                        else
                        {
                            Espacio = true;
                        }


                        // This branch does not assign txtComIVA.Text, so the sign check parses
                        // whatever text the IVA box already holds.
                        if (decimal.Parse(txtComIVA.Text) < 0)
                        {
                            //cuando el valor de la cadena es menor a 0
                            txtComIVA.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComIVA.ForeColor = Color.Black;
                        }

                        #endregion
                    }
                    else
                    {
                        // With no taxed base, both IVA boxes are set to "0" so later parses and
                        // the footer-to-footer comparison see a number.
                        txtComIVA.Text = "0";
                        txtComGravado.Text = "0";
                        lblComIVA.Visible = false;
                        txtComIVA.Visible = false;
                        lblComGravadoIVA.Visible = false;
                    }

                    // Existe IEPS
                    if (TotalExistEIEPS[11])
                    {
                        #region IEPS
                        // IEPS has two parts: a special amount from TotalIepsGasDisel and a
                        // rate-based amount from TotalesPorcIEPS; each is shown or skipped on its
                        // own.
                        Espacio = true;
                        lblComIEPS.Visible = true;

                        // A zero special amount hides its label and box; a nonzero one only sets
                        // the text and leaves visibility as it was.
                        if (TotalIepsGasDisel[11] != 0)
                        {
                            txtComIEPSesp.Text = TotalIepsGasDisel[11].ToString("#,##0.00");
                        }
                        else
                        {
                            lblComIEPSesp.Visible = false;
                            txtComIEPSesp.Visible = false;

                        }


                        // When the rate-based IEPS total is zero, txtComIEPS keeps its previous
                        // text and color here.
                        if (TotalesPorcIEPS[11] != 0)
                        {
                            txtComIEPS.Text = TotalesPorcIEPS[11].ToString("#,##0.00");
                            if (decimal.Parse(txtComIEPS.Text) < 0)
                            {
                                //cuando el valor de la cadena es menor a 0
                                txtComIEPS.ForeColor = Color.Red;
                            }
                            else
                            {
                                txtComIEPS.ForeColor = Color.Black;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // A missing IEPS line moves only the lines below it (IVA, ISR, IVA
                        // retained), so moverIEPS is not incremented.
                        moverIVA++;
                        moverISR++;
                        moverIVARet++;
                        EliminarEtiquetaIEPS++;
                        txtComIEPS.Text = "0";
                        lblComIEPS.Visible = false;
                        txtComIEPS.Visible = false;
                    }

                


                    // Existe ISR Retenido 

                    if (TotalExistISRRetenido[11])
                    {
                        // The ISR rate is printed with the default decimal format rather than
                        // "0.00", so its digits follow the stored value.
                        lblComISRRet.Visible = true;
                        lblComISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[11].ToString() + "%:";
                        txtComISRRet.Text = TotalesPorcISRRetenido[11].ToString("#,##0.00");
                        if (decimal.Parse(txtComISRRet.Text) < 0)
                        {
                            //cuando el valor de la cadena es menor a 0
                            txtComISRRet.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComISRRet.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        // A missing ISR line lifts only the IVA retained line and adds to the
                        // removal count.
                        moverIVARet++;
                        EliminarEtiquetaIEPS++;
                        txtComISRRet.Text = "0";
                        lblComISRRet.Visible = false;
                        txtComISRRet.Visible = false;

                    }

                    // Existe IVA Retenido
                    if (TotalExistIVARetenido[11])
                    {
                        // The IVA retained rate, like ISR, uses the default ToString format in its
                        // label.
                        lblComIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[11].ToString() + "%:";

                        txtComIVARet.Text = TotalesPorcIVARetenido[11].ToString("#,##0.00");
                        if (decimal.Parse(txtComIVARet.Text) < 0)
                        {
                            //cuando el valor de la cadena es menor a 0
                            txtComIVARet.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComIVARet.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        // IVA retained is the last row of the block, so hiding it moves no other
                        // line and only shortens the footer.
                        EliminarEtiquetaIEPS++;
                        txtComIVARet.Text = "0";
                        lblComIVARet.Visible = false;
                        txtComIVARet.Visible = false;

                    }


                    // Copies the slot-11 line count into the registros box and resets the counter
                    // to zero.
                    txtRegistrosCom.Text = contArticulo[11].ToString();
                    contArticulo[11] = 0;
                    

                    // para mover IEPS
                    for (int i = 0; i < moverIEPS; i++)
                    {
                        // Every shift is relative to the control's current Location, and nothing
                        // here restores earlier positions, so the offsets add onto wherever the
                        // control stands now. Example: discount missing (moverIEPS 1) lifts IEPS
                        // by 0.155.
                        lblComIEPS.Location = new PointF(lblComIEPS.Location.X, lblComIEPS.Location.Y - 0.155f);
                        txtComIEPS.Location = new PointF(txtComIEPS.Location.X, txtComIEPS.Location.Y - 0.155f);
                    }

                    // para mover IVA
                    for (int i = 0; i < moverIVA; i++)
                    {
                        // Example: with no discount and no IEPS, moverIVA is 2 and the IVA pair
                        // rises 0.31.
                        lblComIVA.Location = new PointF(lblComIVA.Location.X, lblComIVA.Location.Y - 0.155f);
                        txtComIVA.Location = new PointF(txtComIVA.Location.X, txtComIVA.Location.Y - 0.155f);
                    }
                    // para mover ISR
                    for (int i = 0; i < moverISR; i++)
                    {
                        // ISR rises for a missing discount or IEPS line, at most two steps.
                        lblComISRRet.Location = new PointF(lblComISRRet.Location.X, lblComISRRet.Location.Y - 0.155f);
                        txtComISRRet.Location = new PointF(txtComISRRet.Location.X, txtComISRRet.Location.Y - 0.155f);
                    }
                    // para mover IVA Retenido
                    for (int i = 0; i < moverIVARet; i++)
                    {
                        // IVA retained rises for a missing discount, IEPS or ISR line, up to three
                        // steps (0.465).
                        lblComIVARet.Location = new PointF(lblComIVARet.Location.X, lblComIVARet.Location.Y - 0.155f);
                        txtComIVARet.Location = new PointF(txtComIVARet.Location.X, txtComIVARet.Location.Y - 0.155f);
                    }

                    // The base height is set outright here, which discards any earlier height
                    // change before the per-line reductions below.
                    if (Espacio == true)
                    {
                        groupFooterComprador.Height = 1.16f;
                    }
                    else
                    {
                        groupFooterComprador.Height = 1.06f;
                    }

                    // Example: no extra space (1.06) and all four optional rows missing gives 1.06
                    // - 4 × 0.12 = 0.58, and the top block of amounts and the total climb 0.62.
                    for (int i = 0; i < EliminarEtiquetaIEPS; i++)
                    {
                        groupFooterComprador.Height = groupFooterComprador.Height - 0.12f;
                        lblComExento.Location = new PointF(lblComExento.Location.X, lblComExento.Location.Y - 0.155f);
                        txtComExento.Location = new PointF(txtComExento.Location.X, txtComExento.Location.Y - 0.155f);
                        lblComTasa0.Location = new PointF(lblComTasa0.Location.X, lblComTasa0.Location.Y - 0.155f);
                        txtComTasa0.Location = new PointF(txtComTasa0.Location.X, txtComTasa0.Location.Y - 0.155f);
                        lblComGravadoIVA.Location = new PointF(lblComGravadoIVA.Location.X, lblComGravadoIVA.Location.Y - 0.155f);
                        txtComGravado.Location = new PointF(txtComGravado.Location.X, txtComGravado.Location.Y - 0.155f);
                        lblComIEPSesp.Location = new PointF(lblComIEPSesp.Location.X, lblComIEPSesp.Location.Y - 0.155f);
                        txtComIEPSesp.Location = new PointF(txtComIEPSesp.Location.X, txtComIEPSesp.Location.Y - 0.155f);
                        lblComTotalGlobal.Location = new PointF(lblComTotalGlobal.Location.X, lblComTotalGlobal.Location.Y - 0.155f);
                        txtComTotalGlobal.Location = new PointF(txtComTotalGlobal.Location.X, txtComTotalGlobal.Location.Y - 0.155f);
                    }
                    // Only when the first report parameter is "2" is this footer checked for
                    // duplication against the folio footer.
                    if (_parametros[0] == "2")
                    {
                        // Joins every value and label text of this footer into one string; order
                        // matters because cadenaFol is built in the same field order for the
                        // comparison.
                        string cadenaComp = txtComExento.Text + 
                            txtComTasa0.Text + 
                            txtComGravado.Text +
                            txtComIEPSesp.Text + 
                            txtSubTotalGlobalCom.Text + 
                            txtComDescGlobal.Text+
                            txtComIEPS.Text + 
                            txtComIVA.Text + 
                            txtComISRRet.Text +
                            txtComIVARet.Text + 
                            txtComTotalGlobal.Text +
                            txtRegistrosCom.Text +
                            txtCantidadCom.Text +
                            lblComDescGlobal.Text +
                            lblComISRRet.Text +
                            lblComIVARet.Text;
                        string cadenaFol = txtFolExento.Text + 
                            txtFolTasa0.Text + 
                            txtFolGravado.Text +
                            txtFolIEPSesp.Text + 
                            txtSubTotalGlobalFol.Text + 
                            txtFolDescGlobal.Text+ 
                            txtFolIEPS.Text + 
                            txtFolIVA.Text + 
                            txtFolISRRet.Text +
                            txtFolIVARet.Text + 
                            txtFolTotalGlobal.Text + 
                            txtRegistrosFol.Text+
                            txtCantidadFol.Text +
                            lblFolDescGlobal.Text +
                            lblFolISRRet.Text +
                            lblFolIVARet.Text;

                        // If the folio footer is shown and both strings are identical, this footer
                        // would repeat the same figures, so it is hidden.
                        if (groupFooterFolio.Visible == true)
                        {
                            if (cadenaComp == cadenaFol)
                            {
                                groupFooterComprador.Visible = false;
                            }
                        }

                    }
                    // Reads the slot-11 line count again and resets it to zero, in the same way as
                    // before the layout shifts.
                    txtRegistrosCom.Text = contArticulo[11].ToString();
                    contArticulo[11] = 0;

                    // ahora limpio los totales parciales
                    if (groupFooterComprador.Visible)
                    {
                        // Amount totals for slot 11 go back to zero so the next group sums from
                        // empty.
                        TotalesExentoIva[11] = 0;
                        TotalesTasa0[11] = 0;
                        TotalesGravadoIva[11] = 0;
                        TotalesIEPS[11] = 0;
                        TotalesImpuestoLocal[11] = 0;
                        TotalesISRRetenido[11] = 0;
                        TotalesIVARetenido[11] = 0;

                        // Existence flags go back to false, so the next footer hides each line
                        // unless new data sets its flag again.
                        TotalExistExentoIva[11] = false;
                        TotalExistTasa0[11] = false;
                        TotalExistGravadoIva[11] = false;
                        TotalExistEIEPS[11] = false;
                        TotalExistImpuestoLocal[11] = false;
                        TotalExistISRRetenido[11] = false;
                        TotalExistIVARetenido[11] = false;

                        // The per-rate totals and the printed percentages for slot 11 are reset as
                        // well.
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


                    // Para poner en color rojo si el numero es negativo o dejarlos Negros si es positivo
                    if (decimal.Parse(txtComTotalGlobal.Text) < 0)
                    {
                        txtComTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtComTotalGlobal.ForeColor = Color.Black;
                    }

                    if (decimal.Parse(txtSubTotalGlobalCom.Text) < 0)
                    {
                        txtSubTotalGlobalCom.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalCom.ForeColor = Color.Black;
                    }

                    // Each tax box is tested for null text before parsing; branches above set many
                    // of them to "0", so they parse as zero and show black.
                    if (txtComIVA.Text != null)
                        if (decimal.Parse(txtComIVA.Text) < 0)
                        {
                            txtComIVA.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComIVA.ForeColor = Color.Black;
                        }




                    if (txtComIEPS.Text != null)
                        if (decimal.Parse(txtComIEPS.Text) < 0)
                        {

                            txtComIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComIEPS.ForeColor = Color.Black;
                        }

                    

                    if (txtComISRRet.Text != null)
                        if (decimal.Parse(txtComISRRet.Text) < 0)
                        {

                            txtComISRRet.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComISRRet.ForeColor = Color.Black;
                        }

                    if (txtComIVARet.Text != null)
                        if (decimal.Parse(txtComIVARet.Text) < 0)
                        {

                            txtComIVARet.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtComIVARet.ForeColor = Color.Black;
                        }

                    

                    

                    // The registros count text decides the layout: "1" hides the summary boxes and
                    // lifts every amount line one more 0.155 step, while any other value only
                    // hides the boxes.
                    if (txtRegistrosCom.Text == "1")
                    {
                        textBox42.Visible = false;
                        textBox72.Visible = false;
                        txtComprobantesCom.Visible = false;
                        textBox85.Visible = false;
                        txtRegistrosCom.Visible = false;
                        textBox60.Visible = false;
                        txtCantidadCom.Visible = false;
                        txtSubTotalGlobalCom.Visible = false;

                       

                        // This extra lift includes the discount line, which the earlier mover
                        // loops never shift.
                        lblComDescGlobal.Location = new PointF(lblComDescGlobal.Location.X, lblComDescGlobal.Location.Y - 0.155f);
                        txtComDescGlobal.Location = new PointF(txtComDescGlobal.Location.X, txtComDescGlobal.Location.Y - 0.155f);

                        lblComIEPS.Location = new PointF(lblComIEPS.Location.X, lblComIEPS.Location.Y - 0.155f);
                        txtComIEPS.Location = new PointF(txtComIEPS.Location.X, txtComIEPS.Location.Y - 0.155f);
                        lblComIVA.Location = new PointF(lblComIVA.Location.X, lblComIVA.Location.Y - 0.155f);
                        txtComIVA.Location = new PointF(txtComIVA.Location.X, txtComIVA.Location.Y - 0.155f);
                        lblComISRRet.Location = new PointF(lblComISRRet.Location.X, lblComISRRet.Location.Y - 0.155f);
                        txtComISRRet.Location = new PointF(txtComISRRet.Location.X, txtComISRRet.Location.Y - 0.155f);
                        lblComIVARet.Location = new PointF(lblComIVARet.Location.X, lblComIVARet.Location.Y - 0.155f);
                        txtComIVARet.Location = new PointF(txtComIVARet.Location.X, txtComIVARet.Location.Y - 0.155f);
                        // The footer loses 0.14 here, a different step from the 0.12 used per
                        // missing row above.
                        groupFooterComprador.Height = groupFooterComprador.Height - 0.14f;

                        lblComTotalGlobal.Location = new PointF(lblComTotalGlobal.Location.X, lblComTotalGlobal.Location.Y - 0.155f);
                        txtComTotalGlobal.Location = new PointF(txtComTotalGlobal.Location.X, txtComTotalGlobal.Location.Y - 0.155f);
                        lblComExento.Location = new PointF(lblComExento.Location.X, lblComExento.Location.Y - 0.155f);
                        txtComExento.Location = new PointF(txtComExento.Location.X, txtComExento.Location.Y - 0.155f);
                        lblComTasa0.Location = new PointF(lblComTasa0.Location.X, lblComTasa0.Location.Y - 0.155f);
                        txtComTasa0.Location = new PointF(txtComTasa0.Location.X, txtComTasa0.Location.Y - 0.155f);

                        lblComGravadoIVA.Location = new PointF(lblComGravadoIVA.Location.X, lblComGravadoIVA.Location.Y - 0.155f);
                        txtComGravado.Location = new PointF(txtComGravado.Location.X, txtComGravado.Location.Y - 0.155f);
                        lblComIEPSesp.Location = new PointF(lblComIEPSesp.Location.X, lblComIEPSesp.Location.Y - 0.155f);
                        txtComIEPSesp.Location = new PointF(txtComIEPSesp.Location.X, txtComIEPSesp.Location.Y - 0.155f);
                    }
                    else
                    {
                        // Same set of summary boxes as the "1" case, hidden without moving
                        // anything or changing the height.
                        textBox42.Visible = false;
                        textBox72.Visible = false;
                        txtComprobantesCom.Visible = false;
                        textBox85.Visible = false;
                        txtRegistrosCom.Visible = false;
                        textBox60.Visible = false;
                        txtCantidadCom.Visible = false;
                        txtSubTotalGlobalCom.Visible = false;
                    }
                }
                // *************************************************************

            
        }




        #endregion


    }
}
