/*
 * Runs as the Format handler of the footerSucursal section. It fills the footer's tax total boxes
 * from slot 1 of the class's total arrays, colours negative amounts red and black otherwise, and
 * hides each line whose existence flag is false. The rows below each hidden line are closed up:
 * each of those rows moves up 0.155 per gap above it, and the footer height shrinks. The footer is
 * then hidden if its concatenated values match another visible group footer. When the group holds
 * a single record, the count fields are hidden and the layout is tightened again. The slot 1
 * totals, flags and percentages are zeroed only when the footer stays visible.
 */
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosComprasSQL.
    /// </summary>
    public partial class rptVerificadorDocumentosComprasSQL : ActiveReport
    {
        /// <summary>
        /// Every move subtracts from the control's current Location and never resets it. Each shift
        /// is therefore relative to wherever the control stands when this handler runs. The handler
        /// touches only controls, _parametros, _mostrarTotalesKilos and index 1 of the total
        /// arrays.
        /// </summary>
        private void footerSucursal_Format(object sender, System.EventArgs e)
        {
            // Each counter records how many hidden lines sit above a given line, and every count
            // becomes one 0.155 upward step. i counts only a missing global discount.
            // contadorComercialPos and contadorDocPos also count a missing IEPS. contadorIVARetPos
            // adds a missing ISR retained. contadorImpLocPos adds a missing IVA retained as well.
            int i = 0;
            int contadorComercialPos = 0;
            int contadorDocPos = 0;
            int contadorFechaPos = 0;
            int contadorCliPos = 0;
            int contadorArtPos = 0;
            int contadorImpLocPos = 0;
            int contadorIVARetPos = 0;
            // Raised when the exempt, zero-rate or IEPS line shows, or when the taxed line shows
            // and differs from the subtotal. It selects the taller 1.16 base height over 1.06.
            bool exsiteMas = false;

            // Both kilos total boxes simply follow _mostrarTotalesKilos on every run.
            this.textBox125.Visible = _mostrarTotalesKilos;
            this.textBox126.Visible = _mostrarTotalesKilos;

            // The percentage is formatted to two decimals, so 5 gives "Descuento Global 5.00%:".
            // Only the label is written here; txtSucDescGlobal's text is left as it is.
            if (TotalExistDescuentoGlobal[1])
            {
                lblSucDescGlobal.Visible = true;
                lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[1].ToString ("0.00") + "%:";
            }
            else
            {
                // A missing discount frees one row, so every line counted below it gets one extra
                // step up.
                i++;
                contadorComercialPos++;
                contadorDocPos++;
                contadorFechaPos++;
                contadorCliPos++;
                contadorArtPos++;
                contadorImpLocPos++;
                contadorIVARetPos++;
                lblSucDescGlobal.Visible = false;
                txtSucDescGlobal.Visible = false;
            }

            if (TotalExistExentoIva[1])
            {
                exsiteMas = true;
                lblSucExento.Visible = true;
                txtSucExento.Visible = true;
                txtSucExento.Text = TotalesExentoIva[1].ToString("#,##0.00");

                // The sign is read back from the formatted text. decimal.Parse uses the current
                // culture, as the "#,##0.00" format does, and accepts the group separators. For
                // example, "-1,234.50" parses to -1234.50 and turns the box red.
                if (decimal.Parse(this.txtSucExento.Text) < 0)
                {
                    this.txtSucExento.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSucExento.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // Hidden boxes still get "0", so the concatenated comparison strings built further
                // down see a fixed value instead of stale text.
                txtSucExento.Text = "0";
                txtSucExento.Visible = false;
                lblSucExento.Visible = false;
            }

            if (TotalExistTasa0[1])
            {
                exsiteMas = true;
                lblSucTasa0.Visible = true;
                txtSucTasa0.Visible = true;
                txtSucTasa0.Text = TotalesTasa0[1].ToString ("#,##0.00");

                if (decimal.Parse(this.txtSucTasa0.Text) < 0)
                {
                    this.txtSucTasa0.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSucTasa0.ForeColor = System.Drawing.Color.Black;
                }



            }
            else
            {
                lblSucTasa0.Visible = false;
                txtSucTasa0.Text = "0";
                txtSucTasa0.Visible = false;
            }

            // The taxed-base and IVA label are shown here. The IVA label percentage uses two
            // decimals, as the discount label does.
            if (TotalExistGravadoIva[1])
            {
                lblSucGravadoIVA.Visible = true;
                lblSucIVA.Visible = true;
                txtSucGravado.Visible = true;
                lblSucIVA.Text = "I.V.A. " + PorcentageGravadoIva[1].ToString("0.00") + "%:";
                txtSucGravado.Text = TotalesGravadoIva[1].ToString("#,##0.00");

                // When the taxed base text equals the subtotal text exactly, the line would repeat
                // the subtotal, so it is hidden and exsiteMas stays as it was. The test compares
                // formatted strings, not numbers.
                if (this.txtSubTotalGlobalSuc.Text == this.txtSucGravado.Text)
                {
                    txtSucGravado.Visible = false;
                    lblSucGravadoIVA.Visible = false;
                }
                else
                {
                    exsiteMas = true;
                }
                // txtSucIVA's text is not written in this method; whatever it currently holds
                // decides the colour.
                if (decimal.Parse(this.txtSucIVA.Text) < 0)
                {
                    this.txtSucIVA.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSucIVA.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // With no taxed amount, both IVA boxes get "0" and the IVA line is hidden. The
                // taxed-base label and box keep whatever visibility they already had.
                txtSucIVA.Text = "0";
                txtSucGravado.Text = "0";
                lblSucIVA.Visible = false;
                txtSucIVA.Visible = false;
            }

            if (TotalExistEIEPS[1])
            {
                exsiteMas = true;
                lblSucIEPS.Visible = true;
                // The special IEPS line is filled only for a non-zero amount. At zero, its label
                // and box are hidden while lblSucIEPS stays shown.
                if (TotalIepsGasDisel[1] != 0)
                {
                    txtSucIEPSesp.Text = TotalIepsGasDisel[1].ToString("#,##0.00");
                }
                else
                {
                    lblSucIEPSesp.Visible = false;
                    txtSucIEPSesp.Visible = false;
                }
                // When the IEPS amount is zero, txtSucIEPS keeps whatever text and colour it
                // already held.
                if (TotalesPorcIEPS[1] != 0)
                {
                    txtSucIEPS.Text = TotalesPorcIEPS[1].ToString("#,##0.00");

                    if (decimal.Parse(this.txtSucIEPS.Text) < 0)
                    {
                        this.txtSucIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtSucIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                // A missing IEPS frees a second row for every line below it, but not for the IEPS
                // line itself, which only i moves.
                contadorComercialPos++;
                contadorDocPos++;
                contadorFechaPos++;
                contadorCliPos++;
                contadorArtPos++;
                contadorImpLocPos++;
                contadorIVARetPos++;
                txtSucIEPS.Text = "0";
                lblSucIEPS.Visible = false;
                txtSucIEPS.Visible = false;
            }

            if (TotalExistISRRetenido[1])
            {
                lblSucISRRet.Visible = true;
                // The percentage uses its default ToString rather than the two-decimal format used
                // by the discount and IVA labels.
                lblSucISRRet.Text = "ISR Retenido " + this.PorcentageISRRetenido[1].ToString() + "%:";
                txtSucISRRet.Text = this.TotalesPorcISRRetenido[1].ToString("#,##0.00");
                if (decimal.Parse(this.txtSucISRRet.Text) < 0)
                {
                    this.txtSucISRRet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSucISRRet.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // A missing ISR retained moves only the IVA retained line and the bottom block
                // governed by contadorImpLocPos.
                contadorIVARetPos++;
                contadorImpLocPos++;
                txtSucISRRet.Text = "0";
                lblSucISRRet.Visible = false;
                txtSucISRRet.Visible = false;
            }
            if (TotalExistIVARetenido[1])
            {
                // Only the text and colour are written here; the visibility of the label and box
                // is not set in this branch.
                lblSucIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[1].ToString() + "%:";
                txtSucIVARet.Text = TotalesPorcIVARetenido[1].ToString("#,##0.00");

                if (decimal.Parse(this.txtSucIVARet.Text) < 0)
                {
                    this.txtSucIVARet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSucIVARet.ForeColor = System.Drawing.Color.Black;
                }

            }
            else
            {
                // A missing IVA retained moves only the bottom block handled by the
                // contadorImpLocPos loop.
                contadorImpLocPos++;
                txtSucIVARet.Text = "0";
                lblSucIVARet.Visible = false;
                txtSucIVARet.Visible = false;
            }

            //PosiciOn de IEPS
            for (int x = 0; x < i; x++)
            {
                // The IEPS line moves up one 0.155 step, and only when the discount line is
                // missing.
                this.lblSucIEPS.Location = new System.Drawing.PointF(this.lblSucIEPS.Location.X, this.lblSucIEPS.Location.Y - .155F);
                this.txtSucIEPS.Location = new System.Drawing.PointF(this.txtSucIEPS.Location.X, this.txtSucIEPS.Location.Y - .155F);
            }

            //Posici?n de IVA
            for (int x = 0; x < contadorComercialPos; x++)
            {

                // IVA moves once for a missing discount and once for a missing IEPS. For example,
                // both missing gives 2 steps, which is 0.31 up.
                this.lblSucIVA.Location = new System.Drawing.PointF(this.lblSucIVA.Location.X, this.lblSucIVA.Location.Y - .155F);
                this.txtSucIVA.Location = new System.Drawing.PointF(this.txtSucIVA.Location.X, this.txtSucIVA.Location.Y - .155F);
            }

            //Posici?n de ISR Retenido
            for (int x = 0; x < contadorDocPos; x++)
            {
                // contadorDocPos is always incremented together with contadorComercialPos, so ISR
                // retained shifts by exactly the same amount as IVA.
                this.lblSucISRRet.Location = new System.Drawing.PointF(this.lblSucISRRet.Location.X, this.lblSucISRRet.Location.Y - .155F);
                this.txtSucISRRet.Location = new System.Drawing.PointF(this.txtSucISRRet.Location.X, this.txtSucISRRet.Location.Y - .155F);
            }

            //Posici?n de IVA Retenido
            for (int x = 0; x < contadorIVARetPos; x++)
            {
                // IVA retained can move up to 3 steps, because it also counts a missing ISR
                // retained.
                this.lblSucIVARet.Location = new System.Drawing.PointF(this.lblSucIVARet.Location.X, this.lblSucIVARet.Location.Y - .155F);
                this.txtSucIVARet.Location = new System.Drawing.PointF(this.txtSucIVARet.Location.X, this.txtSucIVARet.Location.Y - .155F);
            }

            if (exsiteMas)
            {
                // The base height is assigned fresh here on each run, before the loop below
                // subtracts from it.
                this.footerSucursal.Height = 1.16F;
            }
            else
            {
                this.footerSucursal.Height = 1.06F;
            }

            //Posici?n de Exento
            for (int x = 0; x < contadorImpLocPos; x++)
            {
                // Each gap removes 0.12 from the height but moves the bottom block up 0.155.
                // Trace: with no discount, IEPS, ISR or IVA retained, contadorImpLocPos is 4. From
                // a 1.06 base, the height becomes 0.58, and the exempt, zero-rate, taxed, special
                // IEPS and total lines move up 0.62.
                this.footerSucursal.Height = this.footerSucursal.Height - .12F;
                this.lblSucExento.Location = new System.Drawing.PointF(this.lblSucExento.Location.X, this.lblSucExento.Location.Y - .155F);
                this.txtSucExento.Location = new System.Drawing.PointF(this.txtSucExento.Location.X, this.txtSucExento.Location.Y - .155F);

                this.lblSucTasa0.Location = new System.Drawing.PointF(this.lblSucTasa0.Location.X, this.lblSucTasa0.Location.Y - .155F);
                this.txtSucTasa0.Location = new System.Drawing.PointF(this.txtSucTasa0.Location.X, this.txtSucTasa0.Location.Y - .155F);
                this.lblSucGravadoIVA.Location = new System.Drawing.PointF(this.lblSucGravadoIVA.Location.X, this.lblSucGravadoIVA.Location.Y - .155F);
                this.txtSucGravado.Location = new System.Drawing.PointF(this.txtSucGravado.Location.X, this.txtSucGravado.Location.Y - .155F);
                this.lblSucIEPSesp.Location = new System.Drawing.PointF(this.lblSucIEPSesp.Location.X, this.lblSucIEPSesp.Location.Y - .155F);
                this.txtSucIEPSesp.Location = new System.Drawing.PointF(this.txtSucIEPSesp.Location.X, this.txtSucIEPSesp.Location.Y - .155F);
                this.lblSucTotalGlobal.Location = new System.Drawing.PointF(this.lblSucTotalGlobal.Location.X, this.lblSucTotalGlobal.Location.Y - .155F);
                this.txtSucTotalGlobal.Location = new System.Drawing.PointF(this.txtSucTotalGlobal.Location.X, this.txtSucTotalGlobal.Location.Y - .155F);

            }

            //Compara si existe mas de 1 comprobante
            string cantidad2 = "";
            // Both strings stay empty when the comparison below is skipped, which makes them equal
            // in the single-record and group checks at the end.
            string cantidad5 = "";

            // With parameter 3 equal to "Ninguno", none of the group footers are compared.
            if (_parametros[3] != "Ninguno")
            {
                // Each string joins every total box and the record count of one group footer in a
                // fixed order. Equal strings therefore mean identical printed values.
                string cantidad1 = this.txtArtExento.Text + this.txtArtTasa0.Text + this.txtArtGravado.Text + this.txtArtIEPSesp.Text +
                    this.txtSubTotalGlobalArt.Text + this.txtArtDescGlobal.Text + this.txtArtIEPS.Text + this.txtArtIVA.Text +
                    this.txtArtISRRet.Text + this.txtArtIVARet.Text + this.txtArtTotalGlobal.Text + this.txtRegistrosArt.Text;

                string cantidad6 = this.txtComExento.Text + this.txtComTasa0.Text + this.txtComGravado.Text + this.txtComIEPSesp.Text +
                   this.txtSubTotalGlobalCom.Text + this.txtComDescGlobal.Text + this.txtComIEPS.Text + this.txtComIVA.Text +
                   this.txtComISRRet.Text + this.txtComIVARet.Text + this.txtComTotalGlobal.Text + this.txtRegistrosCom.Text;

                string cantidad3 = this.txtCliExento.Text + this.txtCliTasa0.Text + this.txtCliGravado.Text + this.txtCliIEPSesp.Text +
                   this.txtSubTotalGlobalCli.Text + this.txtCliDescGlobal.Text + this.txtCliIEPS.Text + this.txtCliIVA.Text +
                   this.txtCliISRRet.Text + this.txtCliIVARet.Text + this.txtCliTotalGlobal.Text + this.txtRegistrosCli.Text;

                string cantidad4 = this.txtFecExento.Text + this.txtFecTasa0.Text + this.txtFecGravado.Text + this.txtFecIEPSesp.Text +
                   this.txtSubTotalGlobalFec.Text + this.txtFecDescGlobal.Text + this.txtFecIEPS.Text + this.txtFecIVA.Text +
                   this.txtFecISRRet.Text + this.txtFecIVARet.Text + this.txtFecTotalGlobal.Text + this.txtRegistrosFec.Text;

                cantidad5 = this.txtDocExento.Text + this.txtDocTasa0.Text + this.txtDocGravado.Text + this.txtDocIEPSesp.Text +
                   this.txtSubTotalGlobalDoc.Text + this.txtDocDescGlobal.Text + this.txtDocIEPS.Text + this.txtDocIVA.Text +
                   this.txtDocISRRet.Text + this.txtDocIVARet.Text + this.txtDocTotalGlobal.Text + this.txtRegistrosDoc.Text;

                // This footer's string includes the "0" written into its hidden boxes above, so
                // hidden lines still take part in the match.
                cantidad2 = this.txtSucExento.Text + this.txtSucTasa0.Text + this.txtSucGravado.Text + this.txtSucIEPSesp.Text +
                this.txtSubTotalGlobalSuc.Text + this.txtSucDescGlobal.Text + this.txtSucIEPS.Text + this.txtSucIVA.Text +
                this.txtSucISRRet.Text + this.txtSucIVARet.Text + this.txtSucTotalGlobal.Text + this.txtRegistrosSuc.Text;

                // The footer is hidden when at least one other group footer is visible and
                // produced exactly the same string, so the same totals are not printed twice.
                if (!((this.groupFooterArticulo.Visible == false || cantidad2 != cantidad1)
                    && (this.groupFooterCliente.Visible == false || cantidad2 != cantidad3)
                    && (this.groupFooterFecha.Visible == false || cantidad2 != cantidad4)
                    && (this.groupFooterDocumento.Visible == false || cantidad2 != cantidad5)
                    && (this.groupFooterComprador.Visible == false || cantidad2 != cantidad6)))
                {
                    this.footerSucursal.Visible = false;
                }
            }

            // Parameter 7 must be the exact text "true" to force a page break after this footer.
            if (_parametros[7] == "true")
            {
                footerSucursal.NewPage = NewPage.After;
            }

            if (this.footerSucursal.Visible == true)
            {
                // Only a printed footer clears the slot 1 totals, flags, per-tax amounts and
                // percentages, so the next group starts from zero. A footer hidden as a duplicate
                // leaves them untouched.
                TotalesExentoIva[1] = 0;
                TotalesTasa0[1] = 0;
                TotalesGravadoIva[1] = 0;
                TotalesIEPS[1] = 0;
                TotalesImpuestoLocal[1] = 0;
                TotalesISRRetenido[1] = 0;
                TotalesIVARetenido[1] = 0;

                TotalExistExentoIva[1] = false;
                TotalExistTasa0[1] = false;
                TotalExistGravadoIva[1] = false;
                TotalExistEIEPS[1] = false;
                TotalExistImpuestoLocal[1] = false;
                TotalExistISRRetenido[1] = false;
                TotalExistIVARetenido[1] = false;

                TotalesPorcGravadoIva[1] = 0;
                TotalesPorcIEPS[1] = 0;
                TotalesPorcImpuestoLocal[1] = 0;
                TotalesPorcISRRetenido[1] = 0;
                TotalesPorcIVARetenido[1] = 0;

                PorcentageGravadoIva[1] = 0;
                PorcentageIEPS[1] = 0;
                PorcentageImpuestoLocal[1] = 0;
                PorcentageISRRetenido[1] = 0;
                PorcentageIVARetenido[1] = 0;
            }


            // The total and subtotal are parsed from their current text, which this method does
            // not write.
            if (decimal.Parse(this.txtSucTotalGlobal.Text) < 0)
            {
                this.txtSucTotalGlobal.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.txtSucTotalGlobal.ForeColor = System.Drawing.Color.Black;
            }

            if (decimal.Parse(this.txtSubTotalGlobalSuc.Text) < 0)
            {
                this.txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Black;
            }

            // The record count is compared as text with "1". A single record hides the count,
            // quantity and subtotal fields.
            if (this.txtRegistrosSuc.Text == "1")
            {
                this.textBox50.Visible = false;
                this.textBox49.Visible = false;
                this.textBox391.Visible = false;
                this.textBox93.Visible = false;
                this.txtComprobantesSuc.Visible = false;
                this.textBox417.Visible = false;
                this.txtRegistrosSuc.Visible = false;
                this.textBox133.Visible = false;
                this.txtCantidadSuc.Visible = false;
                this.txtSubTotalGlobalSuc.Visible = false;

                // The group section is hidden when this footer's string equals the document
                // footer's. When the comparison was skipped, both strings are empty, so this
                // always holds.
                if (cantidad2 == cantidad5)
                {
                    this.groupSucursal.Visible = false;
                }

                // The missing subtotal row gives every line one more 0.155 step on top of the
                // shifts applied above.
                this.lblSucDescGlobal.Location = new System.Drawing.PointF(this.lblSucDescGlobal.Location.X, this.lblSucDescGlobal.Location.Y - .155F);
                this.txtSucDescGlobal.Location = new System.Drawing.PointF(this.txtSucDescGlobal.Location.X, this.txtSucDescGlobal.Location.Y - .155F);
                this.lblSucIEPS.Location = new System.Drawing.PointF(this.lblSucIEPS.Location.X, this.lblSucIEPS.Location.Y - .155F);
                this.txtSucIEPS.Location = new System.Drawing.PointF(this.txtSucIEPS.Location.X, this.txtSucIEPS.Location.Y - .155F);
                this.lblSucIVA.Location = new System.Drawing.PointF(this.lblSucIVA.Location.X, this.lblSucIVA.Location.Y - .155F);
                this.txtSucIVA.Location = new System.Drawing.PointF(this.txtSucIVA.Location.X, this.txtSucIVA.Location.Y - .155F);
                this.lblSucISRRet.Location = new System.Drawing.PointF(this.lblSucISRRet.Location.X, this.lblSucISRRet.Location.Y - .155F);
                this.txtSucISRRet.Location = new System.Drawing.PointF(this.txtSucISRRet.Location.X, this.txtSucISRRet.Location.Y - .155F);
                this.lblSucIVARet.Location = new System.Drawing.PointF(this.lblSucIVARet.Location.X, this.lblSucIVARet.Location.Y - .155F);
                this.txtSucIVARet.Location = new System.Drawing.PointF(this.txtSucIVARet.Location.X, this.txtSucIVARet.Location.Y - .155F);

                // The height shrinks by 0.14, an amount different from the 0.155 that the controls
                // move.
                this.footerSucursal.Height = this.footerSucursal.Height - .14F;

                this.lblSucTotalGlobal.Location = new System.Drawing.PointF(this.lblSucTotalGlobal.Location.X, this.lblSucTotalGlobal.Location.Y - .155F);
                this.txtSucTotalGlobal.Location = new System.Drawing.PointF(this.txtSucTotalGlobal.Location.X, this.txtSucTotalGlobal.Location.Y - .155F);
                this.lblSucExento.Location = new System.Drawing.PointF(this.lblSucExento.Location.X, this.lblSucExento.Location.Y - .155F);
                this.txtSucExento.Location = new System.Drawing.PointF(this.txtSucExento.Location.X, this.txtSucExento.Location.Y - .155F);

                this.lblSucTasa0.Location = new System.Drawing.PointF(this.lblSucTasa0.Location.X, this.lblSucTasa0.Location.Y - .155F);
                this.txtSucTasa0.Location = new System.Drawing.PointF(this.txtSucTasa0.Location.X, this.txtSucTasa0.Location.Y - .155F);
                this.lblSucGravadoIVA.Location = new System.Drawing.PointF(this.lblSucGravadoIVA.Location.X, this.lblSucGravadoIVA.Location.Y - .155F);
                this.txtSucGravado.Location = new System.Drawing.PointF(this.txtSucGravado.Location.X, this.txtSucGravado.Location.Y - .155F);

                this.lblSucIEPSesp.Location = new System.Drawing.PointF(this.lblSucIEPSesp.Location.X, this.lblSucIEPSesp.Location.Y - .155F);
                this.txtSucIEPSesp.Location = new System.Drawing.PointF(this.txtSucIEPSesp.Location.X, this.txtSucIEPSesp.Location.Y - .155F);
            }
            else
            {
                // More than one record makes visible again the fields that the single-record
                // branch hides on these same controls.
                this.textBox50.Visible = true;
                this.textBox49.Visible = true;
                this.textBox391.Visible = true;
                this.textBox93.Visible = true;
                this.txtComprobantesSuc.Visible = true;
                this.textBox417.Visible = true;
                this.txtRegistrosSuc.Visible = true;
                this.textBox133.Visible = true;
                this.txtCantidadSuc.Visible = true;
                this.txtSubTotalGlobalSuc.Visible = true;
            }

            // The group section is shown again whenever this footer's values differ from the
            // document footer's. This undoes a hide set by the single-record branch.
            if (cantidad2 != cantidad5)
            {
                this.groupSucursal.Visible = true;
            }
        }
    }
}
