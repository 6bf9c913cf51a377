/*
 * Builds the tax summary in the footer of the per-user group (UsuarioElabora) each time that
 * footer is formatted. It reads slot 13 of class-level arrays of totals, existence flags and
 * percentages. For each tax line it fills and shows the label and value, or hides them, and colors
 * negative amounts red. While doing so it counts hidden lines in several counters, then moves
 * later controls up and shrinks the footer height by those counts to close the gaps. It hides the
 * footer when its values match those of the visible folio or credit/cash footer, and it clears
 * slot 13 of the arrays when the credit/cash footer is visible.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
    /// </summary>
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs as the footer's Format event. Slot 13 of every array (totals, flags, percentages,
        /// contArticulo) holds this group's figures. All layout work depends on the counters built
        /// up in the branches below, so the branch order and the shift loops must stay in step.
        /// </summary>
        private void groupFooterUsuarioElabora_Format(object sender, System.EventArgs e)
        {
            // Each counter is the number of 0.155-unit upward steps that one set of controls
            // takes. The iepsttodos counter also sets the number of 0.120-unit cuts to the footer
            // height. A counter grows each time a tax line above that set of controls is hidden.
            int zero = 0;
            int iva = 0;
            int iepstotal = 0;
            int iepscategoria = 0;
            int iepsgasolina = 0;
            int iepsttodos = 0;
            int isrsobreiva = 0;
            int ivasobreisr = 0;
            // This flag becomes true when the exempt, zero-rate or IEPS line is shown, or when the
            // taxed base differs from the subtotal. It picks the larger starting height for the
            // footer.
            bool existdesctoexentoiva = false;

            // The kilos totals are shown or hidden from mostrarTotalesKilos before the visibility
            // test below, so they follow that flag even when the group is not shown.
            this.textBox295.Visible = mostrarTotalesKilos;
            this.textBox296.Visible = mostrarTotalesKilos;

            // Nothing else is filled, moved or reset unless both the header and the footer of this
            // group are visible.
            if (this.groupHeaderUsuarioElabora.Visible == true && this.groupFooterUsuarioElabora.Visible == true)
            {
                if (TotalExistDescuentoGlobal[13] == true)
                {
                    this.lblUsuDescGlobal.Visible = true;
                    // "#,##0.00" adds group separators and two decimals. For example, a percentage
                    // of 5 gives "Descuento Global 5.00%:".
                    this.lblUsuDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[13].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // With no global discount, the discount row is hidden. Every counter gets one
                    // step, so each set of controls below it moves up by one row.
                    zero = zero + 1;
                    iva = iva + 1;
                    iepstotal = iepstotal + 1;
                    iepscategoria = iepscategoria + 1;
                    iepsgasolina = iepsgasolina + 1;
                    ivasobreisr = ivasobreisr + 1;
                    isrsobreiva = isrsobreiva + 1;
                    iepsttodos = iepsttodos + 1;
                    
                    this.lblUsuDescGlobal.Visible = false;
                    this.txtUsuDescGlobal.Visible = false;
                    this.textBox174.Visible = false;
                }

                if (TotalExistExentoIva[13] == true)
                {
                    existdesctoexentoiva = true;
                    this.lblUsuExento.Visible = true;
                    this.txtUsuExento.Visible = true;
                    txtUsuExento.Text = TotalesExentoIva[13].ToString("#,##0.00");
                    // The sign test parses the text that was just formatted rather than reading
                    // the array value. A total of -1234.5 becomes "-1,234.50", which parses as
                    // negative, so the value is drawn red.
                    if (decimal.Parse(txtUsuExento.Text) < 0)
                    {
                        this.txtUsuExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtUsuExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // When the exempt line is absent, its text is set to "0". That text still
                    // takes part in the concatenated comparison further down.
                    this.txtUsuExento.Text = "0";
                    this.txtUsuExento.Visible = false;
                    this.lblUsuExento.Visible = false;
                }

                if (TotalExistTasa0[13] == true)
                {
                    existdesctoexentoiva = true;
                    this.lblUsuTasa0.Visible = true;
                    this.txtUsuTasa0.Visible = true;
                    txtUsuTasa0.Text = TotalesTasa0[13].ToString("#,##0.00");
                    if (decimal.Parse(txtUsuTasa0.Text) < 0)
                    {
                        this.txtUsuTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtUsuTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.lblUsuTasa0.Visible = false;
                    this.txtUsuTasa0.Text = "0";
                    this.txtUsuTasa0.Visible = false;
                }

                if (TotalExistGravadoIva[13] == true)
                {
                    this.lblUsuGravadoIVA.Visible = true;
                    this.lblUsuIVA.Visible = true;
                    this.txtUsuGravado.Visible = true;
                    // The IVA label carries the rate with two decimals. For example, a rate of 16
                    // gives "I.V.A. 16.00%:".
                    lblUsuIVA.Text = "I.V.A. " + PorcentageGravadoIva[13].ToString("0.00") + "%:";
                    txtUsuGravado.Text = TotalesGravadoIva[13].ToString("#,##0.00");
                    // The taxed base is compared as formatted text with the subtotal. When the two
                    // are equal, the base row is hidden but no counter grows, so nothing is moved
                    // to fill its space.
                    if (txtSubTotalGlobalUsu.Text == txtUsuGravado.Text)
                    {
                        this.txtUsuGravado.Visible = false;
                        this.lblUsuGravadoIVA.Visible = false;
                    }
                    else
                    { 
                        existdesctoexentoiva = true;
                    }
                    // The IVA amount is filled whenever the taxed flag is set, even if the base
                    // row above was hidden.
                    this.txtUsuIVA.Text = TotalesPorcGravadoIva[13].ToString("#,##0.00");
                    if (decimal.Parse(txtUsuIVA.Text) < 0)
                    {
                        this.txtUsuIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtUsuIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.txtUsuIVA.Text = "0";
                    this.txtUsuGravado.Text = "0";
                    this.lblUsuIVA.Visible = false;
                    this.txtUsuIVA.Visible = false;
                    this.lblUsuGravadoIVA.Visible = false;
                }
                
                if (TotalExistEIEPS[13] == true)
                {
                    existdesctoexentoiva = true;
                    this.lblUsuIEPS.Visible = true;
                    // The special IEPS row shows only when TotalIepsGasDisel[13] is non-zero;
                    // otherwise its label and value are hidden.
                    if (TotalIepsGasDisel[13] != 0)
                    {
                        this.txtUsuIEPSesp.Text = TotalIepsGasDisel[13].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblUsuIEPSesp.Visible = false;
                        this.txtUsuIEPSesp.Visible = false;
                    }
                    
                    // When TotalesPorcIEPS[13] is zero, txtUsuIEPS keeps whatever text and color
                    // it already had.
                    if (TotalesPorcIEPS[13] != 0)
                    {
                        this.txtUsuIEPS.Text = TotalesPorcIEPS[13].ToString("#,##0.00");
                        if (decimal.Parse(txtUsuIEPS.Text) < 0)
                        {
                            this.txtUsuIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            this.txtUsuIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // With no IEPS, every counter except the one for the IEPS controls gets a
                    // step, so each later set of controls moves up one more row.
                    iva = iva + 1;
                    iepstotal = iepstotal + 1;
                    iepscategoria = iepscategoria + 1;
                    iepsgasolina = iepsgasolina + 1;
                    ivasobreisr = ivasobreisr + 1;
                    isrsobreiva = isrsobreiva + 1;
                    iepsttodos = iepsttodos + 1;
                    
                    this.txtUsuIEPS.Text = "0";
                    this.lblUsuIEPS.Visible = false;
                    this.txtUsuIEPS.Visible = false;
                    this.textBox175.Visible = false;
                }
  

                if (TotalExistISRRetenido[13] == true)
                {
                    this.lblUsuISRRet.Visible = true;
                    // The ISR percentage uses the default ToString with no format string, so it is
                    // not padded to two decimals as the IVA rate is.
                    this.lblUsuISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[13].ToString() + "%:";
                    this.txtUsuISRRet.Text = TotalesPorcISRRetenido[13].ToString("#,##0.00");
                    if (decimal.Parse(txtUsuISRRet.Text) < 0)
                    {
                        this.txtUsuISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtUsuISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing ISR line adds a step only to the retained IVA controls and to the
                    // shared block handled by iepsttodos.
                    ivasobreisr = ivasobreisr + 1;
                    iepsttodos = iepsttodos + 1;
                    this.txtUsuISRRet.Text = "0";
                    this.lblUsuISRRet.Visible = false;
                    this.txtUsuISRRet.Visible = false;
                    this.textBox176.Visible = false;
                }

                if (TotalExistIVARetenido[13] == true)
                {
                    this.lblUsuIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[13].ToString() + "%:";
                    this.txtUsuIVARet.Text = TotalesPorcIVARetenido[13].ToString("#,##0.00");
                    if (decimal.Parse(txtUsuIVARet.Text) < 0)
                    {
                        this.txtUsuIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtUsuIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing retained IVA line adds a step only to the shared block and to the
                    // footer height.
                    iepsttodos = iepsttodos + 1;
                    this.txtUsuIVARet.Text = "0";
                    this.lblUsuIVARet.Visible = false;
                    this.txtUsuIVARet.Visible = false;
                    this.textBox177.Visible = false;
                }

                // The record count is shown and then slot 13 of contArticulo is set back to 0, so
                // the next group's count starts from zero.
                txtRegistrosUsu.Text = contArticulo[13].ToString();
                contArticulo[13] = 0;

                // Each shift is relative to the control's current Location. Worked example: no
                // discount and no IEPS gives zero=1 and iva=2, so the IEPS pair moves up 0.155 and
                // the IVA pair moves up 0.310.
                for (int i = 0; i < zero; i++)
                {
                    this.lblUsuIEPS.Location = new System.Drawing.PointF(this.lblUsuIEPS.Location.X, this.lblUsuIEPS.Location.Y - 0.155f);
                    this.txtUsuIEPS.Location = new System.Drawing.PointF(this.txtUsuIEPS.Location.X, this.txtUsuIEPS.Location.Y - 0.155f);
                }

                for (int i = 0; i < iva; i++)
                {
                    this.lblUsuIVA.Location = new System.Drawing.PointF(this.lblUsuIVA.Location.X, this.lblUsuIVA.Location.Y - 0.155f);
                    this.txtUsuIVA.Location = new System.Drawing.PointF(this.txtUsuIVA.Location.X, this.txtUsuIVA.Location.Y - 0.155f);
                    this.textBox172.Location = new System.Drawing.PointF(this.textBox172.Location.X, this.textBox172.Location.Y - 0.155f);
                }

                for (int i = 0; i < isrsobreiva; i++)
                {
                    this.lblUsuISRRet.Location = new System.Drawing.PointF(this.lblUsuISRRet.Location.X, this.lblUsuISRRet.Location.Y - 0.155f);
                    this.txtUsuISRRet.Location = new System.Drawing.PointF(this.txtUsuISRRet.Location.X, this.txtUsuISRRet.Location.Y - 0.155f);
                }

                for (int i = 0; i < ivasobreisr; i++)
                {
                    this.lblUsuIVARet.Location = new System.Drawing.PointF(this.lblUsuIVARet.Location.X, this.lblUsuIVARet.Location.Y - 0.155f);
                    this.txtUsuIVARet.Location = new System.Drawing.PointF(this.txtUsuIVARet.Location.X, this.txtUsuIVARet.Location.Y - 0.155f);
                }

                // This is the base height before the cuts in the next loop. It is 1.100 when any
                // of the exempt, zero-rate, distinct-base or IEPS rows is shown, and 1.000
                // otherwise.
                if (existdesctoexentoiva == true)
                { 
                    this.groupFooterUsuarioElabora.Height = 1.100f;
                }
                else
                {
                    this.groupFooterUsuarioElabora.Height = 1.000f;
                }

                // Each step removes 0.120 from the height and lifts the shared block by 0.155.
                // Example: starting at 1.100 with iepsttodos=3 leaves a height of 0.740, and the
                // block moves up 0.465.
                for (int i = 0; i < iepsttodos; i++)
                {
                    this.groupFooterUsuarioElabora.Height = this.groupFooterUsuarioElabora.Height - 0.120f;
                    this.lblUsuExento.Location = new System.Drawing.PointF(this.lblUsuExento.Location.X, this.lblUsuExento.Location.Y - 0.155f);
                    this.txtUsuExento.Location = new System.Drawing.PointF(this.txtUsuExento.Location.X, this.txtUsuExento.Location.Y - 0.155f);
                    this.lblUsuTasa0.Location = new System.Drawing.PointF(this.lblUsuTasa0.Location.X, this.lblUsuTasa0.Location.Y - 0.155f);
                    this.txtUsuTasa0.Location = new System.Drawing.PointF(this.txtUsuTasa0.Location.X, this.txtUsuTasa0.Location.Y - 0.155f);
                    this.lblUsuGravadoIVA.Location = new System.Drawing.PointF(this.lblUsuGravadoIVA.Location.X, this.lblUsuGravadoIVA.Location.Y - 0.155f);
                    this.txtUsuGravado.Location = new System.Drawing.PointF(this.txtUsuGravado.Location.X, this.txtUsuGravado.Location.Y - 0.155f);
                    this.lblUsuIEPSesp.Location = new System.Drawing.PointF(this.lblUsuIEPSesp.Location.X, this.lblUsuIEPSesp.Location.Y - 0.155f);
                    this.txtUsuIEPSesp.Location = new System.Drawing.PointF(this.txtUsuIEPSesp.Location.X, this.txtUsuIEPSesp.Location.Y - 0.155f);
                    this.lblUsuTotalGlobal.Location = new System.Drawing.PointF(this.lblUsuTotalGlobal.Location.X, this.lblUsuTotalGlobal.Location.Y - 0.155f);
                    this.txtUsuTotalGlobal.Location = new System.Drawing.PointF(this.txtUsuTotalGlobal.Location.X, this.txtUsuTotalGlobal.Location.Y - 0.155f);
                    this.textBox173.Location = new System.Drawing.PointF(this.textBox173.Location.X, this.textBox173.Location.Y - 0.155f);

                }

                // Each footer's values and key labels are joined into one string of 16 parts,
                // listed in the same order for all three footers, so that two footers can be
                // compared in one step.
                string sumallUsuario = txtUsuExento.Text + txtUsuTasa0.Text + txtUsuGravado.Text + txtUsuIEPSesp.Text + txtSubTotalGlobalUsu.Text + txtUsuDescGlobal.Text + txtUsuIEPS.Text + txtUsuIVA.Text + txtUsuISRRet.Text + txtUsuIVARet.Text + txtUsuTotalGlobal.Text + txtRegistrosUsu.Text + txtCantidadUsu.Text + lblUsuDescGlobal.Text + lblUsuISRRet.Text + lblUsuIVARet.Text;
                string sumallPago = txtPagExento.Text + txtPagTasa0.Text + txtPagGravado.Text + txtPagIEPSesp.Text + txtSubTotalGlobalPag.Text + txtPagDescGlobal.Text + txtPagIEPS.Text + txtPagIVA.Text + txtPagISRRet.Text + txtPagIVARet.Text + txtPagTotalGlobal.Text + txtRegistrosPag.Text + txtCantidadPag.Text + lblPagDescGlobal.Text + lblPagISRRet.Text + lblPagIVARet.Text;
                string sumallFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                
                // If the visible folio footer or the visible credit/cash footer shows the same
                // joined text, this user footer is hidden so the same figures are not printed
                // twice.
                if ((this.groupFooterFolio.Visible == true && sumallFolio == sumallUsuario) ||
                    (this.groupFooterCrediContado.Visible == true && sumallPago == sumallUsuario))
                {
                    this.groupFooterUsuarioElabora.Visible = false;
                }

                // When the credit/cash footer is visible, slot 13 of every total, flag, tax amount
                // and percentage array is cleared to zero or false. The next group's figures then
                // start from empty.
                if (groupFooterCrediContado.Visible == true)
                {
                    this.TotalesExentoIva[13] = 0;
                    this.TotalesTasa0[13] = 0;
                    this.TotalesGravadoIva[13] = 0; 
                    this.TotalesIEPS[13] = 0;
                    this.TotalesImpuestoLocal[13] = 0;
                    this.TotalesISRRetenido[13] = 0; 
                    this.TotalesIVARetenido[13] = 0;
                    this.TotalExistExentoIva[13] = false;
                    this.TotalExistTasa0[13] = false;
                    this.TotalExistGravadoIva[13] = false;
                    this.TotalExistEIEPS[13] = false;
                    this.TotalExistImpuestoLocal[13] = false;
                    this.TotalExistISRRetenido[13] = false;
                    this.TotalExistIVARetenido[13] = false;

                    this.TotalesPorcGravadoIva[13] = 0;
                    this.TotalesPorcIEPS[13] = 0;
                    this.TotalesPorcImpuestoLocal[13] = 0;
                    this.TotalesPorcISRRetenido[13] = 0;
                    this.TotalesPorcIVARetenido[13] = 0;
                    this.PorcentageGravadoIva[13] = 0;
                    this.PorcentageIEPS[13] = 0;
                    this.PorcentageImpuestoLocal[13] = 0;
                    this.PorcentageISRRetenido[13] = 0;
                    this.PorcentageIVARetenido[13] = 0;
                }

                // The null test covers only the outer if. decimal.Parse then checks the sign of
                // the shown total so that negative totals are drawn red.
                if(txtUsuTotalGlobal.Text != null)
                if (decimal.Parse(txtUsuTotalGlobal.Text) < 0)
                {
                    this.txtUsuTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtUsuTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                // The same sign-based coloring is applied to the subtotal of this group.
                if (txtSubTotalGlobalUsu.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalUsu.Text) < 0)
                    {
                        this.txtSubTotalGlobalUsu.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalUsu.ForeColor = System.Drawing.Color.Black;
                    }
            }
        }

        private void rptVerificadorDocumentosVentas_ReportStart(object sender, System.EventArgs e)
        {
        }
    }
}
