/*
 * Lays out and colours the date-group footer of a tax totals report each time that footer is
 * formatted. The code reads per-group totals from slot 6 of shared arrays, shows or hides the
 * discount, IEPS, ISR-retained and IVA-retained rows, and moves the later rows up to close the
 * gaps left by hidden ones. It hides the footer when its text matches the folio footer, then
 * writes the record count. Slot 6 is cleared only while the footer stays visible, ready for the
 * next date group.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptVerificadorDocumentosComprasTotalesSQL
    {
        /// <summary>
        /// Runs only while the date group's header and footer are both visible; otherwise it only
        /// sets the visibility of the two kilo-total boxes.
        /// </summary>
        void groupFooterFecha_Format(object sender, System.EventArgs e)
        {
            // Each counter ends up holding how many hidden rows sit above one row; that row then
            // moves up 0.155 per count.
            int contIEPS = 0;
            int contIVA = 0;
            int contT1 = 0;
            int contT2 = 0;
            int contT3 = 0;
            int contT4 = 0;
            int contT5 = 0;
            int contT6 = 0;
            // Set only when an IEPS total exists; it picks the taller footer height later.
            bool band = false;

            textBox123.Visible = _mostrarTotalesKilos;
            textBox124.Visible = _mostrarTotalesKilos;

            if (groupHeaderFecha.Visible == true && groupFooterFecha.Visible == true)
            {
                // Slot 6 holds this date group's flags, percentages and totals.
                if (TotalExistDescuentoGlobal[6])
                {
                    lblFecDescGlobal.Visible = true;
                    lblFecDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[6].ToString("0.00") + "%:";
                }
                else
                {
                    // The discount row is the first optional row, so its absence moves every later
                    // row up.
                    contIEPS++;
                    contIVA++;
                    contT1++;
                    contT2++;
                    contT3++;
                    contT4++;
                    contT5++;
                    contT6++;
                    lblFecDescGlobal.Visible = false;
                    txtFecDescGlobal.Visible = false;
                }

                if (TotalExistEIEPS[6])
                {
                    band = true;
                    lblFecIEPS.Visible = true;
                    // When the IEPS total is zero, the text box keeps whatever text it already
                    // had.
                    if (TotalesPorcIEPS[6] != 0)
                    {
                        txtFecIEPS.Text = TotalesPorcIEPS[6].ToString("#,##0.00");
                        // The formatted text is parsed back to pick the colour, so "-1,234.50"
                        // parses as negative and shows in red.
                        if (decimal.Parse(txtFecIEPS.Text) < 0)
                            txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                        else
                            txtFecIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // IEPS missing moves IVA and every later row up, but does not move the IEPS
                    // row itself.
                    contIVA++;
                    contT1++;
                    contT2++;
                    contT3++;
                    contT4++;
                    contT5++;
                    contT6++;
                    txtFecIEPS.Text = "0";
                    lblFecIEPS.Visible = false;
                    txtFecIEPS.Visible = false;
                }

                if (TotalExistISRRetenido[6])
                {
                    lblFecISRRet.Visible = true;
                    // The percentage uses the default number format here, not the "0.00" used for
                    // the discount label.
                    lblFecISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[6].ToString() + "%:";
                    txtFecISRRet.Text = TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecISRRet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Only the IVA-retained row and the total row sit below ISR retained, so only
                    // their counters grow.
                    contT5++;
                    contT6++;
                    txtFecISRRet.Text = "0";
                    lblFecISRRet.Visible = false;
                    txtFecISRRet.Visible = false;
                }

                // This branch never sets the label's visibility, so the label keeps its current
                // state.
                if (TotalExistIVARetenido[6])
                {
                    lblFecIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[6].ToString() + "%:";
                    txtFecIVARet.Text = TotalesPorcIVARetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVARet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Only the grand total sits below IVA retained.
                    contT6++;
                    txtFecIVARet.Text = "0";
                    lblFecIVARet.Visible = false;
                    txtFecIVARet.Visible = false;
                }

                // Example: discount missing, IEPS present, ISR missing, IVA retained present gives
                // contIEPS 1, contIVA 1, contT4 1, contT5 2 and contT6 2. The IEPS, IVA and ISR
                // rows then move up 0.155 each, and IVA retained and the total move up 0.31.
                for (int i = 0; i < contIEPS; i++)
                {
                    lblFecIEPS.Location = new System.Drawing.PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.155F);
                    txtFecIEPS.Location = new System.Drawing.PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.155F);
                }
                for (int i = 0; i < contIVA; i++)
                {
                    lblFecIVA.Location = new System.Drawing.PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.155F);
                    txtFecIVA.Location = new System.Drawing.PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.155F);
                }
                // contT4 counts only a missing discount or a missing IEPS, which are the rows
                // above ISR retained.
                for (int i = 0; i < contT4; i++)
                {
                    lblFecISRRet.Location = new System.Drawing.PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.155F);
                    txtFecISRRet.Location = new System.Drawing.PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.155F);
                }
                for (int i = 0; i < contT5; i++)
                {
                    lblFecIVARet.Location = new System.Drawing.PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.155F);
                    txtFecIVARet.Location = new System.Drawing.PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.155F);
                }

                // The height is set after the row shifts and depends only on IEPS, so 1.16 allows
                // for the extra IEPS row.
                if (band)
                    this.groupFooterFecha.Height = 1.16F;
                else
                    this.groupFooterFecha.Height = 1.06F;

                for (int i = 0; i < contT6; i++)
                {
                    lblFecTotalGlobal.Location = new System.Drawing.PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.155F);
                    txtFecTotalGlobal.Location = new System.Drawing.PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.155F);
                }

                // In mode "2", the footer is compared with the folio footer by joining each
                // footer's values and labels into one string in the same order. An exact match
                // means the two footers would print the same totals, so the date footer is hidden.
                if (_parametros[0] == "2")
                {
                    string cadena1, cadena2;
                    cadena1 = txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text +
                        txtFecTotalGlobal.Text + txtRegistrosFec.Text + lblFecDescGlobal.Text + lblFecISRRet.Text + lblFecIVARet.Text;
                    cadena2 = txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text +
                        txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                    if (groupFooterFolio.Visible && cadena1 == cadena2)
                        this.groupFooterFecha.Visible = false;
                }

                //Acumula los registros totales de SubTotales Globales.
                txtRegistrosFec.Text = contArticulo[6].ToString();
                // The group's article count has just been copied into txtRegistrosFec, so the
                // counter restarts at zero for the next group.
                contArticulo[6] = 0;

                //Para el footer de grupo.
                if (this.groupFooterFecha.Visible)
                {
                    //los totales se vuelven a 0 para los siguientes footer.
                    TotalesExentoIva[6] = 0;
                    // This reset runs only if the footer is still visible. When the duplicate
                    // check hid the footer, the slot-6 values carry over into the next date group.
                    TotalesTasa0[6] = 0;
                    TotalesGravadoIva[6] = 0;
                    TotalesIEPS[6] = 0;
                    TotalesImpuestoLocal[6] = 0;
                    TotalesISRRetenido[6] = 0;
                    TotalesIVARetenido[6] = 0;
                    TotalExistExentoIva[6] = false;
                    TotalExistTasa0[6] = false;
                    TotalExistGravadoIva[6] = false;
                    TotalExistEIEPS[6] = false;
                    TotalExistImpuestoLocal[6] = false;
                    TotalExistISRRetenido[6] = false;
                    TotalExistIVARetenido[6] = false;

                    // The percentage totals and rates are cleared too, so the next group's labels
                    // do not reuse these values.
                    TotalesPorcGravadoIva[6] = 0;
                    TotalesPorcIEPS[6] = 0;
                    TotalesPorcImpuestoLocal[6] = 0;
                    TotalesPorcISRRetenido[6] = 0;
                    TotalesPorcIVARetenido[6] = 0;
                    PorcentageGravadoIva[6] = 0;
                    PorcentageIEPS[6] = 0;
                    PorcentageImpuestoLocal[6] = 0;
                    PorcentageISRRetenido[6] = 0;
                    PorcentageIVARetenido[6] = 0;
                }

                // Each text must parse as a decimal under the current culture or decimal.Parse
                // throws. A negative value turns red and any other value black.
                if (txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(txtFecTotalGlobal.Text) < 0)
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Black;

                if (txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalFec.Text) < 0)
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Red;
                    else
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Black;

                if (txtFecIVA.Text != null)
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                        txtFecIVA.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVA.ForeColor = System.Drawing.Color.Black;

                if (txtFecIEPS.Text != null)
                    if (decimal.Parse(txtFecIEPS.Text) < 0)
                        txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIEPS.ForeColor = System.Drawing.Color.Black;

                if (txtFecISRRet.Text != null)
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecISRRet.ForeColor = System.Drawing.Color.Black;

                if (txtFecIVARet.Text != null)
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVARet.ForeColor = System.Drawing.Color.Black;

                // Unless the third parameter names that emission-date column, the count and
                // subtotal boxes are always hidden. Only the record count decides whether the rows
                // are also moved up.
                if (_parametros[2].ToString().Trim() != "cd.Compra.FechaEmision")
                    if (txtRegistrosFec.Text == "1")
                    {
                        // With exactly one record, the count and subtotal lines are dropped. Every
                        // tax row and the total move up another 0.155, adding to any shift made
                        // earlier.
                        textBox74.Visible = false;
                        textBox65.Visible = false;
                        txtComprobantesFec.Visible = false;
                        //Totales
                        textBox108.Visible = false;
                        txtRegistrosFec.Visible = false;
                        textBox107.Visible = false;
                        txtSubTotalGlobalFec.Visible = false;
                        lblFecDescGlobal.Location = new System.Drawing.PointF(lblFecDescGlobal.Location.X, lblFecDescGlobal.Location.Y - 0.155F);
                        txtFecDescGlobal.Location = new System.Drawing.PointF(txtFecDescGlobal.Location.X, txtFecDescGlobal.Location.Y - 0.155F);
                        lblFecIEPS.Location = new System.Drawing.PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.155F);
                        txtFecIEPS.Location = new System.Drawing.PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.155F);
                        lblFecIVA.Location = new System.Drawing.PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.155F);
                        txtFecIVA.Location = new System.Drawing.PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.155F);
                        lblFecISRRet.Location = new System.Drawing.PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.155F);
                        txtFecISRRet.Location = new System.Drawing.PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.155F);
                        lblFecIVARet.Location = new System.Drawing.PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.155F);
                        txtFecIVARet.Location = new System.Drawing.PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.155F);
                        // The footer shrinks by 0.14, a little less than the 0.155 row step, after
                        // the height was set to 1.16 or 1.06 above.
                        this.groupFooterFecha.Height -= 0.14F;
                        lblFecTotalGlobal.Location = new System.Drawing.PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.155F);
                        txtFecTotalGlobal.Location = new System.Drawing.PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.155F);
                    }
                    else
                    {
                        // With more than one record, the same boxes are hidden but nothing moves
                        // and the height is unchanged.
                        textBox74.Visible = false;
                        textBox65.Visible = false;
                        txtComprobantesFec.Visible = false;
                        //Totales
                        textBox108.Visible = false;
                        txtRegistrosFec.Visible = false;
                        textBox107.Visible = false;
                        txtSubTotalGlobalFec.Visible = false;
                    }
            }
        }
    }
}
