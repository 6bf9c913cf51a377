/*
 * Formats a report's document-level group footer by reading slot 2 of the shared total arrays, for
 * each tax category, and showing or hiding its label and value pair. Each hidden row adds to
 * counters, and after all categories are checked those counters move later rows up and shrink the
 * footer. The footer may then be hidden when its rendered text matches the folio footer, or when
 * the document has a single voucher. Slot 2 accumulators are cleared only after they have been
 * displayed, so the counting steps must stay ahead of the moving steps and the reset must stay
 * after both.
 */
using System;
using System.Drawing;
using log4net;
using log4net.Config;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosCompras.
    /// </summary>
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Works only on instance state (the slot 2 arrays, the _parametros strings and the footer
        /// controls), and it leaves controls moved, resized and with changed visibility, which
        /// carry over to the next call.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // Each salto counter holds how many rows above a group of controls were hidden; every
            // unit later moves that group up by 0.155.
            int saltoExcentos     = 0;
            int saltoGravados     = 0;
            int saltoIEPSS        = 0;
            int saltoImpLoc       = 0;
            int saltoIVAS         = 0;
            int saltoTotalGlob    = 0;
            int saltoIsrRet = 0;
            int saltoIvaRet = 0;
            // Set when IEPS, exempt, zero rate or a taxed base that differs from the subtotal is
            // shown, and it picks the base footer height of 1.16 rather than 1.06.
            bool MuestraSubtotalGlobal = false;

            #region Mostrar Totales de Kilos
              textBox53.Visible = _mostrarTotalesKilos;
              textBox59.Visible = _mostrarTotalesKilos;
            #endregion
            
            #region Descuento global
                // When no global discount exists, every counter goes up, so every group that is
                // later moved rises one row to fill the gap.
                if (TotalExistDescuentoGlobal[2])
                {
                    lblDocDescGlobal.Visible = true;
                    // For example a percentage of 5 gives "Descuento Global 5.00%:".
                    lblDocDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[2].ToString("0.00") + "%:";
                }
                else
                {
                    saltoExcentos++;
                    saltoGravados++;
                    saltoIEPSS++;
                    saltoImpLoc++;
                    saltoIVAS++;
                    saltoTotalGlob++;
                    saltoIsrRet++;
                    saltoIvaRet++;
                    lblDocDescGlobal.Visible = false;
                    txtDocDescGlobal.Visible = false;
                }
            #endregion
            
            #region Mostrar IEPS
            if (TotalExistEIEPS[2])
            {
                MuestraSubtotalGlobal = true;
                lblDocIEPS.Visible = true;

                // The special IEPS row appears only for a nonzero amount; when hidden it is not
                // counted, and rows below it are not moved for it.
                if (TotalIepsGasDisel[2] != 0)
                {
                    txtDocIEPSesp.Text = TotalIepsGasDisel[2].ToString("#,##0.00");
                }
                else
                {
                    lblDocIEPSesp.Visible = false;
                    txtDocIEPSesp.Visible = false;
                }
                // With a zero IEPS total the value box keeps whatever text it already had.
                if (TotalesPorcIEPS[2] != 0)
                {
                    txtDocIEPS.Text = TotalesPorcIEPS[2].ToString("#,##0.00");
                    // Reparses the formatted text only to choose the colour, red for negative;
                    // decimal.Parse under the current culture accepts the group separators that
                    // "#,##0.00" produced.
                    if (decimal.Parse(txtDocIEPS.Text) < 0)
                    {
                        txtDocIEPS.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDocIEPS.ForeColor = Color.Black;
                    }
                }
            }
            else
            {
                // With no IEPS, the IVA, withheld ISR and withheld IVA pairs move up one row, and
                // the lower block moves up with them.
                saltoGravados++;
                saltoIEPSS++;
                saltoImpLoc++;
                saltoIVAS++;
                saltoTotalGlob++;
                saltoIsrRet++;
                saltoIvaRet++;
                txtDocIEPS.Text = "0";
                lblDocIEPS.Visible = false;
                txtDocIEPS.Visible = false;
            }
            #endregion
            
            #region Mostrar IVA Gravado
            if (TotalExistGravadoIva[2])
            {
                lblDocGravadoIVA.Visible = true;
                lblDocIVA.Visible = true;
                txtDocGravado.Visible = true;
                lblDocIVA.Text = "I.V.A. " + PorcentageGravadoIva[2].ToString("0.00") + "%:";
                txtDocGravado.Text = TotalesGravadoIva[2].ToString("#,##0.00");
                // Compared as formatted text, so a taxed base of "1,000.00" next to a subtotal of
                // "1,000.00" hides the base row as a repeat and leaves MuestraSubtotalGlobal
                // unchanged.
                if (txtSubTotalGlobalDoc.Text == txtDocGravado.Text)
                {
                    txtDocGravado.Visible = false;
                    lblDocGravadoIVA.Visible = false;
                }
                else
                {
                    MuestraSubtotalGlobal = true;
                }

                // txtDocIVA's text is not set here, so it must already hold a number when this
                // branch runs, or decimal.Parse throws.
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
                // Hidden values are set to "0" and still go into the Formato1 text used for the
                // duplicate check below.
                txtDocIVA.Text = "0";
                txtDocGravado.Text = "0";
                lblDocIVA.Visible = false;
                txtDocIVA.Visible = false;
                lblDocGravadoIVA.Visible = false;
                saltoGravados++;
                saltoIVAS++;
                saltoIEPSS++;
                saltoImpLoc++;
                saltoTotalGlob++;
                saltoIsrRet++;
                saltoIvaRet++;
            }
            #endregion
            
            #region Mostar IVA Exento
            // The exempt and zero rate blocks only show or hide their own pair and do not change
            // any counter.
            if (TotalExistExentoIva[2])
            {
                MuestraSubtotalGlobal = true;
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
            #endregion
            
            #region Mostrar Tasa 0
            if (TotalExistTasa0[2])
            {
                MuestraSubtotalGlobal = true;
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
            #endregion
            
            #region Mostrar ISR Retenido
            if (TotalExistISRRetenido[2])
            {
                lblDocISRRet.Visible = true;
                // The percentage uses the default ToString, unlike the fixed "0.00" used for the
                // discount and IVA labels.
                this.lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString() + "%:";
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
                // A hidden ISR row lifts the withheld IVA pair and the lower block by one row
                // each.
                saltoIvaRet++;
                saltoImpLoc++;
                txtDocISRRet.Text = "0";
                lblDocISRRet.Visible = false;
                txtDocISRRet.Visible = false;
            }
            #endregion
            
            #region Mostar IVA Retenido
            if (TotalExistIVARetenido[2])
            {
                // This branch sets text and colour but not Visible, so the pair keeps whatever
                // visibility an earlier call left.
                this.lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";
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
                saltoImpLoc++;
                txtDocIVARet.Text = "0";
                lblDocIVARet.Visible = false;
                txtDocIVARet.Visible = false;
            }
            #endregion

            // The item count is shown and then reset to zero, so the next document's count starts
            // over.
            txtRegistrosDoc.Text = contArticulo[2].ToString();
            contArticulo[2] = 0;
           

            int i = 0;
            // Each loop moves a label and value pair relative to its current Location; for
            // example, no discount and no IEPS give saltoGravados = 2, which lifts the IVA pair by
            // 0.31.
            for (i = 0; i < saltoExcentos; i++)
            {
                this.lblDocIEPS.Location = new PointF(this.lblDocIEPS.Location.X, this.lblDocIEPS.Location.Y - 0.155f);
                this.txtDocIEPS.Location = new PointF(this.txtDocIEPS.Location.X, this.txtDocIEPS.Location.Y - 0.155f);
            }

            i = 0;
            for (i = 0; i < saltoGravados; i++)
            {
                this.lblDocIVA.Location = new PointF(this.lblDocIVA.Location.X, this.lblDocIVA.Location.Y - 0.155f);
                this.txtDocIVA.Location = new PointF(this.txtDocIVA.Location.X, this.txtDocIVA.Location.Y - 0.155f);
            }

            i = 0;
            for (i = 0; i < saltoIsrRet; i++)
            {
                this.lblDocISRRet.Location = new PointF(this.lblDocISRRet.Location.X, this.lblDocISRRet.Location.Y - 0.155f);
                this.txtDocISRRet.Location = new PointF(this.txtDocISRRet.Location.X, this.txtDocISRRet.Location.Y - 0.155f);
            }

            i = 0;
            for (i = 0; i < saltoIvaRet; i++)
            {
                this.lblDocIVARet.Location = new PointF(this.lblDocIVARet.Location.X, this.lblDocIVARet.Location.Y - 0.155f);
                this.txtDocIVARet.Location = new PointF(this.txtDocIVARet.Location.X, this.txtDocIVARet.Location.Y - 0.155f);
            }

            // The height is set to an absolute base here, before the relative reductions below.
            if (MuestraSubtotalGlobal == true)
            {
                groupFooterDocumento.Height = 1.16f;
            }
            else
            {
                groupFooterDocumento.Height = 1.06f;
            }

            // Each hidden row shrinks the footer by 0.13 and moves the lower block up by 0.155;
            // for example, exempt present but no discount, IEPS, taxed base, ISR or withheld IVA
            // gives saltoImpLoc = 5 and a height of 1.16 - 0.65 = 0.51.
            i = 0;
            for (i = 0; i < saltoImpLoc; i++)
            {
                this.groupFooterDocumento.Height = this.groupFooterDocumento.Height - 0.13f;
                this.lblDocExento.Location = new PointF(this.lblDocExento.Location.X, this.lblDocExento.Location.Y - 0.155f);
                this.txtDocExento.Location = new PointF(this.txtDocExento.Location.X, this.txtDocExento.Location.Y - 0.155f);
                this.lblDocTasa0.Location = new PointF(this.lblDocTasa0.Location.X, this.lblDocTasa0.Location.Y - 0.155f);
                this.txtDocTasa0.Location = new PointF(this.txtDocTasa0.Location.X, this.txtDocTasa0.Location.Y - 0.155f);
                this.lblDocGravadoIVA.Location = new PointF(this.lblDocGravadoIVA.Location.X, this.lblDocGravadoIVA.Location.Y - 0.155f);
                this.txtDocGravado.Location = new PointF(this.txtDocGravado.Location.X, this.txtDocGravado.Location.Y - 0.155f);
                this.lblDocIEPSesp.Location = new PointF(this.lblDocIEPSesp.Location.X, this.lblDocIEPSesp.Location.Y - 0.155f);
                this.txtDocIEPSesp.Location = new PointF(this.txtDocIEPSesp.Location.X, this.txtDocIEPSesp.Location.Y - 0.155f);
                this.lblDocTotalGlobal.Location = new PointF(this.lblDocTotalGlobal.Location.X, this.lblDocTotalGlobal.Location.Y - 0.155f);
                this.txtDocTotalGlobal.Location = new PointF(this.txtDocTotalGlobal.Location.X, this.txtDocTotalGlobal.Location.Y - 0.155f);
            }

            {
                string Formato1 = "";
                string Formato2 = "";
                // Only when _parametros[0] is "1" or "2" are all values and labels of the document
                // footer and the folio footer joined into strings, and an identical result with a
                // visible folio footer hides the document footer as a repeat.
                if (_parametros[0] == "2" || _parametros[0] == "1")
                {
                    Formato1 = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text
                        + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text + txtCantidadDoc.Text + lblDocDescGlobal.Text
                        + lblDocISRRet.Text + lblDocIVARet.Text;

                    Formato2 = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text
                         + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text
                         + lblFolISRRet.Text + lblFolIVARet.Text;

                    if (groupFooterFolio.Visible == true && Formato1 == Formato2)
                    {
                        groupFooterDocumento.Visible = false;
                    }
                }
            }


            // Actualizar el arreglo donde se guardan los totales
            if (groupFooterDocumento.Visible)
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

                // The percentage totals and rates are cleared here as well, so the next document's
                // labels start from zero.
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

            // Both values must be numeric text here, because decimal.Parse throws FormatException
            // otherwise; negative values are shown in red.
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
            // This check runs after the reset above, so a footer hidden for a single voucher has
            // already had its slot 2 totals cleared.
            if (this.txtComprobantesDoc.Text == "1")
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


                // With exactly one voucher ("1"), the count and subtotal boxes and the footer are
                // hidden, and every row is lifted one more row, 0.155, while the footer shrinks by
                // 0.14.
                this.groupFooterDocumento.Visible = false;
                this.lblDocDescGlobal.Location = new PointF(this.lblDocDescGlobal.Location.X, this.lblDocDescGlobal.Location.Y - 0.155f);
                this.txtDocDescGlobal.Location = new PointF(this.txtDocDescGlobal.Location.X, this.txtDocDescGlobal.Location.Y - 0.155f);
                this.lblDocIEPS.Location = new PointF(this.lblDocIEPS.Location.X, this.lblDocIEPS.Location.Y - 0.155f);
                this.txtDocIEPS.Location = new PointF(this.txtDocIEPS.Location.X, this.txtDocIEPS.Location.Y - 0.155f);
                this.lblDocIVA.Location = new PointF(this.lblDocIVA.Location.X, this.lblDocIVA.Location.Y - 0.155f);
                this.txtDocIVA.Location = new PointF(this.txtDocIVA.Location.X, this.txtDocIVA.Location.Y - 0.155f);
                this.lblDocISRRet.Location = new PointF(this.lblDocISRRet.Location.X, this.lblDocISRRet.Location.Y - 0.155f);
                this.txtDocISRRet.Location = new PointF(this.txtDocISRRet.Location.X, this.txtDocISRRet.Location.Y - 0.155f);
                this.lblDocIVARet.Location = new PointF(this.lblDocIVARet.Location.X, this.lblDocIVARet.Location.Y - 0.155f);
                this.txtDocIVARet.Location = new PointF(this.txtDocIVARet.Location.X, this.txtDocIVARet.Location.Y - 0.155f);
                this.groupFooterDocumento.Height = this.groupFooterDocumento.Height - 0.14f;
                this.lblDocTotalGlobal.Location = new PointF(this.lblDocTotalGlobal.Location.X, this.lblDocTotalGlobal.Location.Y - 0.155f);
                this.txtDocTotalGlobal.Location = new PointF(this.txtDocTotalGlobal.Location.X, this.txtDocTotalGlobal.Location.Y - 0.155f);
                this.lblDocExento.Location = new PointF(this.lblDocExento.Location.X, this.lblDocExento.Location.Y - 0.155f);
                this.txtDocExento.Location = new PointF(this.txtDocExento.Location.X, this.txtDocExento.Location.Y - 0.155f);
                this.lblDocTasa0.Location = new PointF(this.lblDocTasa0.Location.X, this.lblDocTasa0.Location.Y - 0.155f);
                this.txtDocTasa0.Location = new PointF(this.txtDocTasa0.Location.X, this.txtDocTasa0.Location.Y - 0.155f);
                this.lblDocGravadoIVA.Location = new PointF(this.lblDocGravadoIVA.Location.X, this.lblDocGravadoIVA.Location.Y - 0.155f);
                this.txtDocGravado.Location = new PointF(this.txtDocGravado.Location.X, this.txtDocGravado.Location.Y - 0.155f);
                this.lblDocIEPSesp.Location = new PointF(this.lblDocIEPSesp.Location.X, this.lblDocIEPSesp.Location.Y - 0.155f);
                this.txtDocIEPSesp.Location = new PointF(this.txtDocIEPSesp.Location.X, this.txtDocIEPSesp.Location.Y - 0.155f);

            }
            else
            {
                textBox36.Visible = true;
                textBox35.Visible = true;
                textBox34.Visible = true;
                textBox353.Visible = true;
                textBox89.Visible = true;
                txtComprobantesDoc.Visible = true;
                textBox379.Visible = true;
                txtRegistrosDoc.Visible = true;
                textBox121.Visible = true;
                // The footer is shown again only when the trimmed _parametros[2] is "1"; otherwise
                // it keeps whatever visibility the duplicate check or an earlier call set.
                if (_parametros[2].ToString().Trim() == "1")
                    this.groupFooterDocumento.Visible = true;
                txtCantidadDoc.Visible = true;
                txtSubTotalGlobalDoc.Visible = true;
            }


        }
    }
}
