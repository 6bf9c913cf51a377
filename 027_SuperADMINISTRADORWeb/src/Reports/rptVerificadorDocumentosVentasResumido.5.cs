/*
 * Formats the per-worker footer of a summarized sales-document report from running totals kept in
 * shared arrays, where index 11 is this group's slot. For each tax category it either shows the
 * label and amount, formatted as "#,##0.00" and painted red when negative, or hides the row and
 * counts it. Those counts then move later controls up 0.155 per hidden row and shrink the band
 * 0.12 per counted row. The finished footer is compared with the folio footer's controls and
 * hidden when both read the same. Only a footer that stays visible clears the slot-11
 * accumulators, so the next worker starts from zero.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasResumido.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs when the report engine formats the worker footer. It needs the slot-11 totals,
        /// flags and percentages to have been filled while the group's rows were processed, and it
        /// reads the folio footer's current text for the comparison near the end.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            // Each counter tallies hidden rows for one set of controls. cont moves only the IEPS
            // row, cont1 the IVA row, cont6 the ISR retained row, cont7 the IVA retained row, and
            // cont5 the exempt, zero-rate, taxed, special IEPS and total rows plus the band
            // height.
            int cont = 0;
            int cont1 = 0;
            int cont2 = 0;
            int cont3 = 0;
            int cont4 = 0;
            int cont5 = 0;
            int cont6 = 0;
            int cont7 = 0;
            // Set when exempt, zero-rate, IEPS, or a taxed base that differs from the subtotal is
            // present; it picks the taller starting band height.
            bool bExiste = false;
            
            // Both header and footer must be visible. Otherwise nothing is formatted, moved or
            // reset, and the slot-11 accumulators keep growing.
            if (groupFooterTrabajador.Visible == true && groupHeaderTrabajador.Visible == true)
            {
                // With no global discount its row is hidden, so one is added to every counter and
                // every shifted control later moves one step up.
                if (TotalExistDescuentoGlobal[11] == true)
                {
                    lblTraDescGlobal.Visible = true;
                    // The percentage uses default ToString formatting, unlike the "0.00" used for
                    // the IVA rate.
                    lblTraDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[11].ToString() + "%:";
                }
                else
                {
                    cont++;
                    cont1++;
                    cont2++;
                    cont3++;
                    cont4++;
                    cont6++;
                    cont7++;
                    cont5++;
                    lblTraDescGlobal.Visible = false;
                    txtTraDescGlobal.Visible = false;
                    textBox63.Visible = false;
                }
                // Exempt amount: shown with its label when flagged, else hidden.
                if (TotalExistExentoIva[11] == true )
                { 
                    bExiste = true;
                    lblTraExento.Visible = true; 
                    txtTraExento.Visible = true;
                    txtTraExento.Text  = (TotalesExentoIva[11]).ToString("#,##0.00");
                    // The sign test re-parses the formatted text rather than the stored total, so
                    // an amount that rounds to 0.00 parses as zero and stays black.
                    if (decimal.Parse(txtTraExento.Text) < 0)
                    {
                        txtTraExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraExento.ForeColor = System.Drawing.Color.Black;
                    }
                }  
                else
                { 
                    // A hidden row gets "0" so the concatenated footer text compared below holds a
                    // fixed value for it.
                    txtTraExento.Text ="0"; 
                    txtTraExento.Visible = false;
                    lblTraExento.Visible = false;
                }
                if (TotalExistTasa0[11] == true)
                { 
                    bExiste = true;
                    lblTraTasa0.Visible = true;
                    txtTraTasa0.Visible = true;
                    txtTraTasa0.Text = (TotalesTasa0[11]).ToString("#,##0.00");
                    if (decimal.Parse(txtTraTasa0.Text) < 0)
                    {
                        txtTraTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }  
                else
                {
                    lblTraTasa0.Visible = false;
                    txtTraTasa0.Text ="0"; 
                    txtTraTasa0.Visible = false;
                }

                // Taxed base and its IVA. The rate label is fixed to two decimals, for example 16
                // becomes "I.V.A. 16.00%:".
                if (TotalExistGravadoIva[11] == true )
                { 
                    lblTraGravadoIVA.Visible = true;
                    lblTraIVA.Visible = true;
                    txtTraGravado.Visible = true;
                    lblTraIVA.Text = "I.V.A. " + PorcentageGravadoIva[11].ToString("0.00") + "%:";
                    txtTraGravado.Text =(TotalesGravadoIva[11]).ToString("#,##0.00");
                    // When the taxed base prints exactly as the subtotal, only the base label and
                    // amount are hidden; the IVA row still shows and this category does not set
                    // bExiste. For example, subtotal 1,000.00 and taxed 1,000.00 hides the base
                    // row.
                    if (txtSubTotalGlobalTra.Text == txtTraGravado.Text)
                    {
                        txtTraGravado.Visible = false;
                        lblTraGravadoIVA.Visible = false;
                    }
                    else
                    {
                        bExiste = true;
                    }
                    txtTraIVA.Text = (TotalesPorcGravadoIva[11]).ToString("#,##0.00");
                    if (decimal.Parse(txtTraIVA.Text) < 0)
                    {
                        txtTraIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }  
                else
                { 
                    // Zero text keeps the later decimal.Parse of txtTraIVA numeric when the row is
                    // hidden.
                    txtTraIVA.Text = "0";
                    txtTraGravado.Text = "0";
                    lblTraIVA.Visible = false;
                    txtTraIVA.Visible = false;
                    lblTraGravadoIVA.Visible = false;
                }
                // IEPS sets bExiste even when both its amounts are zero. The TotalIepsGasDisel row
                // is filled only when that total is nonzero, else both its controls are hidden.
                if (TotalExistEIEPS[11] == true)
                {
                    bExiste = true;
                    lblTraIEPS.Visible = true;
                    if (TotalIepsGasDisel[11] != 0)
                    {
                        txtTraIEPSesp.Text = (TotalIepsGasDisel[11]).ToString("#,##0.00");
                    }
                    else
                    {
                        lblTraIEPSesp.Visible = false;
                        txtTraIEPSesp.Visible = false;
                    }
                    // When the IEPS total is zero, txtTraIEPS is not written here and keeps
                    // whatever text it already holds.
                    if (TotalesPorcIEPS[11] != 0)
                    {
                        txtTraIEPS.Text = (TotalesPorcIEPS[11]).ToString("#,##0.00");
                        if (decimal.Parse(txtTraIEPS.Text) < 0)
                        {
                            txtTraIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtTraIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row adds one to every counter except cont, because cont only
                    // moves the IEPS row itself.
                    cont1++;
                    cont2++;
                    cont3++;
                    cont4++;
                    cont6++;
                    cont7++;
                    cont5++;
                    txtTraIEPS.Text = "0";
                    lblTraIEPS.Visible = false;
                    txtTraIEPS.Visible = false;
                    textBox64.Visible = false;
                }
                // ISR retained shows its rate in the label and the amount in two-decimal form.
                if (TotalExistISRRetenido[11] == true)
                {
                    lblTraISRRet.Visible = true;
                    lblTraISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[11].ToString() + "%:";
                    txtTraISRRet.Text = (TotalesPorcISRRetenido[11]).ToString("#,##0.00");
                    if (decimal.Parse(txtTraISRRet.Text) < 0)
                    {
                        txtTraISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Missing ISR retained only moves the IVA retained row (cont7) and the bottom
                    // group with the band height (cont5).
                    cont7++;
                    cont5++;
                    txtTraISRRet.Text = "0";
                    lblTraISRRet.Visible = false;
                    txtTraISRRet.Visible = false;
                    textBox66.Visible = false;
                }
                if (TotalExistIVARetenido[11] == true)
                {
                    // The label carries the rate with default ToString formatting, as for ISR
                    // retained.
                    lblTraIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[11].ToString() + "%:";
                    txtTraIVARet.Text = (TotalesPorcIVARetenido[11]).ToString("#,##0.00");
                    if (decimal.Parse(txtTraIVARet.Text) < 0)
                    {
                        txtTraIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Missing IVA retained only affects cont5.
                    cont5++;
                    txtTraIVARet.Text = "0";
                    lblTraIVARet.Visible = false;
                    txtTraIVARet.Visible = false;
                    textBox68.Visible = false;
                }

                // The record count is shown and reset to zero at once, whether or not the footer
                // ends up hidden, unlike the tax accumulators below.
                txtRegistrosTra.Text = contArticulo[11].ToString();
                contArticulo[11] = 0;


                // Each move subtracts from the control's current Location, 0.155 per counted row.
                // With no discount and no IEPS, cont is 1 and cont1 is 2, so the IEPS row rises
                // 0.155 and the IVA row rises 0.31.
                for (int i = 0; i < cont; i++)
                {
                    lblTraIEPS.Location = new System.Drawing.PointF(lblTraIEPS.Location.X, lblTraIEPS.Location.Y - 0.155f);
                    txtTraIEPS.Location = new System.Drawing.PointF(txtTraIEPS.Location.X, txtTraIEPS.Location.Y - 0.155f);
                }
                for (int i = 0; i < cont1; i++)
                {
                    lblTraIVA.Location = new System.Drawing.PointF(lblTraIVA.Location.X, lblTraIVA.Location.Y - 0.155f);
                    txtTraIVA.Location = new System.Drawing.PointF(txtTraIVA.Location.X, txtTraIVA.Location.Y - 0.155f);
                    textBox13.Location = new System.Drawing.PointF(textBox13.Location.X, textBox13.Location.Y - 0.155f);

                }
                for (int i = 0; i < cont6; i++)
                {
                    lblTraISRRet.Location = new System.Drawing.PointF(lblTraISRRet.Location.X, lblTraISRRet.Location.Y - 0.155f);
                    txtTraISRRet.Location = new System.Drawing.PointF(txtTraISRRet.Location.X, txtTraISRRet.Location.Y - 0.155f);
                }
                for (int i = 0; i < cont7; i++)
                {
                    lblTraIVARet.Location = new System.Drawing.PointF(lblTraIVARet.Location.X, lblTraIVARet.Location.Y - 0.155f);
                    txtTraIVARet.Location = new System.Drawing.PointF(txtTraIVARet.Location.X, txtTraIVARet.Location.Y - 0.155f);
                }
                // Base band height before shrinking: 1.1 when any flagged row set bExiste, else 1.
                if (bExiste == true)
                { 
                    groupFooterTrabajador.Height = 1.1F ;
                }
                else
                {
                    groupFooterTrabajador.Height = 1F ;
                }
                // With bExiste true and both discount and IEPS missing, cont5 is 2, so the band
                // ends at 1.1 − 2 × 0.12 = 0.86 while the bottom rows rise 0.31. With all four
                // optional rows missing, cont5 is 4 and the band shrinks by 0.48.
                for (int i = 0; i < cont5; i++)
                {   groupFooterTrabajador.Height = groupFooterTrabajador.Height - 0.12f;
                    lblTraExento.Location = new System.Drawing.PointF(lblTraExento.Location.X, lblTraExento.Location.Y - 0.155f);
                    txtTraExento.Location = new System.Drawing.PointF(txtTraExento.Location.X, txtTraExento.Location.Y - 0.155f);
                    lblTraTasa0.Location = new System.Drawing.PointF(lblTraTasa0.Location.X, lblTraTasa0.Location.Y - 0.155f);
                    txtTraTasa0.Location = new System.Drawing.PointF(txtTraTasa0.Location.X, txtTraTasa0.Location.Y - 0.155f);
                    lblTraGravadoIVA.Location = new System.Drawing.PointF(lblTraGravadoIVA.Location.X, lblTraGravadoIVA.Location.Y - 0.155f);
                    txtTraGravado.Location = new System.Drawing.PointF(txtTraGravado.Location.X, txtTraGravado.Location.Y - 0.155f);
                    lblTraIEPSesp.Location = new System.Drawing.PointF(lblTraIEPSesp.Location.X, lblTraIEPSesp.Location.Y - 0.155f);
                    txtTraIEPSesp.Location = new System.Drawing.PointF(txtTraIEPSesp.Location.X, txtTraIEPSesp.Location.Y - 0.155f);
                    lblTraTotalGlobal.Location = new System.Drawing.PointF(lblTraTotalGlobal.Location.X, lblTraTotalGlobal.Location.Y- 0.155f);
                    txtTraTotalGlobal.Location = new System.Drawing.PointF(txtTraTotalGlobal.Location.X, txtTraTotalGlobal.Location.Y - 0.155f );
                    textBox14.Location = new System.Drawing.PointF(textBox14.Location.X, textBox14.Location.Y - 0.155f);
                }
                // Joins every worker-footer amount, count and variable label into one string;
                // strEncabezadoTotal does the same for the matching folio controls in the same
                // order.
                string strPieTotal = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + 
                    txtTraIEPS.Text + txtTraIVA.Text  + txtTraISRRet.Text + txtTraIVARet.Text +  txtTraTotalGlobal.Text + txtRegistrosTra.Text + txtCantidadTra.Text + 
                    lblTraDescGlobal.Text + lblTraISRRet.Text + lblTraIVARet.Text;
                string strEncabezadoTotal = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + 
                    txtFolIEPS.Text + txtFolIVA.Text  + txtFolISRRet.Text + txtFolIVARet.Text +  txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + 
                    lblFolDescGlobal.Text+ lblFolISRRet.Text +lblFolIVARet.Text;

                // When the folio footer is shown with identical content, the worker footer is
                // hidden.
                if (groupFooterFolio.Visible == true && strPieTotal == strEncabezadoTotal)
                {
                    groupFooterTrabajador.Visible = false;
                }

                // Slot 11 is cleared only when the footer stays visible. A footer hidden as a
                // duplicate leaves the slot-11 totals, flags, amounts and percentages as they are.
                if (groupFooterTrabajador.Visible == true)
                {
                    TotalesExentoIva[11] = 0;
                    TotalesTasa0[11] = 0;
                    TotalesGravadoIva[11] = 0;
                    TotalesIEPS[11] = 0;
                    TotalesImpuestoLocal[11] = 0;
                    TotalesISRRetenido[11] = 0;
                    TotalesIVARetenido[11] = 0;
                    TotalExistExentoIva[11] = false;
                    TotalExistTasa0[11] = false ;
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
                // Neither txtTraTotalGlobal nor txtSubTotalGlobalTra is written in this method;
                // their current text is parsed only to pick the sign color.
                if (decimal.Parse(txtTraTotalGlobal.Text) < 0)
                {
                    txtTraTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtTraTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                if (decimal.Parse(txtSubTotalGlobalTra.Text) < 0)
                {
                    txtSubTotalGlobalTra.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSubTotalGlobalTra.ForeColor = System.Drawing.Color.Black;
                }
                // Recolors the four tax amounts after any hiding. Rows set to "0" above parse as
                // zero and stay black.
                if (txtTraIVA.Text != null)
                    if (decimal.Parse(txtTraIVA.Text) < 0)
                    {
                        txtTraIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraIVA.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtTraIEPS.Text != null)
                    if (decimal.Parse(txtTraIEPS.Text) < 0)
                    {
                        txtTraIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtTraISRRet.Text != null)
                    if (decimal.Parse(txtTraISRRet.Text) < 0)
                    {
                        txtTraISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                if (txtTraIVARet.Text != null)
                    if (decimal.Parse(txtTraIVARet.Text) < 0)
                    {
                        txtTraIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtTraIVARet.ForeColor = System.Drawing.Color.Black;
                    }
            }//fin visible
        }

    }
}
