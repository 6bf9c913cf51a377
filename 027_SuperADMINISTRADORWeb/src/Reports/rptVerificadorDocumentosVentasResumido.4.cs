/*
 * Formats the per-article summary footer of a sales-document verification report while the article
 * group header is being laid out, reading tax totals and flags held in slot 9 of shared arrays. It
 * shows or hides each tax row (global discount, exempt, zero rate, taxed VAT, IEPS, withheld ISR
 * and VAT), writes the formatted amounts and paints negative ones red. It then slides the
 * remaining rows upward and shrinks the footer to close the gaps left by hidden rows. Under report
 * parameter "2" it hides the article footer when its text would exactly repeat the folio footer.
 * While the footer stays visible, the slot-9 totals, flags and percentages are cleared afterwards.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs only when both the article header and footer are visible, and works strictly in
        /// index 9 of every total, flag and percentage array.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            // Each counter records how many rows above a group of controls were hidden; loops
            // further down move those controls up 0.155 per count. A missing discount bumps all
            // eight counters, a missing IEPS bumps all but contadorlblEspecial, a missing withheld
            // ISR bumps only the last two, and a missing withheld VAT bumps only the last one.
            int contadorlblEspecial = 0;
            int contadorlblIVA = 0;
            int contadorlblIVARetenido = 0;
            int contadorlblISRRetenido = 0;
            int contadorlblArtExento = 0;
            int contadorlblArtIEPS = 0;
            int contadorlblArtISRRetenido = 0;
            int contadorlblArtIVARetenido = 0;
            // Becomes true when an exempt, zero-rate or IEPS row is shown, or when the taxed base
            // differs from the subtotal; it selects a footer height of 1.1 instead of 1.
            bool flag0LblArt = false;
            if (this.groupHeaderArticulo.Visible && this.groupFooterArticulo.Visible)
            {
                if (this.TotalExistDescuentoGlobal[9])
                {
                    this.lblArtDescGlobal.Visible = true;
                    // The discount percentage is shown with group separators and two decimals, for
                    // example "Descuento Global 5.00%:".
                    this.lblArtDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[9].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // With no discount row, every row laid out below it sits one row too low, so
                    // all counters grow by one.
                    contadorlblEspecial++;
                    contadorlblIVA++;
                    contadorlblIVARetenido++;
                    contadorlblISRRetenido++;

                    contadorlblArtExento++;
                    contadorlblArtIEPS++;

                    contadorlblArtISRRetenido++;
                    contadorlblArtIVARetenido++;
                    this.lblArtDescGlobal.Visible = false;
                    this.txtArtDescGlobal.Visible = false;
                    this.textBox51.Visible = false;
                }
                if (this.TotalExistExentoIva[9])
                {
                    flag0LblArt = true;
                    this.lblArtExento.Visible = true;
                    this.txtArtExento.Visible = true;
                    this.txtArtExento.Text = this.TotalesExentoIva[9].ToString("#,##0.00");

                    // decimal.Parse reads back the text just produced by "#,##0.00"; its default
                    // number style accepts the group separators that format adds. Negative amounts
                    // are painted red.
                    if (decimal.Parse(this.txtArtExento.Text) < 0)
                    {
                        this.txtArtExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The hidden row still gets "0" as its text, so the folio comparison further
                    // down sees a fixed value rather than whatever the previous group left behind.
                    this.txtArtExento.Text = "0";
                    this.txtArtExento.Visible = false;
                    this.lblArtExento.Visible = false;
                }
                if (this.TotalExistTasa0[9])
                {
                    flag0LblArt = true;
                    this.lblArtTasa0.Visible = true;
                    this.txtArtTasa0.Visible = true;
                    this.txtArtTasa0.Text = this.TotalesTasa0[9].ToString("#,##0.00");

                    if (decimal.Parse(this.txtArtTasa0.Text) < 0)
                    {
                        this.txtArtTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.lblArtTasa0.Visible = false;
                    this.txtArtTasa0.Text = "0";
                    this.txtArtTasa0.Visible = false;

                }
                if (this.TotalExistGravadoIva[9])
                {
                    this.lblArtGravadoIVA.Visible = true;
                    this.lblArtIVA.Visible = true;
                    this.txtArtGravado.Visible = true;
                    // Unlike the withheld percentages, the VAT rate is forced to two decimals, for
                    // example "I.V.A. 16.00%:".
                    this.lblArtIVA.Text = "I.V.A. " + this.PorcentageGravadoIva[9].ToString("0.00") + "%:";
                    this.txtArtGravado.Text = this.TotalesGravadoIva[9].ToString("#,##0.00");
                    // Both sides are formatted strings. When the taxed base equals the subtotal,
                    // for example both "1,250.00", the taxed row only repeats the subtotal, so it
                    // is hidden and flag0LblArt is left unchanged.
                    if (this.txtSubTotalGlobalArt.Text == this.txtArtGravado.Text)
                    {
                        this.txtArtGravado.Visible = false;
                        this.lblArtGravadoIVA.Visible = false;
                    }
                    else
                    {
                        flag0LblArt = true;
                    }
                    // The VAT amount is written even when the taxed-base row above it was hidden
                    // as redundant.
                    this.txtArtIVA.Text = this.TotalesPorcGravadoIva[9].ToString("#,##0.00");
                    if (decimal.Parse(this.txtArtIVA.Text) < 0)
                    {
                        this.txtArtIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtIVA.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Without taxed VAT, txtArtGravado gets "0" but keeps its current visibility;
                    // only the labels and the VAT amount are hidden.
                    this.txtArtIVA.Text = "0";
                    this.txtArtGravado.Text = "0";
                    this.lblArtIVA.Visible = false;
                    this.txtArtIVA.Visible = false;
                    this.lblArtGravadoIVA.Visible = false;
                }
                if (this.TotalExistEIEPS[9])
                {
                    flag0LblArt = true;
                    this.lblArtIEPS.Visible = true;
                    // The special IEPS row appears only when its amount is non-zero; otherwise
                    // both its label and its value are hidden.
                    if (this.TotalIepsGasDisel[9] != 0)
                    {
                        this.txtArtIEPSesp.Text = this.TotalIepsGasDisel[9].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblArtIEPSesp.Visible = false;
                        this.txtArtIEPSesp.Visible = false;
                    }
                    // When the IEPS total is zero, txtArtIEPS keeps whatever text it already had.
                    if (this.TotalesPorcIEPS[9] != 0)
                    {
                        this.txtArtIEPS.Text = this.TotalesPorcIEPS[9].ToString("#,##0.00");

                        if (decimal.Parse(this.txtArtIEPS.Text) < 0)
                        {
                            this.txtArtIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            this.txtArtIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row shifts every row below it, but not contadorlblEspecial,
                    // which moves only the IEPS row itself.
                    contadorlblIVA++;
                    contadorlblIVARetenido++;
                    contadorlblISRRetenido++;

                    contadorlblArtExento++;
                    contadorlblArtIEPS++;

                    contadorlblArtISRRetenido++;
                    contadorlblArtIVARetenido++;
                    this.txtArtIEPS.Text = "0";
                    this.lblArtIEPS.Visible = false;
                    this.txtArtIEPS.Visible = false;
                    this.textBox53.Visible = false;
                }
                if (this.TotalExistISRRetenido[9])
                {
                    this.lblArtISRRet.Visible = true;
                    // The percentage uses the default ToString, so it prints the stored value as
                    // is, without the "0.00" format used for VAT.
                    this.lblArtISRRet.Text = "ISR Retenido " + this.PorcentageISRRetenido[9].ToString() + "%:";
                    this.txtArtISRRet.Text = this.TotalesPorcISRRetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(this.txtArtISRRet.Text) < 0)
                    {
                        this.txtArtISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing withheld-ISR row affects only the withheld-VAT row and the block
                    // that moves with the last counter.
                    contadorlblArtISRRetenido++;
                    contadorlblArtIVARetenido++;
                    this.txtArtISRRet.Text = "0";
                    this.lblArtISRRet.Visible = false;
                    this.txtArtISRRet.Visible = false;
                    this.textBox61.Visible = false;
                }
                if (this.TotalExistIVARetenido[9])
                {
                    this.lblArtIVARet.Text = "IVA Retenido " + this.PorcentageIVARetenido[9].ToString() + "%:";
                    this.txtArtIVARet.Text = this.TotalesPorcIVARetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(this.txtArtIVARet.Text) < 0)
                    {
                        this.txtArtIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Only the last counter grows here, because no other row is moved on account
                    // of withheld VAT.
                    contadorlblArtIVARetenido++;
                    this.txtArtIVARet.Text = "0";
                    this.lblArtIVARet.Visible = false;
                    this.txtArtIVARet.Visible = false;
                    this.textBox62.Visible = false;
                }
                // The article count is shown and then reset to zero on every pass, even if the
                // footer ends up hidden below.
                this.txtRegistrosArt.Text = this.contArticulo[9].ToString();
                this.contArticulo[9] = 0;

                // Moves are relative to each control's current location, so each count lifts a
                // control by one row height of 0.155.
                for (int i = 0; i < contadorlblEspecial; i++)
                {
                    this.lblArtIEPS.Location = new PointF(this.lblArtIEPS.Location.X, this.lblArtIEPS.Location.Y - 0.155f);
                    this.txtArtIEPS.Location = new PointF(this.txtArtIEPS.Location.X, this.txtArtIEPS.Location.Y - 0.155f);

                }
                // textBox10 moves together with the VAT label and amount, so it stays on their
                // line.
                for (int i = 0; i < contadorlblIVA; i++)
                {
                    this.lblArtIVA.Location = new PointF(this.lblArtIVA.Location.X, this.lblArtIVA.Location.Y - 0.155f);
                    this.txtArtIVA.Location = new PointF(this.txtArtIVA.Location.X, this.txtArtIVA.Location.Y - 0.155f);
                    this.textBox10.Location = new PointF(this.textBox10.Location.X, this.textBox10.Location.Y - 0.155f);
                }
                for (int i = 0; i < contadorlblISRRetenido; i++)
                {
                    this.lblArtISRRet.Location = new PointF(this.lblArtISRRet.Location.X, this.lblArtISRRet.Location.Y - 0.155f);
                    this.txtArtISRRet.Location = new PointF(this.txtArtISRRet.Location.X, this.txtArtISRRet.Location.Y - 0.155f);
                }
                // The withheld-VAT row rises once for each hidden row above it: discount, IEPS or
                // withheld ISR.
                for (int i = 0; i < contadorlblArtISRRetenido; i++)
                {
                    this.lblArtIVARet.Location = new PointF(this.lblArtIVARet.Location.X, this.lblArtIVARet.Location.Y - 0.155f);
                    this.txtArtIVARet.Location = new PointF(this.txtArtIVARet.Location.X, this.txtArtIVARet.Location.Y - 0.155f);
                }
                // The base height is chosen before the shrink loop, so the loop subtracts from 1.1
                // or from 1.
                if (flag0LblArt)
                {
                    this.groupFooterArticulo.Height = 1.1f;
                }
                else
                {
                    this.groupFooterArticulo.Height = 1f;
                }
                // For example, with no discount, no IEPS, withheld ISR present and withheld VAT
                // absent, the counter is 3. A footer with base height 1 ends at 1 - 3 × 0.12 =
                // 0.64, and the exempt, zero-rate, taxed, special IEPS and total rows each rise 3
                // × 0.155 = 0.465.
                for (int i = 0; i < contadorlblArtIVARetenido; i++)
                {
                    this.groupFooterArticulo.Height -= 0.12f;
                    this.lblArtExento.Location = new PointF(this.lblArtExento.Location.X, this.lblArtExento.Location.Y - 0.155f);
                    this.txtArtExento.Location = new PointF(this.txtArtExento.Location.X, this.txtArtExento.Location.Y - 0.155f);
                    this.lblArtTasa0.Location = new PointF(this.lblArtTasa0.Location.X, this.lblArtTasa0.Location.Y - 0.155f);
                    this.txtArtTasa0.Location = new PointF(this.txtArtTasa0.Location.X, this.txtArtTasa0.Location.Y - 0.155f);
                    this.lblArtGravadoIVA.Location = new PointF(this.lblArtGravadoIVA.Location.X, this.lblArtGravadoIVA.Location.Y - 0.155f);
                    this.txtArtGravado.Location = new PointF(this.txtArtGravado.Location.X, this.txtArtGravado.Location.Y - 0.155f);
                    this.lblArtIEPSesp.Location = new PointF(this.lblArtIEPSesp.Location.X, this.lblArtIEPSesp.Location.Y - 0.155f);
                    this.txtArtIEPSesp.Location = new PointF(this.txtArtIEPSesp.Location.X, this.txtArtIEPSesp.Location.Y - 0.155f);
                    this.lblArtTotalGlobal.Location = new PointF(this.lblArtTotalGlobal.Location.X, this.lblArtTotalGlobal.Location.Y - 0.155f);
                    this.txtArtTotalGlobal.Location = new PointF(this.txtArtTotalGlobal.Location.X, this.txtArtTotalGlobal.Location.Y - 0.155f);
                    this.textBox11.Location = new PointF(this.textBox11.Location.X, this.textBox11.Location.Y - 0.155f);
                }
                // The suppression applies only when the first report parameter is the string "2".
                if (_parametros[0] == "2")
                {
                    // The article and folio footers are compared as single concatenations of their
                    // values and labels in matching order. Equal strings mean the article footer
                    // would print exactly what the folio footer prints, so it is hidden.
                    if (this.groupFooterFolio.Visible &&
                        this.txtArtExento.Text + this.txtArtTasa0.Text + this.txtArtGravado.Text + this.txtArtIEPSesp.Text + this.txtSubTotalGlobalArt.Text + this.txtArtDescGlobal.Text + this.txtArtIEPS.Text + this.txtArtIVA.Text + this.txtArtISRRet.Text + this.txtArtIVARet.Text + this.txtArtTotalGlobal.Text + this.txtRegistrosArt.Text + this.txtCantidadArt.Text + this.lblArtDescGlobal.Text + this.lblArtISRRet.Text + this.lblArtIVARet.Text
                        ==
                        this.txtFolExento.Text + this.txtFolTasa0.Text + this.txtFolGravado.Text + this.txtFolIEPSesp.Text + this.txtSubTotalGlobalFol.Text + this.txtFolDescGlobal.Text + this.txtFolIEPS.Text + this.txtFolIVA.Text + this.txtFolISRRet.Text + this.txtFolIVARet.Text + this.txtFolTotalGlobal.Text + this.txtRegistrosFol.Text + this.txtCantidadFol.Text + this.lblFolDescGlobal.Text + this.lblFolISRRet.Text + this.lblFolIVARet.Text)
                    {
                        this.groupFooterArticulo.Visible = false;
                    }
                }

                // The slot-9 values are cleared only when the footer stays visible. When the folio
                // comparison hides it, the totals, flags and percentages are left as they are.
                if (this.groupFooterArticulo.Visible)
                {
                    this.TotalesExentoIva[9] = 0;
                    this.TotalesTasa0[9] = 0;
                    this.TotalesGravadoIva[9] = 0;
                    this.TotalesIEPS[9] = 0;
                    this.TotalesImpuestoLocal[9] = 0;
                    this.TotalesISRRetenido[9] = 0;
                    this.TotalesIVARetenido[9] = 0;

                    this.TotalExistExentoIva[9] = false;
                    this.TotalExistTasa0[9] = false;
                    this.TotalExistGravadoIva[9] = false;
                    this.TotalExistEIEPS[9] = false;
                    this.TotalExistImpuestoLocal[9] = false;
                    this.TotalExistISRRetenido[9] = false;
                    this.TotalExistIVARetenido[9] = false;

                    this.TotalesPorcGravadoIva[9] = 0;
                    this.TotalesPorcIEPS[9] = 0;
                    this.TotalesPorcImpuestoLocal[9] = 0;
                    this.TotalesPorcISRRetenido[9] = 0;
                    this.TotalesPorcIVARetenido[9] = 0;

                    this.PorcentageGravadoIva[9] = 0;
                    this.PorcentageIEPS[9] = 0;
                    this.PorcentageImpuestoLocal[9] = 0;
                    this.PorcentageISRRetenido[9] = 0;
                    this.PorcentageIVARetenido[9] = 0;
                }
                // The totals text is parsed again only to choose its color; red marks a negative
                // value.
                if (this.txtArtTotalGlobal.Text != null)
                    if (decimal.Parse(this.txtArtTotalGlobal.Text) < 0)
                    {
                        this.txtArtTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtArtTotalGlobal.ForeColor = Color.Black;
                    }
                // The subtotal gets the same negative-in-red treatment, using the text already
                // present in txtSubTotalGlobalArt.
                if (this.txtSubTotalGlobalArt.Text != null)
                    if (decimal.Parse(this.txtSubTotalGlobalArt.Text) < 0)
                    {
                        this.txtSubTotalGlobalArt.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalArt.ForeColor = Color.Black;
                    }

            }
        }
    }
}
