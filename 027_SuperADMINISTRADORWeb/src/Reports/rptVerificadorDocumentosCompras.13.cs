/*
 * Lays out a client group footer in a purchase-document verification report at format time, driven
 * by the shared total arrays, flag arrays and rate arrays that the report fills elsewhere, reading
 * and then clearing their slot at index 7. Each tax row is shown or hidden from its existence
 * flag, and each hidden row adds to counters that later shift the rows below it upward and shrink
 * the footer height. When the first report parameter is "2", the footer is dropped if its printed
 * totals match the visible folio footer text for text. The footer text colors turn red for
 * negative amounts, and the count fields are hidden or collapsed according to the third parameter
 * and the record count.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs only when both the client header and footer are visible; otherwise nothing is
        /// shown, moved or reset, and the index-7 totals keep their values. Every position change
        /// is a relative offset from the control's current Location, so the result depends on the
        /// positions the controls hold when this handler starts.
        /// </summary>
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            // Each counter records how many hidden rows sit above a given group of controls, and
            // each unit moves that group up by 0.155. AumentarPosiciones3, AumentarPosiciones6 and
            // AumentarPosiciones7 are incremented but never read.
            int AumentarPosiciones = 0, AumentarPosiciones1 = 0, AumentarPosiciones2 = 0, AumentarPosiciones3 = 0, 
                AumentarPosiciones4 = 0, AumentarPosiciones5 = 0, AumentarPosiciones6 = 0, AumentarPosiciones7 = 0;

            // Set when an exempt row, a zero-rate row or a taxed-base row that differs from the
            // subtotal is shown, and it selects the taller of the two base footer heights further
            // down.
            bool banderaImp = false;

            //detalle del footer del cliente
            this.textBox122.Visible = _mostrarTotalesKilos;
            this.textBox120.Visible = _mostrarTotalesKilos;

            // Both sections must be visible before any layout or reset happens in this block.
            if (this.groupFooterCliente.Visible == true && this.groupHeaderCliente.Visible == true)
            {
                // A missing global discount is the topmost gap, so it raises every counter by one
                // and every row below it moves up.
                if (TotalExistDescuentoGlobal[7] == true)
                {
                    this.lblCliDescGlobal.Visible = true;
                    // The label embeds the percentage taken from slot 8 of the rate array,
                    // formatted with two decimals, for example 5 becomes "Descuento Global
                    // 5.00%:".
                    this.lblCliDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8].ToString("0.00") + "%:";
                }
                else
                {
                    AumentarPosiciones++;
                    AumentarPosiciones1++;
                    AumentarPosiciones2++;
                    AumentarPosiciones3++;
                    AumentarPosiciones4++;
                    AumentarPosiciones5++;
                    AumentarPosiciones6++;
                    AumentarPosiciones7++;
                    this.lblCliDescGlobal.Visible = false;
                    this.txtCliDescGlobal.Visible = false;
                }

                // An exempt total shows both its label and its value and requests the taller
                // footer. When it is absent, the value text is set to "0" before hiding it, so the
                // later decimal.Parse calls and the text comparison always see a number.
                if (TotalExistExentoIva[7] == true)
                {
                    banderaImp = true;
                    this.lblCliExento.Visible = true;
                    this.txtCliExento.Visible = true;
                    txtCliExento.Text = TotalesExentoIva[7].ToString("#,##0.00");

                    // The sign test here reads the document-level exempt box and colors that box,
                    // not the client box just filled.
                    if (decimal.Parse(txtDocExento.Text) < 0)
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
                    txtCliExento.Text = "0";
                    this.txtCliExento.Visible = false;
                    this.lblCliExento.Visible = false;
                }

                // The zero-rate row follows the same pattern: it is shown with a formatted amount,
                // colored by sign, or set to "0" and hidden.
                if (TotalExistTasa0[7] == true)
                {
                    banderaImp = true;
                    this.lblCliTasa0.Visible = true;
                    this.txtCliTasa0.Visible = true;
                    txtCliTasa0.Text = TotalesTasa0[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliTasa0.Text) < 0)
                    {
                        txtCliTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtCliTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.lblCliTasa0.Visible = false;
                    this.txtCliTasa0.Text = "0";
                    this.txtCliTasa0.Visible = false;
                }

                // The IVA label takes its percentage from slot 10 of the rate array, while the
                // taxed base amount comes from slot 7.
                if (TotalExistGravadoIva[7] == true)
                {
                    this.lblCliGravadoIVA.Visible = true;
                    this.lblCliIVA.Visible = true;

                    this.txtCliGravado.Visible = true;
                    this.lblCliIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtCliGravado.Text = TotalesGravadoIva[7].ToString("#,##0.00");

                    // Both texts are formatted strings, so the comparison is textual. When the
                    // taxed base equals the subtotal the row would repeat the same figure, so it
                    // is hidden and the taller footer is not requested for it.
                    if (this.txtSubTotalGlobalCli.Text == this.txtCliGravado.Text)
                    {
                        this.txtCliGravado.Visible = false;
                        this.lblCliGravadoIVA.Visible = false;
                    }
                    else
                    {
                        banderaImp = true;
                    }

                    // Only the color of txtCliIVA is set here; its text comes from elsewhere.
                    // decimal.Parse throws FormatException if that text is not a number in the
                    // current culture.
                    if (decimal.Parse(txtCliIVA.Text) < 0)
                    {
                        txtCliIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtCliIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no taxed total, the IVA amount and the base are set to "0" and the IVA
                    // label and amount are hidden. The taxed-base label and box keep whatever
                    // visibility they already had.
                    this.txtCliIVA.Text = "0";
                    this.txtCliGravado.Text = "0";
                    this.lblCliIVA.Visible = false;
                    this.txtCliIVA.Visible = false;

                }

                // When IEPS exists, the fixed-quota row (gas/diesel) is filled only when its total
                // is nonzero and hidden otherwise. The percentage row is filled only when nonzero,
                // so a zero percentage leaves the previous text and color in place.
                if (TotalExistEIEPS[7] == true)
                {
                    this.lblCliIEPS.Visible = true;

                    if (TotalIepsGasDisel[7] != 0)
                    {
                        txtCliIEPSesp.Text = TotalIepsGasDisel[7].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblCliIEPSesp.Visible = false;
                        this.txtCliIEPSesp.Visible = false;
                    }

                    if (TotalesPorcIEPS[7] != 0)
                    {
                        txtCliIEPS.Text = TotalesPorcIEPS[7].ToString("#,##0.00");
                        if (decimal.Parse(txtCliIEPS.Text) < 0)
                        {
                            txtCliIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtCliIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row raises every counter except the first, because the first
                    // counter only moves the IEPS controls themselves.
                    AumentarPosiciones1++;
                    AumentarPosiciones2++;
                    AumentarPosiciones3++;
                    AumentarPosiciones4++;
                    AumentarPosiciones5++;
                    AumentarPosiciones6++;
                    AumentarPosiciones7++;

                    this.txtCliIEPS.Text = "0";
                    this.lblCliIEPS.Visible = false;
                    this.txtCliIEPS.Visible = false;
                    this.lblCliIEPSesp.Visible = false;
                    this.txtCliIEPSesp.Visible = false;

                }

                // The ISR percentage uses ToString() without a format, so it prints with the
                // decimal's own scale rather than with two decimals.
                if (TotalExistISRRetenido[7] == true)
                {
                    this.lblCliISRRet.Visible = true;
                    lblCliISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[7].ToString() + "%:";
                    txtCliISRRet.Text = TotalesPorcISRRetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    {
                        txtCliISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtCliISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A hidden ISR row only moves the IVA-withheld row below it (counter 5) and
                    // shrinks the footer (counter 2).
                    AumentarPosiciones5++;
                    AumentarPosiciones2++;
                    this.txtCliISRRet.Text = "0";
                    this.lblCliISRRet.Visible = false;
                    this.txtCliISRRet.Visible = false;
                }

                // Unlike the other rows, the IVA-withheld label and amount are never made visible
                // here, so they keep the visibility left by earlier runs. The sign color is
                // applied to the folio box txtFolIVARet.
                if (TotalExistIVARetenido[7] == true)
                {
                    lblCliIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[7].ToString("#,##0.00") + "%:";
                    txtCliIVARet.Text = TotalesPorcIVARetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    {
                        txtFolIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtFolIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A hidden IVA-withheld row only contributes to footer shrinking, because
                    // nothing is placed below it among the rows moved by the other counters.
                    AumentarPosiciones2++;
                    txtCliIVARet.Text = "0";
                    this.lblCliIVARet.Visible = false;
                    this.txtCliIVARet.Visible = false;
                }

                // Worked example: with no global discount and no IEPS, AumentarPosiciones is 1 and
                // AumentarPosiciones1 is 2, so the IEPS pair rises by 0.155 and the IVA pair rises
                // by 0.31.
                for (int i = 0; i < AumentarPosiciones; i++)
                {
                    lblCliIEPS.Location = new System.Drawing.PointF(this.lblCliIEPS.Location.X, this.lblCliIEPS.Location.Y - 0.155f);
                    this.txtCliIEPS.Location = new System.Drawing.PointF(this.txtCliIEPS.Location.X, this.txtCliIEPS.Location.Y - 0.155f);
                }
                for (int i = 0; i < AumentarPosiciones1; i++)
                {
                    this.lblCliIVA.Location = new System.Drawing.PointF(this.lblCliIVA.Location.X, this.lblCliIVA.Location.Y - 0.155f);
                    txtCliIVA.Location = new System.Drawing.PointF(this.txtCliIVA.Location.X, this.txtCliIVA.Location.Y - 0.155f);
                }
                // Counter 4 grows from a missing discount and a missing IEPS, so the ISR pair
                // rises by at most two steps. Counter 5 also counts a missing ISR, so the
                // IVA-withheld pair rises by up to three steps.
                for (int i = 0; i < AumentarPosiciones4; i++)
                {
                    lblCliISRRet.Location = new System.Drawing.PointF(this.lblCliISRRet.Location.X, this.lblCliISRRet.Location.Y - 0.155f);
                    txtCliISRRet.Location = new System.Drawing.PointF(this.txtCliISRRet.Location.X, this.txtCliISRRet.Location.Y - 0.155f);
                }
                for (int i = 0; i < AumentarPosiciones5; i++)
                {
                    lblCliIVARet.Location = new System.Drawing.PointF(this.lblCliIVARet.Location.X, this.lblCliIVARet.Location.Y - 0.155f);
                    this.txtCliIVARet.Location = new System.Drawing.PointF(this.txtCliIVARet.Location.X, this.txtCliIVARet.Location.Y - 0.155f);
                }

                // The base height is set here before the shrink loop, so every run starts from
                // 1.16 or 1.06 instead of compounding earlier reductions.
                if (banderaImp)
                {
                    this.groupFooterCliente.Height = 1.16f;
                }
                else
                {
                    this.groupFooterCliente.Height = 1.06f;
                }

                // Each gap counted in AumentarPosiciones2 (discount, IEPS, ISR and IVA withheld,
                // at most 4) removes 0.12 from the height and raises the exempt, zero-rate,
                // taxed-base, special IEPS and total rows by 0.155. Example: with the taller base
                // and all four rows missing, the height is 1.16 - 4 × 0.12 = 0.68.
                for (int i = 0; i < AumentarPosiciones2; i++)
                {
                    this.groupFooterCliente.Height = this.groupFooterCliente.Height - 0.12f;
                    lblCliExento.Location = new System.Drawing.PointF(lblCliExento.Location.X, lblCliExento.Location.Y - 0.155f);
                    txtCliExento.Location = new System.Drawing.PointF(txtCliExento.Location.X, txtCliExento.Location.Y - 0.155f);
                    lblCliTasa0.Location = new System.Drawing.PointF(lblCliTasa0.Location.X, lblCliTasa0.Location.Y - 0.155f);
                    txtCliTasa0.Location = new System.Drawing.PointF(txtCliTasa0.Location.X, txtCliTasa0.Location.Y - 0.155f);
                    lblCliGravadoIVA.Location = new System.Drawing.PointF(lblCliGravadoIVA.Location.X, lblCliGravadoIVA.Location.Y - 0.155f);
                    txtCliGravado.Location = new System.Drawing.PointF(txtCliGravado.Location.X, txtCliGravado.Location.Y - 0.155f);
                    lblCliIEPSesp.Location = new System.Drawing.PointF(lblCliIEPSesp.Location.X, lblCliIEPSesp.Location.Y - 0.155f);
                    txtCliIEPSesp.Location = new System.Drawing.PointF(txtCliIEPSesp.Location.X, txtCliIEPSesp.Location.Y - 0.155f);
                    lblCliTotalGlobal.Location = new System.Drawing.PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - 0.155f);
                    txtCliTotalGlobal.Location = new System.Drawing.PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - 0.155f);

                }

                // The client footer is suppressed only in mode "2" of the first parameter.
                if (_parametros[0] == "2")
                {
                    // Values and labels are joined without separators into one signature for each
                    // footer. Two footers are treated as equal only when every text piece matches
                    // in the same order.
                    string TotalesCli = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text
                        + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text 
                        + txtRegistrosCli.Text + txtCantidadCli.Text + lblCliDescGlobal.Text + lblCliISRRet.Text + lblCliIVARet.Text;

                    string TotalesFol = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text
                    + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text 
                    + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                    //si el cliente y folio tiene los mismos totales entonces no se imprimen los totales del folio ni del cliente
                    if (this.groupFooterFolio.Visible && TotalesCli == TotalesFol)
                    {
                        this.groupFooterCliente.Visible = false;
                    }
                }

                // The article count is copied and its slot is cleared even when the footer was
                // just hidden, so the count restarts for the next client either way.
                txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;

                //se pone en cero los totales del cliente
                if (groupFooterCliente.Visible == true)
                {
                    TotalesExentoIva[7] = 0; TotalesTasa0[7] = 0; TotalesGravadoIva[7] = 0; TotalesIEPS[7] = 0; TotalesImpuestoLocal[7] = 0;
                    TotalesISRRetenido[7] = 0; TotalesIVARetenido[7] = 0;

                    TotalExistExentoIva[7] = false; TotalExistTasa0[7] = false; TotalExistGravadoIva[7] = false; TotalExistEIEPS[7] = false;
                    TotalExistImpuestoLocal[7] = false; TotalExistISRRetenido[7] = false; TotalExistIVARetenido[7] = false;

                    TotalesPorcGravadoIva[7] = 0; TotalesPorcIEPS[7] = 0; TotalesPorcImpuestoLocal[7] = 0; TotalesPorcISRRetenido[7] = 0;
                    TotalesPorcIVARetenido[7] = 0;

                    PorcentageGravadoIva[7] = 0; PorcentageIEPS[7] = 0; PorcentageImpuestoLocal[7] = 0; PorcentageISRRetenido[7] = 0;
                    PorcentageIVARetenido[7] = 0;

                    // The gas/diesel IEPS total is cleared with the rest, which is why the nonzero
                    // test earlier sees zero at the start of each new client.
                    TotalIepsGasDisel[7] = 0;
                }

                // The grand total and the subtotal are always parsed, so non-numeric text in
                // either box raises FormatException at this point.
                if (decimal.Parse(txtCliTotalGlobal.Text) < 0)
                {
                    this.txtCliTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }

                if (decimal.Parse(txtSubTotalGlobalCli.Text) < 0)
                {
                    this.txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Black;
                }

                // Each unbraced if guards the whole following if/else, so a null Text skips both
                // the parse and the color change and the previous color stays.
                if (this.txtCliIVA.Text!=null)
	            if (decimal.Parse(txtCliIVA.Text) < 0)
                {
                    this.txtCliIVA.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliIVA.ForeColor = System.Drawing.Color.Black;
                }

                if (txtCliIEPS.Text != null)
	            if (decimal.Parse(txtCliIEPS.Text) < 0)
                {
                    this.txtCliIEPS.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliIEPS.ForeColor = System.Drawing.Color.Black;
                }
                
                if (this.txtCliISRRet.Text != null)
	            if (decimal.Parse(txtCliISRRet.Text) < 0)
                {
                    this.txtCliISRRet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliISRRet.ForeColor = System.Drawing.Color.Black;
                }

                if (this.txtCliIVARet.Text != null)
	            if (decimal.Parse(txtCliIVARet.Text) < 0)
                {
                    this.txtCliIVARet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliIVARet.ForeColor = System.Drawing.Color.Black;
                }

                // The else below pairs with the inner if. When the third parameter, trimmed,
                // equals "cd.Compra.Proveedor.Clave", neither branch runs and the count and
                // subtotal fields stay as they are.
                if (_parametros[2].ToString().Trim() != "cd.Compra.Proveedor.Clave")
            	if (this.txtRegistrosCli.Text == "1")
            	{
                    textBox109.Visible = false;
	                textBox83.Visible = false;
	                txtComprobantesCli.Visible = false;
	                textBox189.Visible = false;
	                txtRegistrosCli.Visible = false;
	                textBox87.Visible = false;
	                txtCantidadCli.Visible = false;
	                txtSubTotalGlobalCli.Visible = false;
	                lblCliDescGlobal.Location = new System.Drawing.PointF(this.lblCliDescGlobal.Location.X, this.lblCliDescGlobal.Location.Y - 0.155f);
	                txtCliDescGlobal.Location = new System.Drawing.PointF(this.txtCliDescGlobal.Location.X, this.txtCliDescGlobal.Location.Y - 0.155f);
	                lblCliIEPS.Location = new System.Drawing.PointF(this.lblCliIEPS.Location.X, this.lblCliIEPS.Location.Y - 0.155f);
	                txtCliIEPS.Location = new System.Drawing.PointF(this.txtCliIEPS.Location.X, this.txtCliIEPS.Location.Y - 0.155f);
	                lblCliIVA.Location = new System.Drawing.PointF(this.lblCliIVA.Location.X, this.lblCliIVA.Location.Y - 0.155f);
	                this.txtCliIVA.Location = new System.Drawing.PointF(this.txtCliIVA.Location.X, this.txtCliIVA.Location.Y - 0.155f);
	                lblCliISRRet.Location = new System.Drawing.PointF(this.lblCliISRRet.Location.X, this.lblCliISRRet.Location.Y - 0.155f);
	                this.txtCliISRRet.Location = new System.Drawing.PointF(this.txtCliISRRet.Location.X, this.txtCliISRRet.Location.Y - 0.155f);
	                lblCliIVARet.Location = new System.Drawing.PointF(this.lblCliIVARet.Location.X, this.lblCliIVARet.Location.Y - 0.155f);
	                this.txtCliIVARet.Location = new System.Drawing.PointF(this.txtCliIVARet.Location.X, this.txtCliIVARet.Location.Y - 0.155f);
	                this.groupFooterCliente.Height = this.groupFooterCliente.Height - 0.14f;
	                this.lblCliTotalGlobal.Location = new System.Drawing.PointF(this.lblCliTotalGlobal.Location.X, this.lblCliTotalGlobal.Location.Y - 0.155f);
	                this.txtCliTotalGlobal.Location = new System.Drawing.PointF(this.txtCliTotalGlobal.Location.X, this.txtCliTotalGlobal.Location.Y - 0.155f);
	                this.lblCliExento.Location = new System.Drawing.PointF(this.lblCliExento.Location.X, this.lblCliExento.Location.Y - 0.155f);
	                this.txtCliExento.Location = new System.Drawing.PointF(this.txtCliExento.Location.X, this.txtCliExento.Location.Y - 0.155f);
	                this.lblCliTasa0.Location = new System.Drawing.PointF(this.lblCliTasa0.Location.X, this.lblCliTasa0.Location.Y - 0.155f);
	                this.txtCliTasa0.Location = new System.Drawing.PointF(this.txtCliTasa0.Location.X, this.txtCliTasa0.Location.Y - 0.155f);
	                this.lblCliGravadoIVA.Location = new System.Drawing.PointF(this.lblCliGravadoIVA.Location.X, this.lblCliGravadoIVA.Location.Y - 0.155f);
	                this.txtCliGravado.Location = new System.Drawing.PointF(this.txtCliGravado.Location.X, this.txtCliGravado.Location.Y - 0.155f);
	                this.lblCliIEPSesp.Location = new System.Drawing.PointF(this.lblCliIEPSesp.Location.X, this.lblCliIEPSesp.Location.Y - 0.155f);
	                this.txtCliIEPSesp.Location = new System.Drawing.PointF(this.txtCliIEPSesp.Location.X, this.txtCliIEPSesp.Location.Y - 0.155f);
            	}
            	else
            	{
            	    // With more than one record, or an empty count, the same fields are hidden but
            	    // nothing moves, so their space stays in the footer.
            	    textBox109.Visible = false;
	                textBox83.Visible = false;
	                txtComprobantesCli.Visible = false;
	                textBox189.Visible = false;
	                txtRegistrosCli.Visible = false;
	                textBox87.Visible = false;
	                txtCantidadCli.Visible = false;
	                txtSubTotalGlobalCli.Visible = false;
            	}
            }
            //fin del footer del cliente
        }
    }
}
