/*
 * Fills in and lays out the date-group footer of the sales-document verification report in
 * groupFooterFecha_Format. It reads running tax totals, presence flags and rates from slot 6 of
 * the report's shared arrays. For each tax line it shows or hides the label and value. It counts
 * the hidden rows in several counters, then moves later rows up and shrinks the section by those
 * counts. In mode "2" the footer is hidden when its text matches the folio footer. It then writes
 * the record count, clears the slot-6 accumulators if the footer stays visible, and paints
 * negative amounts red.
 */
using System;
using System.Drawing;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{
        #region View (*.cs) event handlers

        /// <summary>
        /// Every amount here comes from index 6 of the shared arrays, so each of them must hold at
        /// least seven elements; this method reads those slots and then, when the footer stays
        /// visible, zeroes them.
        /// </summary>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            // Each counter counts hidden tax rows for a different block of controls, and that
            // block moves up 0.155 per count. t counts only the discount row. t2 and t5 count the
            // discount and IEPS rows. t7 adds ISR withheld, and t4 adds VAT withheld as well.
            int t = 0;//VARIABLE que cuenta los espacios en blanco por impuesto
            int t2 = 0;
            int t4 = 0;
            int t5 = 0;
            int t7 = 0;
            // Becomes true when an exempt, rate-0, IEPS or differing taxed-amount line is shown;
            // it selects the 1.1 base height instead of 1.0.
            bool imprimirLinea = false;

            // This runs before the visibility check, so the kilogram totals follow
            // mostrarTotalesKilos even when the date header or footer is hidden.
            this.textBox303.Visible = this.mostrarTotalesKilos;
            this.textBox304.Visible = this.mostrarTotalesKilos;
            // All layout, comparison and clearing below runs only when both the date header and
            // footer are visible; otherwise the slot-6 totals are left untouched.
            if (this.groupHeaderFecha.Visible == true && this.groupFooterFecha.Visible == true)
            {
                // With no global discount its row is hidden and all five counters grow by one, so
                // every later block moves up.
                if (TotalExistDescuentoGlobal[6] == true)
                {
                    this.lblFecDescGlobal.Visible = true;
                    // The percentage uses default ToString formatting, not the "0.00" pattern used
                    // for the VAT rate.
                    this.lblFecDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[6].ToString() + "%:";
                }
                else
                {
                    t = t + 1;
                    t2 = t2 + 1;
                    t4 = t4 + 1;
                    t5 = t5 + 1;
                    t7 = t7 + 1;
                    this.lblFecDescGlobal.Visible = false;
                    this.txtFecDescGlobal.Visible = false;
                    this.textBox86.Visible = false;
                }
                // Hiding the exempt or rate-0 rows adds to no counter, so no other controls move
                // when they are absent.
                if (TotalExistExentoIva[6] == true)
                {
                    imprimirLinea = true;
                    this.lblFecExento.Visible = true;
                    this.txtFecExento.Visible = true;
                    this.txtFecExento.Text = this.TotalesExentoIva[6].ToString("#,##0.00");
                    // The colour test parses the text just produced with "#,##0.00". Both steps
                    // use the current culture, so the group separators round-trip: for example,
                    // -1,234.50 parses back to -1234.50 and turns red.
                    if (decimal.Parse(this.txtFecExento.Text) < 0)
                    {
                        this.txtFecExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // The "0" written here becomes part of the Fecha string compared with the
                    // folio footer below.
                    this.txtFecExento.Text = Convert.ToString(0);
                    this.txtFecExento.Visible = false;
                    this.lblFecExento.Visible = false;
                }
                if (TotalExistTasa0[6] == true)
                {
                    imprimirLinea = true;
                    this.lblFecTasa0.Visible = true;
                    this.txtFecTasa0.Visible = true;
                    this.txtFecTasa0.Text = this.TotalesTasa0[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecTasa0.Text) < 0)
                    {
                        this.txtFecTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.lblFecTasa0.Visible = false;
                    this.txtFecTasa0.Text = Convert.ToString(0);
                    this.txtFecTasa0.Visible = false;
                }
                // This branch also makes the folio-footer controls lblFolIVA and txtFolGravado
                // visible.
                if (TotalExistGravadoIva[6] == true)
                {
                    this.lblFecGravadoIVA.Visible = true;
                    this.lblFolIVA.Visible = true;
                    this.txtFolGravado.Visible = true;
                    this.lblFecIVA.Text = "I.V.A. " + this.PorcentageGravadoIva[6].ToString("0.00") + "%:";
                    this.txtFecGravado.Text = this.TotalesGravadoIva[6].ToString("#,##0.00");
                    // When the taxed amount matches the subtotal text exactly (for example, both
                    // "1,000.00"), the separate taxed line is hidden and does not set
                    // imprimirLinea. The VAT amount is still written.
                    if (this.txtSubTotalGlobalFec.Text == this.txtFecGravado.Text)
                    {
                        this.txtFecGravado.Visible = false;
                        this.lblFecGravadoIVA.Visible = false;
                    }
                    else
                    {
                        imprimirLinea = true;
                    }
                    this.txtFecIVA.Text = this.TotalesPorcGravadoIva[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecIVA.Text) < 0)
                    {
                        this.txtFecIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // An absent VAT hides the rate line but adds to no counter, so later rows
                    // shift only for a missing discount, IEPS or withheld tax.
                    this.txtFecIVA.Text = Convert.ToString(0);
                    this.txtFecGravado.Text = Convert.ToString(0);
                    this.lblFecIVA.Visible = false;
                    this.txtFecIVA.Visible = false;
                }
                // The special fuel IEPS line shows only when TotalIepsGasDisel is nonzero. The
                // IEPS amount is written only when TotalesPorcIEPS is nonzero; if that amount is
                // zero, txtFecIEPS keeps its current text and colour.
                if (TotalExistEIEPS[6] == true)
                {
                    imprimirLinea = true;
                    this.lblFecIEPS.Visible = true;
                    if (this.TotalIepsGasDisel[6] != 0)
                    {
                        this.txtFecIEPSesp.Text = this.TotalIepsGasDisel[6].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblFecIEPSesp.Visible = false;
                        this.txtFecIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[6] != 0)
                    {
                        this.txtFecIEPS.Text = this.TotalesPorcIEPS[6].ToString("#,##0.00");
                        if (decimal.Parse(this.txtFecIEPS.Text) < 0)
                        {
                            this.txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            this.txtFecIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS moves every block from the VAT row down, but not the IEPS row
                    // itself, so t is left unchanged.
                    t2 = t2 + 1;
                    t4 = t4 + 1;
                    t5 = t5 + 1;
                    t7 = t7 + 1;
                    this.txtFecIEPS.Text = Convert.ToString(0);
                    this.lblFecIEPS.Visible = false;
                    this.txtFecIEPS.Visible = false;
                    this.textBox88.Visible = false;
                }
                if (TotalExistISRRetenido[6] == true)
                {
                    this.lblFecISRRet.Visible = true;
                    this.lblFecISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[6].ToString() + "%:";
                    this.txtFecISRRet.Text = this.TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecISRRet.Text) < 0)
                    {
                        this.txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no ISR withheld, only the VAT-withheld block (t7) and the lower block
                    // (t4) move up; t2 and t5 are unchanged.
                    t7 = t7 + 1;
                    t4 = t4 + 1;
                    this.txtFecISRRet.Text = Convert.ToString(0);
                    this.lblFecISRRet.Visible = false;
                    this.txtFecISRRet.Visible = false;
                    this.textBox90.Visible = false;
                }
                if (TotalExistIVARetenido[6] == true)
                {
                    this.lblFecIVARet.Text = "IVA Retenido " + this.PorcentageIVARetenido[6].ToString() + "%:";
                    this.txtFecIVARet.Text = this.TotalesPorcIVARetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecIVARet.Text) < 0)
                    {
                        this.txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing VAT withheld raises only t4, which moves the lower block and
                    // shrinks the section.
                    t4 = t4 + 1;
                    this.txtFecIVARet.Text = Convert.ToString(0);
                    this.lblFecIVARet.Visible = false;
                    this.txtFecIVARet.Visible = false;
                    this.textBox91.Visible = false;
                }
                // Each loop moves its controls up 0.155 per counted row from their current
                // Location. For example, t2 = 2 lifts the VAT label, its value and textBox21 by
                // 0.31.
                for (int b = 0; b < t; b++)//CUENTA Y REUBICA LOS COMPONENTES
                {
                    this.lblFecIEPS.Location = new System.Drawing.PointF(this.lblFecIEPS.Location.X, (float)(this.lblFecIEPS.Location.Y - 0.155));
                    this.txtFecIEPS.Location = new System.Drawing.PointF(this.txtFecIEPS.Location.X, (float)(this.txtFecIEPS.Location.Y - 0.155)); 
                }
                for (int b = 0; b < t2; b++)//CUENTA Y REUBICA LOS COMPONENTES
                {
                    this.lblFecIVA.Location = new System.Drawing.PointF(this.lblFecIVA.Location.X, (float)(this.lblFecIVA.Location.Y - 0.155));
                    this.txtFecIVA.Location = new System.Drawing.PointF(this.txtFecIVA.Location.X, (float)(this.txtFecIVA.Location.Y - 0.155));
                    this.textBox21.Location = new System.Drawing.PointF(this.textBox21.Location.X, (float)(this.textBox21.Location.Y - 0.155));
                }
                for (int b = 0; b < t5; b++)//CUENTA Y REUBICA LOS COMPONENTES
                {
                    this.lblFecISRRet.Location = new System.Drawing.PointF(this.lblFecISRRet.Location.X, (float)(this.lblFecISRRet.Location.Y - 0.155));
                    this.txtFecISRRet.Location = new System.Drawing.PointF(this.txtFecISRRet.Location.X, (float)(this.txtFecISRRet.Location.Y - 0.155));
                }
                for (int b = 0; b < t7; b++)//CUENTA Y REUBICA LOS COMPONENTES
                {
                    this.lblFecIVARet.Location = new System.Drawing.PointF(this.lblFecIVARet.Location.X, (float)(this.lblFecIVARet.Location.Y - 0.155));
                    this.txtFecIVARet.Location = new System.Drawing.PointF(this.txtFecIVARet.Location.X, (float)(this.txtFecIVARet.Location.Y - 0.155));   
                }
                // The height is set from a fixed base before the shrink loop, so the result
                // depends only on this group's flags and not on the previous height.
                if (imprimirLinea == true)
                {
                    this.groupFooterFecha.Height = (float)1.1;
                    
                }
                else
                {
                    this.groupFooterFecha.Height = (float)1.0;

                }
                // Example: no discount, no IEPS, ISR present and VAT withheld absent gives t4 = 3.
                // The footer then shrinks from 1.1 by 3 × 0.12 to about 0.74, and the exempt,
                // rate-0, taxed, special IEPS and total rows rise by 0.465.
                for (int i = 0; i < t4; i++)
                {
                    this.groupFooterFecha.Height = (float)this.groupFooterFecha.Height - (float)0.12;
                    this.lblFecExento.Location = new System.Drawing.PointF(this.lblFecExento.Location.X, (float)(this.lblFecExento.Location.Y - 0.155));
                    this.txtFecExento.Location = new System.Drawing.PointF(this.txtFecExento.Location.X, (float)(this.txtFecExento.Location.Y - 0.155));

                    this.lblFecTasa0.Location = new System.Drawing.PointF(this.lblFecTasa0.Location.X, (float)(this.lblFecTasa0.Location.Y - 0.155));
                    this.txtFecTasa0.Location = new System.Drawing.PointF(this.txtFecTasa0.Location.X, (float)(this.txtFecTasa0.Location.Y - 0.155));

                    this.lblFecGravadoIVA.Location = new System.Drawing.PointF(this.lblFecGravadoIVA.Location.X, (float)(this.lblFecGravadoIVA.Location.Y - 0.155));
                    this.txtFecGravado.Location = new System.Drawing.PointF(this.txtFecGravado.Location.X, (float)(this.txtFecGravado.Location.Y - 0.155));

                    this.lblFecIEPSesp.Location = new System.Drawing.PointF(this.lblFecIEPSesp.Location.X, (float)(this.lblFecIEPSesp.Location.Y - 0.155));
                    this.txtFecIEPSesp.Location = new System.Drawing.PointF(this.txtFecIEPSesp.Location.X, (float)(this.txtFecIEPSesp.Location.Y - 0.155));

                    this.lblFecTotalGlobal.Location = new System.Drawing.PointF(this.lblFecTotalGlobal.Location.X, (float)(this.lblFecTotalGlobal.Location.Y - 0.155));
                    this.txtFecTotalGlobal.Location = new System.Drawing.PointF(this.txtFecTotalGlobal.Location.X, (float)(this.txtFecTotalGlobal.Location.Y - 0.155));
                    this.textBox23.Location = new System.Drawing.PointF(this.textBox23.Location.X, (float)(this.textBox23.Location.Y - 0.155));
                }

                // In mode "2" the date footer is dropped when the folio footer is visible and both
                // show the same text across all the listed fields, so the same totals do not print
                // twice.
                if (this._parametros[0] == "2")
                {
                    // The fields are joined with no separator, so the test compares whole
                    // concatenated strings. txtRegistrosFec still holds its earlier value here,
                    // because it is updated only after this block.
                    string Fecha = this.txtFecExento.Text + 
                     this.txtFecTasa0.Text + 
                     this.txtFecGravado.Text +
                     this.txtFecIEPSesp.Text +
                     this.txtSubTotalGlobalFec.Text +
                     this.txtFecDescGlobal.Text +
                     this.txtFecIEPS.Text +
                     this.txtFecIVA.Text +
                     this.txtFecISRRet.Text +
                     this.txtFecIVARet.Text +
                     this.txtFecTotalGlobal.Text +
                     this.txtRegistrosFec.Text +
                     this.txtCantidadFec.Text +
                     this.lblFecDescGlobal.Text +
                     this.lblFecISRRet.Text +
                     this.lblFecIVARet.Text;
                    string Folio = this.txtFolExento.Text + 
                     this.txtFolTasa0.Text + 
                     this.txtFolGravado.Text +
                     this.txtFolIEPSesp.Text +
                     this.txtSubTotalGlobalFol.Text +
                     this.txtFolDescGlobal.Text +
                     this.txtFolIEPS.Text +
                     this.txtFolIVA.Text +
                     this.txtFolISRRet.Text +
                     this.txtFolIVARet.Text +
                     this.txtFolTotalGlobal.Text +
                     this.txtRegistrosFol.Text +
                     this.txtCantidadFol.Text +
                     this.lblFolDescGlobal.Text +
                     this.lblFolISRRet.Text +
                     this.lblFolIVARet.Text;
                    // Hiding the footer here also skips the clearing below, so the slot-6 totals,
                    // flags and rates keep their values.
                    if (this.groupFooterFolio.Visible == true && Fecha == Folio)
                    {
                        this.groupFooterFecha.Visible = false;
                    }
                }
                // The record count is shown and its counter reset for every group processed here,
                // even when the footer was just hidden.
                this.txtRegistrosFec.Text = this.contArticulo[6].ToString();
                contArticulo[6] = 0;
                // Resets the amounts, presence flags, computed tax amounts and rates in slot 6.
                // TotalIepsGasDisel and the global-discount arrays are not among the values reset.
                if (this.groupFooterFecha.Visible == true)//Limpia variables
                {
                    this.TotalesExentoIva[6] = 0;
                    this.TotalesTasa0[6] = 0;
                    this.TotalesGravadoIva[6] = 0;
                    this.TotalesIEPS[6] = 0;
                    this.TotalesImpuestoLocal[6] = 0;
                    this.TotalesISRRetenido[6] = 0;
                    this.TotalesIVARetenido[6] = 0;

                    this.TotalExistExentoIva[6] = false;
                    this.TotalExistTasa0[6] = false;
                    this.TotalExistGravadoIva[6] = false;
                    this.TotalExistEIEPS[6] = false;
                    this.TotalExistImpuestoLocal[6] = false;
                    this.TotalExistISRRetenido[6] = false;
                    this.TotalExistIVARetenido[6] = false;

                    this.TotalesPorcGravadoIva[6] = 0;
                    this.TotalesPorcIEPS[6] = 0;
                    this.TotalesPorcImpuestoLocal[6] = 0;
                    this.TotalesPorcISRRetenido[6] = 0;
                    this.TotalesPorcIVARetenido[6] = 0;

                    this.PorcentageGravadoIva[6] = 0;
                    this.PorcentageIEPS[6] = 0;
                    this.PorcentageImpuestoLocal[6] = 0;
                    this.PorcentageISRRetenido[6] = 0;
                    this.PorcentageIVARetenido[6] = 0;

                }
                // The null checks guard decimal.Parse, which throws on null. Any non-null text
                // must still parse as a decimal in the current culture, or the format handler
                // throws.
                if (this.txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(this.txtFecTotalGlobal.Text) < 0)
                    {
                        this.txtFecTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                if (this.txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(this.txtSubTotalGlobalFec.Text) < 0)
                    {
                        this.txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Black;
                    }
                // The VAT and IEPS colours are computed again here, so the final colour matches
                // the text after any "0" defaults set above.
                if (this.txtFecIVA.Text != null)
                    if (decimal.Parse(this.txtFecIVA.Text) < 0)
                    {
                        this.txtFecIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecIVA.ForeColor = System.Drawing.Color.Black;
                    }
                if (this.txtFecIEPS.Text != null)
                    if (decimal.Parse(this.txtFecIEPS.Text) < 0)
                    {
                        this.txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                if (this.txtFecISRRet.Text != null)
                    if (decimal.Parse(this.txtFecISRRet.Text) < 0)
                    {
                        this.txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                // The VAT-withheld colour is also set here for the "0" default text, which parses
                // to zero and shows black.
                if (this.txtFecIVARet.Text != null)
                    if (decimal.Parse(this.txtFecIVARet.Text) < 0)
                    {
                        this.txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtFecIVARet.ForeColor = System.Drawing.Color.Black;
                    }
            }
        }

		#endregion View (*.cs) event handlers
	}
}
