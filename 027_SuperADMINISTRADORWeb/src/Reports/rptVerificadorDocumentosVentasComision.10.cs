/*
 * Formats the per-document group footer of a sales commission verification report built on
 * ActiveReports. When the document header and footer are both visible, it reads slot 2 of the
 * shared accumulator arrays and fills the footer's rows: exempt, rate 0, IVA-taxed, IEPS, withheld
 * ISR and IVA, seller and worker sums with their percentages, and the item count. Rows without
 * data are hidden, and each hidden row adds to offset counters. Those counters then move the
 * remaining controls up and shrink the footer. In query mode "2" the footer is hidden when it
 * repeats the folio footer; otherwise the slot-2 accumulators are cleared for the next document.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasComision.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasComision : ActiveReport
    {
        /// <summary>
        /// Runs on the footer's Format event, after the detail rows of a document have added their
        /// amounts into slot 2 of the Totales*, TotalExist*, Porcentage* and TotalSuma* arrays;
        /// this handler both shows those totals and, while the footer stays visible, resets them.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            #region Saca la cantidad de cejas que seran aplicadas en el footer de acuerdo a los datos dados
            // Each Doc_Ceja_* counter is how many 0.123 steps the matching label and text box move
            // up, one step per hidden row printed above them.
            int Doc_Ceja_IEPS = 0;
            int Doc_Ceja_IVA = 0;
            int Doc_Ceja_ISRRet = 0;
            int Doc_Ceja_IVARet = 0;
            int Fol_Ceja_IEPS = 0;
            int Fol_Ceja_IVA = 0;
            int Fol_Ceja_ISRRet = 0;
            int Fol_Ceja_IVARet = 0;
            // Cont_ceja counts all hidden rows; each one moves the shared block of controls up
            // 0.123 and takes 0.12 off the footer height.
            int Cont_ceja = 0;
            // Set to true once any of the exempt, rate 0, visible IVA-taxed or IEPS rows is shown;
            // it picks the 0.9 or 0.8 base height further down.
            bool esta_visible = false;
            #endregion

            // When either section is hidden, nothing is filled, moved or reset, so slot 2 keeps
            // adding up into the next footer that does format.
            if (groupFooterDocumento.Visible == true && groupHeaderDocumento.Visible == true)
            {
                #region Cuando existen Exento Iva
                #region Si existe Descuento en folio calcula la ceja y esconde la informacion
                // With a global discount the label shows its rate, e.g. 5 gives "Descuento Global
                // 5%:"; without one, every row below moves up a step.
                if (TotalExistDescuentoGlobal[2] == true)
                {
                    lblDocDescGlobal.Visible = true;
                    lblDocDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[2].ToString() + "%:";
                }
                else
                {
                    // The discount row is the topmost counted row, so every later row, IEPS
                    // included, moves up one step when it is absent.
                    Doc_Ceja_IEPS++;
                    Doc_Ceja_IVA++;
                    Doc_Ceja_ISRRet++;
                    Doc_Ceja_IVARet++;
                    Fol_Ceja_IEPS++;
                    Fol_Ceja_IVA++;
                    Fol_Ceja_ISRRet++;
                    Fol_Ceja_IVARet++;
                    Cont_ceja++;
                    lblDocDescGlobal.Visible = false;
                    txtDocDescGlobal.Visible = false;
                }
                #endregion
                #region Llenando el Footer de Documento de Exento Iva
                // Negative totals are shown in red. The check parses back the text that was just
                // formatted, so it depends on Decimal.Parse reading the "#,##0.00" group
                // separators under the current culture.
                if (TotalExistExentoIva[2] == true)
                {
                    esta_visible = true;
                    lblDocExento.Visible = true;
                    txtDocExento.Visible = true;
                    txtDocExento.Text = TotalesExentoIva[2].ToString("#,##0.00");
                    if (Decimal.Parse(txtDocExento.Text) < 0)
                    {
                        txtDocExento.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        txtDocExento.ForeColor = System.Drawing.Color.Black;

                    }

                }
                else
                {
                    txtDocExento.Text = "0";
                    txtDocExento.Visible = false;
                    lblDocExento.Visible = false;

                }

                // The rate-0 row works like the exempt row. Hiding either of them adds no offset,
                // so neither shifts the rows below it.
                if (TotalExistTasa0[2] == true)
                {
                    esta_visible = true;
                    lblDocTasa0.Visible = true;
                    txtDocTasa0.Visible = true;
                    txtDocTasa0.Text = TotalesTasa0[2].ToString("#,##0.00");
                    if (Decimal.Parse(txtDocTasa0.Text) < 0)
                    {
                        txtDocTasa0.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        txtDocTasa0.ForeColor = System.Drawing.Color.Black;

                    }
                }
                else
                {

                    lblDocTasa0.Visible = false;
                    txtDocTasa0.Text = "0";
                    txtDocTasa0.Visible = false;
                }


                // The IVA label shows the rate with one decimal, e.g. 16 gives "I.V.A. 16.0%:";
                // the taxed base and the IVA amount come from separate arrays.
                if (TotalExistGravadoIva[2] == true)
                {
                    lblDocGravadoIVA.Visible = true;
                    lblDocIVA.Visible = true;
                    txtDocGravado.Visible = true;
                    lblDocIVA.Text = "I.V.A. " + PorcentageGravadoIva[2].ToString("0.0") + "%:";
                    txtDocGravado.Text = TotalesGravadoIva[2].ToString("#,##0.00");
                    // When the formatted taxed base matches the subtotal text exactly, the taxed
                    // row repeats the subtotal, so it is hidden and does not count toward
                    // esta_visible.
                    if (txtSubTotalGlobalDoc.Text == txtDocGravado.Text)
                    {
                        txtDocGravado.Visible = false;
                        lblDocGravadoIVA.Visible = false;
                    }
                    else
                    {
                        esta_visible = true;
                    }
                    // The IVA row stays visible here even when the taxed-base row above was hidden
                    // as equal to the subtotal.
                    txtDocIVA.Text = TotalesPorcGravadoIva[2].ToString("#,##0.00");
                    if (Decimal.Parse(txtDocIVA.Text) < 0)
                    {
                        txtDocIVA.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        txtDocIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    txtDocIVA.Text = "0";
                    txtDocGravado.Text = "0";
                    lblDocIVA.Visible = false;
                    txtDocIVA.Visible = false;
                    lblDocGravadoIVA.Visible = false;
                }
                // Sums are padded with eight spaces, and the comparisons below match that exact
                // padded text to blank out zero amounts.
                txtTotVendedorDoc.Text = "        " + TotalSumaVendedor[2].ToString("#,##0.00");
                txtTotTrabajadorDoc.Text = "        " + TotalSumaTrabajador[2].ToString("#,##0.00");
                // The percentage is the sum over the document subtotal parsed from its text box:
                // 150 over 1,000.00 gives 15.0. A nonzero sum that rounds to "0.0" is blanked
                // below.
                if (TotalSumaVendedor[2] != 0)
                    txtPorcVendedorDoc.Text = (TotalSumaVendedor[2] / Decimal.Parse(txtSubTotalGlobalDoc.Text) * 100).ToString("0.0");
                if (TotalSumaTrabajador[2] != 0)
                    txtPorcTrabajadorDoc.Text = (TotalSumaTrabajador[2] / Decimal.Parse(txtSubTotalGlobalDoc.Text) * 100).ToString("0.0");
                // Only the exact text "0.0" is cleared; a value like "0.1" stays.
                if (txtPorcVendedorDoc.Text == "0.0")
                {
                    txtPorcVendedorDoc.Text = "";
                }
                if (txtPorcTrabajadorDoc.Text == "0.0")
                {
                    txtPorcTrabajadorDoc.Text = "";
                }
                // A zero sum prints as "        0.00", eight spaces plus the formatted zero, and
                // is replaced by an empty text.
                if (txtTotVendedorDoc.Text == "        0.00")
                {
                    txtTotVendedorDoc.Text = "";
                }
                if (txtTotTrabajadorDoc.Text == "        0.00")
                {
                    txtTotTrabajadorDoc.Text = "";
                }
                #endregion
                #endregion
                #region Cuando Grava IEPS, Saca los porcentages de cada una de ellos
                // With IEPS, the label is shown and the IEPS line for gas and diesel is filled
                // only when that total is nonzero; otherwise that line is hidden.
                if (TotalExistEIEPS[2] == true)
                {
                    esta_visible = true;
                    lblDocIEPS.Visible = true;
                    if (TotalIepsGasDisel[2] != 0)
                    {
                        txtDocIEPSesp.Text = TotalIepsGasDisel[2].ToString("#,##0.00");
                    }
                    else
                    {
                        lblDocIEPSesp.Visible = false;
                        txtDocIEPSesp.Visible = false;
                    }
                    // The IEPS amount is written and coloured only when it is nonzero; otherwise
                    // its text box keeps its earlier contents.
                    if (TotalesPorcIEPS[2] != 0)
                    {

                        txtDocIEPS.Text = TotalesPorcIEPS[2].ToString("#,##0.00");
                        if (Decimal.Parse(txtDocIEPS.Text) < 0)
                        {
                            txtDocIEPS.ForeColor = System.Drawing.Color.Red;

                        }
                        else
                        {
                            txtDocIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row moves the IVA, ISR and IVA withheld rows up one step. It
                    // does not move itself, since it is hidden.
                    Doc_Ceja_IVA++;
                    Doc_Ceja_ISRRet++;
                    Doc_Ceja_IVARet++;
                    Fol_Ceja_IEPS++;
                    Fol_Ceja_IVA++;
                    Fol_Ceja_ISRRet++;
                    Fol_Ceja_IVARet++;
                    Cont_ceja++;
                    txtDocIEPS.Text = "0";
                    lblDocIEPS.Visible = false;
                    txtDocIEPS.Visible = false;
                }
                #endregion
                #region Si existe ISRRet, lo muestra
                // The ISR withheld label carries the rate as stored, without fixed decimals.
                if (TotalExistISRRetenido[2] == true)
                {
                    lblDocISRRet.Visible = true;
                    lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString() + "%:";
                    txtDocISRRet.Text = TotalesPorcISRRetenido[2].ToString("#,##0.00");
                    if (Decimal.Parse(txtDocISRRet.Text) < 0)
                    {
                        txtDocISRRet.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        txtDocISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Without ISR withheld, only the IVA withheld row below it moves up, besides
                    // the shared Cont_ceja block.
                    Doc_Ceja_IVARet++;
                    Cont_ceja++;
                    txtDocISRRet.Text = "0";
                    lblDocISRRet.Visible = false;
                    txtDocISRRet.Visible = false;
                }
                #endregion
                #region Si existe IVARet, lo muestra
                // The IVA withheld row is the last counted row, so hiding it only adds to
                // Cont_ceja.
                if (TotalExistIVARetenido[2] == true)
                {
                    lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";
                    txtDocIVARet.Text = TotalesPorcIVARetenido[2].ToString("#,##0.00");
                    if (Decimal.Parse(txtDocIVARet.Text) < 0)
                    {
                        txtDocIVARet.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        txtDocIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Example for Cont_ceja: with no discount, IEPS, ISR or IVA withheld,
                    // Cont_ceja reaches 4 and Doc_Ceja_IVA reaches 2, so the IVA row moves up
                    // 0.246.
                    Cont_ceja++;
                    txtDocIVARet.Text = "0";
                    lblDocIVARet.Visible = false;
                    txtDocIVARet.Visible = false;
                }

                #endregion

                #region Cantidad de productos
                // The document's item count is shown, then its counter is cleared so the next
                // document starts counting from zero.
                txtRegistrosDoc.Text = contArticulo[2].ToString();
                contArticulo[2] = 0;
                #endregion
                #region Corrimiento
                #region acomoda los lblDoc que pertenecien a IEPS
                // Locations are reduced from their current values, one 0.123 step per loop pass,
                // so n steps move a row up 0.123 × n.
                for (int i = 0; i < Doc_Ceja_IEPS; i++)
                {
                    lblDocIEPS.Location = new System.Drawing.PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - 0.123f);
                    txtDocIEPS.Location = new System.Drawing.PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - 0.123f);
                }
                #endregion

                #region acomoda los lblDoc que pertenecien a IVA
                for (int i = 0; i < Doc_Ceja_IVA; i++)
                {
                    lblDocIVA.Location = new System.Drawing.PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - 0.123f);
                    txtDocIVA.Location = new System.Drawing.PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - 0.123f);
                }
                #endregion

                #region acomoda los lblDoc que pertenecien a ISRRet
                for (int i = 0; i < Doc_Ceja_ISRRet; i++)
                {
                    lblDocISRRet.Location = new System.Drawing.PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - 0.123f);
                    txtDocISRRet.Location = new System.Drawing.PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - 0.123f);
                }
                #endregion
                #region acomoda los lblDoc que pertenecien a IVARet
                for (int i = 0; i < Doc_Ceja_IVARet; i++)
                {
                    lblDocIVARet.Location = new System.Drawing.PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - 0.123f);
                    txtDocIVARet.Location = new System.Drawing.PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - 0.123f);
                }
                #endregion
                #region acomoda el tamaño del footer de documento dependiendo de si hay renglones visibles
                // The base height is 0.9 when any amount row is shown and 0.8 otherwise. The
                // Cont_ceja loop then subtracts 0.12 per hidden row, so four hidden rows with
                // nothing visible leave 0.8 − 0.48 = 0.32.
                if (esta_visible == true)
                {
                    this.groupFooterDocumento.Height = 0.9f;
                }
                else
                {
                    this.groupFooterDocumento.Height = 0.8f;
                }

                #endregion
                #region acomoda los lblDoc y los datos dependiendo de las cejas asignadas
                // Each pass moves the exempt, rate 0, taxed, IEPS gas/diesel and total controls up
                // together, along with shrinking the footer.
                for (int i = 0; i < Cont_ceja; i++)
                {
                    groupFooterDocumento.Height = groupFooterDocumento.Height - 0.12f;
                    lblDocExento.Location = new System.Drawing.PointF(lblDocExento.Location.X, lblDocExento.Location.Y - 0.123f);
                    txtDocExento.Location = new System.Drawing.PointF(txtDocExento.Location.X, txtDocExento.Location.Y - 0.123f);
                    lblDocTasa0.Location = new System.Drawing.PointF(lblDocTasa0.Location.X, lblDocTasa0.Location.Y - 0.123f);
                    txtDocTasa0.Location = new System.Drawing.PointF(txtDocTasa0.Location.X, txtDocTasa0.Location.Y - 0.123f);
                    lblDocGravadoIVA.Location = new System.Drawing.PointF(lblDocGravadoIVA.Location.X, lblDocGravadoIVA.Location.Y - 0.123f);
                    txtDocGravado.Location = new System.Drawing.PointF(txtDocGravado.Location.X, txtDocGravado.Location.Y - 0.123f);
                    lblDocIEPSesp.Location = new System.Drawing.PointF(lblDocIEPSesp.Location.X, lblDocIEPSesp.Location.Y - 0.123f);
                    txtDocIEPSesp.Location = new System.Drawing.PointF(txtDocIEPSesp.Location.X, txtDocIEPSesp.Location.Y - 0.123f);
                    lblDocTotalGlobal.Location = new System.Drawing.PointF(lblDocTotalGlobal.Location.X, lblDocTotalGlobal.Location.Y - 0.123f);
                    txtDocTotalGlobal.Location = new System.Drawing.PointF(txtDocTotalGlobal.Location.X, txtDocTotalGlobal.Location.Y - 0.123f);
                }
                #endregion
                #endregion
                #region Si el primer parametro de la consulta es igual a 2 esconde
                // In this mode the footer is compared to the folio footer and hidden when it would
                // print the same figures twice.
                if (_parametros[0] == "2") // solo folios
                {
                    #region Obtiene los datos del folio
                    // The variable folio concatenates the document footer's texts and labels,
                    // including the comprobantes count.
                    string folio = txtDocExento.Text +
                        txtDocTasa0.Text +
                        txtDocGravado.Text +
                        txtDocIEPSesp.Text +
                        txtSubTotalGlobalDoc.Text +
                        txtDocDescGlobal.Text +
                        txtDocIEPS.Text +
                        txtDocIVA.Text +
                        txtDocISRRet.Text +
                        txtDocIVARet.Text +
                        txtDocTotalGlobal.Text +
                        txtRegistrosDoc.Text +
                        txtComprobantesDoc.Text +
                        txtCantidadDoc.Text +
                        lblDocDescGlobal.Text +
                        lblDocISRRet.Text +
                        lblDocIVARet.Text;


                    // The variable documento concatenates the folio footer's matching texts and
                    // labels in the same order; it has no comprobantes value.
                    string documento = txtFolExento.Text +
                        txtFolTasa0.Text +
                        txtFolGravado.Text +
                        txtFolIEPSesp.Text +
                        txtSubTotalGlobalFol.Text +
                        txtFolDescGlobal.Text +
                        txtFolIEPS.Text +
                        txtFolIVA.Text +
                        txtFolISRRet.Text +
                        txtFolIVARet.Text +
                        txtFolTotalGlobal.Text +
                        txtRegistrosFol.Text +
                        txtCantidadFol.Text +
                        lblFolDescGlobal.Text +
                        lblFolISRRet.Text +
                        lblFolIVARet.Text;
                    #endregion
                    #region Si la sumatoria son los mismos datos esconde el footer de documento
                    // The footer is hidden only when the folio footer is visible and the two
                    // concatenations match character for character.
                    if (groupFooterFolio.Visible == true && folio == documento)
                    {
                        groupFooterDocumento.Visible = false;
                    }
                }
                #endregion
                #region Reinicializar los valores
                // The reset runs only while this footer is visible, so a footer hidden as a
                // duplicate leaves its slot-2 totals in place.
                if (groupFooterDocumento.Visible == true)
                {
                    TotalesExentoIva[2] = 0;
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
                    TotalSumaVendedor[2] = 0;
                    TotalSumaTrabajador[2] = 0;
                    PorcentageSumaVendedor[2] = 0;
                    PorcentageSumaTrabajador[2] = 0;
                }
                #endregion
                // The total and subtotal are coloured on every format; parsing them requires
                // numeric text, so an empty or non-numeric value throws here.
                if (Decimal.Parse(txtDocTotalGlobal.Text) < 0)
                {
                    txtDocTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtDocTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                if (Decimal.Parse(txtSubTotalGlobalDoc.Text) < 0)
                {
                    txtSubTotalGlobalDoc.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSubTotalGlobalDoc.ForeColor = System.Drawing.Color.Black;
                }
                #endregion

            }
        }
    }
}
