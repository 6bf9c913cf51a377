/*
 * Lays out the per-article group footer of a sales document check report before it prints, using
 * running totals that are kept in arrays and read at slot 9. The handler shows or hides each tax
 * line (exempt, zero rate, VAT, IEPS, retained ISR, retained VAT), formats the amounts, and colors
 * negative amounts red. For each hidden line it counts how far the rows below it must move up,
 * then shifts those controls and shrinks the footer. When the first parameter is "2", it can
 * suppress the footer if its text matches the folio footer. If the footer stays visible, it clears
 * the slot-9 totals so the next article group starts from zero.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
    /// </summary>
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs when the article group header is formatted. It fills the controls of
        /// groupFooterArticulo from the slot-9 totals, which were built up while the group's
        /// details printed, and then resets those totals.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            // Each counter counts the hidden rows above one block of footer controls. A hidden tax
            // row adds 1 to the counter of every block below it, and each unit later moves that
            // block up by 0.155.
            int restarPosiciones = 0;
            int restarPosiciones2 = 0;
            int restarPosiciones3 = 0;
            int restarPosiciones4 = 0;
            int restarPosiciones5 = 0;
            int restarPosiciones6 = 0;
            int restarPosiciones7 = 0;
            int restarPosiciones8 = 0;
            // Becomes true when at least one optional amount row is shown: exempt, zero rate,
            // IEPS, or a taxed base that differs from the subtotal. It decides whether the footer
            // starts at 1.10 or 1.00 in height.
            bool existencia = false;

            // The two kilo total boxes follow the report-wide mostrarTotalesKilos flag, whatever
            // the group's visibility.
            textBox285.Visible = mostrarTotalesKilos;
            textBox286.Visible = mostrarTotalesKilos;


            // All the layout and reset work below happens only when both the header and the footer
            // of the article group are visible. Otherwise the slot-9 totals are left as they are.
            if (groupHeaderArticulo.Visible && groupFooterArticulo.Visible)
            {
                // The global discount label shows the slot-9 percentage with two decimals. For
                // example, 5 gives "Descuento Global 5.00%:".
                if (TotalExistDescuentoGlobal[9])
                {
                    lblArtDescGlobal.Visible = true;
                    lblArtDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[9].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // A missing global discount row is the topmost gap, so it adds 1 to every
                    // counter. This includes the first counter, which only the IEPS row uses.
                    restarPosiciones++;
                    restarPosiciones2++;
                    restarPosiciones3++;
                    restarPosiciones4++;
                    restarPosiciones5++;
                    restarPosiciones6++;
                    restarPosiciones7++;
                    restarPosiciones8++;
                    lblArtDescGlobal.Visible = false;
                    txtArtDescGlobal.Visible = false;
                    textBox51.Visible = false;
                }

                // Exempt and zero-rate rows follow the same pattern. When the category exists, the
                // row is shown, the amount is written as "#,##0.00" (1234.5 becomes "1,234.50"),
                // and it is colored by sign. When it does not exist, the row is hidden and its
                // text is set to "0".
                if (TotalExistExentoIva[9])
                {
                    existencia = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtExento)).Visible = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtExento)).Visible = true;
                 
                    // The sign test parses the formatted text back with decimal.Parse under the
                    // current culture. The text therefore has to round-trip in that culture.
                    txtArtExento.Text = TotalesExentoIva[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtExento.Text) < 0)
                    {
                        txtArtExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Absent categories get the text "0". The footer comparison strings built
                    // later then see a fixed value for them.
                    txtArtExento.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtExento)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtExento)).Visible = false;
                }

                if (TotalExistTasa0[9])
                {
                    existencia = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtTasa0)).Visible = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtTasa0)).Visible = true;
                    txtArtTasa0.Text = TotalesTasa0[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtTasa0.Text) < 0)
                    {
                        txtArtTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtTasa0)).Visible = false;
                    txtArtTasa0.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtTasa0)).Visible = false;
                }

                // The VAT label always shows the rate with two decimals, for example "I.V.A.
                // 16.00%:". The taxed base row may still be hidden just below.
                if (TotalExistGravadoIva[9])
                {
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtGravadoIVA)).Visible = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Visible = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtGravado)).Visible = true;
                    lblArtIVA.Text = "I.V.A. " + PorcentageGravadoIva[9].ToString("0.00") + "%:";
                    txtArtGravado.Text = TotalesGravadoIva[9].ToString("#,##0.00");
                    // If the taxed base text equals the subtotal text, the base row is hidden and
                    // does not count toward existencia. No position counter is changed here, so
                    // the rows below do not move up for this gap.
                    if (txtSubTotalGlobalArt.Text == txtArtGravado.Text)
                    {
                        ((DataDynamics.ActiveReports.ARControl)(this.txtArtGravado)).Visible = false;
                        ((DataDynamics.ActiveReports.ARControl)(this.lblArtGravadoIVA)).Visible = false;
                    }
                    else
                    {
                        existencia = true;
                    }
                    // The VAT amount is written and colored whether or not the taxed base row was
                    // hidden above.
                    txtArtIVA.Text = TotalesPorcGravadoIva[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtIVA.Text) < 0)
                    {
                        txtArtIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    txtArtIVA.Text = "0";
                    txtArtGravado.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtGravadoIVA)).Visible = false;
                }

                // The IEPS block has two parts. The special amount row (txtArtIEPSesp) is filled
                // only when TotalIepsGasDisel[9] is non-zero and is hidden otherwise. The
                // percentage-based amount is filled only when TotalesPorcIEPS[9] is non-zero.
                if (TotalExistEIEPS[9])
                {
                    existencia = true;
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Visible = true;

                    // A zero special IEPS amount hides its row, but no counter is changed for it.
                    if (TotalIepsGasDisel[9] != 0)
                    {
                        txtArtIEPSesp.Text = TotalIepsGasDisel[9].ToString("#,##0.00");
                    }
                    else
                    {
                        ((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPSesp)).Visible = false;
                        ((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPSesp)).Visible = false;
                    }

                    // When TotalesPorcIEPS[9] is zero, txtArtIEPS keeps whatever text and color it
                    // already had.
                    if (TotalesPorcIEPS[9] != 0)
                    {
                        txtArtIEPS.Text = TotalesPorcIEPS[9].ToString("#,##0.00");
                        if (decimal.Parse(txtArtIEPS.Text) < 0)
                        {
                            txtArtIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtArtIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                        // A missing IEPS row lies below the discount row, so it adds to every
                        // counter except the first.
                        restarPosiciones2++;
                        restarPosiciones3++;
                        restarPosiciones4++;
                        restarPosiciones5++;
                        restarPosiciones6++;
                        restarPosiciones7++;
                        restarPosiciones8++;
                    txtArtIEPS.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Visible = false;
                    textBox53.Visible = false;


                }

                // The retained ISR label uses the default ToString of the percentage, not a fixed
                // two-decimal format as the VAT label does.
                if (TotalExistISRRetenido[9])
                {
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Visible = true;
                    lblArtISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[9].ToString() + "%:";
                    txtArtISRRet.Text = TotalesPorcISRRetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtISRRet.Text) < 0)
                    {
                        txtArtISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing ISR row shifts only the retained VAT row (restarPosiciones6) and
                    // the bottom block (restarPosiciones8).
                    restarPosiciones6++;
                    restarPosiciones8++;
                    txtArtISRRet.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Visible = false;
                    textBox61.Visible = false;
                }


                // In the present case the retained VAT row only gets its text and color; its
                // visibility is not set here.
                if (TotalExistIVARetenido[9])
                {
                    lblArtIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[9].ToString() + "%:";
                    txtArtIVARet.Text = TotalesPorcIVARetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtIVARet.Text) < 0)
                    {
                        txtArtIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtIVARet.ForeColor = System.Drawing.Color.Black;
                    }

                }
                else
                {
                    // A missing retained VAT row affects only the bottom block, which is moved by
                    // restarPosiciones8.
                    restarPosiciones8++;
                    txtArtIVARet.Text = "0";
                    ((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Visible = false;
                    ((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Visible = false;
                    textBox62.Visible = false;


                }

                // The article record count is shown and then zeroed, so the next article group
                // counts from 0.
                txtRegistrosArt.Text = contArticulo[9].ToString();
                contArticulo[9] = 0;

                // Moves are relative to where each control sits now, at 0.155 per counted gap. For
                // example, no discount and no IEPS give restarPosiciones = 1 and restarPosiciones2
                // = 2. The IEPS row then moves up 0.155, and the VAT row and textBox10 move up
                // 0.31.
                for (int i = 0; i < restarPosiciones; i++)
                {
                    lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - 0.155f);
                    txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - 0.155f);
                }
                // The VAT row and textBox10 move by the gaps left by the discount and IEPS rows.
                for (int i = 0; i < restarPosiciones2; i++)
                {
                    lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.155f);
                    txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - 0.155f);
                    textBox10.Location = new System.Drawing.PointF(textBox10.Location.X, textBox10.Location.Y - 0.155f);
                }
                // The ISR row uses restarPosiciones5, which only the discount and IEPS gaps
                // increment.
                for (int i = 0; i < restarPosiciones5; i++)
                {
                    lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - 0.155f);
                    txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - 0.155f);
                }
                // The retained VAT row also moves for a missing ISR row, because ISR sits above
                // it.
                for (int i = 0; i < restarPosiciones6; i++)
                {
                    lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - 0.155f);
                    txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - 0.155f);
                }

                // The footer height is set fresh here before the bottom-block shrink below is
                // applied.
                if (existencia)
                {
                    groupFooterArticulo.Height = 1.10f;
                }
                else
                {
                    groupFooterArticulo.Height = 1.00f;
                }

                // Each counted gap takes 0.12 off the footer height and moves the bottom block up
                // 0.155. For example, with no discount, no IEPS and no retained VAT,
                // restarPosiciones8 = 3. With existencia true the height becomes 1.10 − 0.36 =
                // 0.74, and the exempt, zero-rate, base, special IEPS and total rows, plus
                // textBox11, rise by 0.465.
                for (int i = 0; i < restarPosiciones8; i++)
                {
                    groupFooterArticulo.Height -= 0.12f;
                    lblArtExento.Location = new System.Drawing.PointF(lblArtExento.Location.X, lblArtExento.Location.Y - 0.155f);
                    txtArtExento.Location = new System.Drawing.PointF(txtArtExento.Location.X, txtArtExento.Location.Y - 0.155f);
                    lblArtTasa0.Location = new System.Drawing.PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - 0.155f);
                    txtArtTasa0.Location = new System.Drawing.PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - 0.155f);
                    lblArtGravadoIVA.Location = new System.Drawing.PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - 0.155f);
                    txtArtGravado.Location = new System.Drawing.PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - 0.155f);
                    lblArtIEPSesp.Location = new System.Drawing.PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - 0.155f);
                    txtArtIEPSesp.Location = new System.Drawing.PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - 0.155f);
                    lblArtTotalGlobal.Location = new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - 0.155f);
                    txtArtTotalGlobal.Location = new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - 0.155f);
                    textBox11.Location = new System.Drawing.PointF(textBox11.Location.X, textBox11.Location.Y - 0.155f);
                }


                // When the first report parameter is "2", the article footer is compared with the
                // folio footer so that the same totals are not printed twice.
                if (_parametros[0] == "2")
                {
                    // Concatenates the article footer's amounts, count, quantity and dynamic
                    // labels in a fixed order.
                    string informacion = "" + txtArtExento.Text
                                     + txtArtTasa0.Text
                                     + txtArtGravado.Text
                                     + txtArtIEPSesp.Text
                                     + txtSubTotalGlobalArt.Text
                                     + txtArtDescGlobal.Text
                                     + txtArtIEPS.Text
                                     + txtArtIVA.Text
                                     + txtArtISRRet.Text
                                     + txtArtIVARet.Text
                                     + txtArtTotalGlobal.Text
                                     + txtRegistrosArt.Text
                                     + txtCantidadArt.Text
                                     + lblArtDescGlobal.Text
                                     + lblArtISRRet.Text
                                     + lblArtIVARet.Text;

                    // Builds the same string from the folio footer's controls, in the same order,
                    // so the two can be compared piece for piece.
                    string informacion2 = "" + txtFolExento.Text
                                     + txtFolTasa0.Text
                                     + txtFolGravado.Text
                                     + txtFolIEPSesp.Text
                                     + txtSubTotalGlobalFol.Text
                                     + txtFolDescGlobal.Text
                                     + txtFolIEPS.Text
                                     + txtFolIVA.Text
                                     + txtFolISRRet.Text
                                     + txtFolIVARet.Text
                                     + txtFolTotalGlobal.Text
                                     + txtRegistrosFol.Text
                                     + txtCantidadFol.Text
                                     + lblFolDescGlobal.Text
                                     + lblFolISRRet.Text
                                     + lblFolIVARet.Text;

                    // Equal strings while the folio footer is visible hide the article footer. In
                    // that case the slot-9 totals are not cleared by the reset that follows.
                    if (groupFooterFolio.Visible && informacion == informacion2)
                    {
                        groupFooterArticulo.Visible = false;
                    }
                }


                // Clearing every slot-9 total, flag and percentage here lets the next article
                // group accumulate from zero. This reset only happens when the footer will print.
                if (groupFooterArticulo.Visible)
                {
                    TotalesExentoIva[9] = 0;
                    TotalesTasa0[9] = 0;
                    TotalesGravadoIva[9] = 0;
                    TotalesIEPS[9] = 0;
                    TotalesImpuestoLocal[9] = 0;
                    TotalesISRRetenido[9] = 0;
                    TotalesIVARetenido[9] = 0;
                    TotalExistExentoIva[9] = false;
                    TotalExistTasa0[9] = false;
                    TotalExistGravadoIva[9] = false;
                    TotalExistEIEPS[9] = false;
                    TotalExistImpuestoLocal[9] = false;
                    TotalExistISRRetenido[9] = false;
                    TotalExistIVARetenido[9] = false;
                    TotalesPorcGravadoIva[9] = 0;
                    TotalesPorcIEPS[9] = 0;
                    TotalesPorcImpuestoLocal[9] = 0;
                    TotalesPorcISRRetenido[9] = 0;
                    TotalesPorcIVARetenido[9] = 0;
                    PorcentageGravadoIva[9] = 0;
                    PorcentageIEPS[9] = 0;
                    PorcentageImpuestoLocal[9] = 0;
                    PorcentageISRRetenido[9] = 0;
                    PorcentageIVARetenido[9] = 0;
                }

                // Total and subtotal are colored by sign after parsing their text. A null text
                // skips the coloring and keeps the previous color.
                if (txtArtTotalGlobal.Text != null)
                    if (decimal.Parse(txtArtTotalGlobal.Text) < 0)
                    {
                        txtArtTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtArtTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                // The subtotal gets the same sign-based coloring as the total: red when negative,
                // black otherwise.
                if (txtSubTotalGlobalArt.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalArt.Text) < 0)
                    {
                        txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Black;
                    }
            }
        }



    }
}
