/*
 * Lays out the branch footer of the report each time the section is formatted, using slot 1 of the
 * report's tax accumulator arrays. Each tax row is either shown with its formatted amount or
 * hidden, and hidden rows are counted so that the rows below them can move up and the footer can
 * shrink. It then resets slot 1 so the next branch starts from zero, paints negative amounts red,
 * and collapses the count rows when the branch has a single record. Finally it hides the whole
 * footer when its subtotal, IVA and total text matches three other boxes.
 */
#region Using directives
using System;
using SD = global::System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptCompraVehiculoDestino: DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Format handler for footerSucursal; every visibility, position and height change here is
        /// made on the section's controls, so it carries over into the next time the footer is
        /// formatted.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            // Counts of hidden rows above each group of controls; each loop near the end moves its
            // rows up by .155 once per count. x counts only the global discount, y and w add IEPS,
            // v adds ISR withheld, and f adds IVA withheld; z, t and r are only incremented.
            int x = 0, y = 0, z = 0, t = 0, r = 0, f = 0, w = 0, v = 0;
            // Set when any optional row stays visible (exento, tasa 0, IEPS, or gravado that
            // differs from the subtotal); it chooses the taller base height of the footer.
            bool h = false;
            textBox125.Visible = this._mostrarTotalesKilos;
            textBox126.Visible = this._mostrarTotalesKilos;

            // With no global discount, every counter gets its first hidden row, so all rows below
            // the discount line move up by one step.
            if (this.TotalExistDescuentoGlobal[1])
            {
                this.lblSucDescGlobal.Visible = true;
                // The discount percentage is shown with two decimals, e.g. 5 becomes "Descuento
                // Global 5.00%:".
                this.lblSucDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[1].ToString("0.00") + "%:";
            }
            else
            {
                x += 1;
                y += 1;
                z += 1;
                t += 1;
                r += 1;
                w += 1;
                v += 1;
                f += 1;
                lblSucDescGlobal.Visible = false;
                txtSucDescGlobal.Visible = false;
            }

            // Exento IVA
            if (this.TotalExistExentoIva[1])
            {
                h = true;
                this.lblSucExento.Visible = true;
                this.txtSucExento.Visible = true;
                this.txtSucExento.Text = this.TotalesExentoIva[1].ToString("#,##0.00");

                // The amount is parsed back from its "#,##0.00" text, with group separators, only
                // to decide the colour; negative amounts are shown in red.
                if (decimal.Parse(this.txtSucExento.Text) < 0)
                {
                    txtSucExento.ForeColor = SD.Color.Red;
                }
                else
                {
                    txtSucExento.ForeColor = SD.Color.Black;
                }
            }
            else
            {
                // A hidden exento row does not raise any counter, so the rows below it keep their
                // positions.
                txtSucExento.Text = "0";
                txtSucExento.Visible = false;
                lblSucExento.Visible = false;
            }

            // Tasa 0%
            if (this.TotalExistTasa0[1])
            {
                h = true;
                this.lblSucTasa0.Visible = true;
                this.txtSucTasa0.Visible = true;
                this.txtSucTasa0.Text = this.TotalesTasa0[1].ToString("#,##0.00");

                if (decimal.Parse(this.txtSucTasa0.Text) < 0)
                {
                    txtSucTasa0.ForeColor = SD.Color.Red;
                }
                else
                {
                    txtSucTasa0.ForeColor = SD.Color.Black;
                }
            }
            else
            {
                this.lblSucTasa0.Visible = false;
                txtSucTasa0.Text = "0";
                txtSucTasa0.Visible = false;
            }

            // Gravado IVA
            if (this.TotalExistGravadoIva[1])
            {
                this.lblSucGravadoIVA.Visible = true;
                this.lblSucIVA.Visible = true;
                this.txtSucGravado.Visible = true;
                this.lblSucIVA.Text = "I.V.A. " + this.PorcentageGravadoIva[1].ToString("0.00") + "%:";
                this.txtSucGravado.Text = this.TotalesGravadoIva[1].ToString("#,##0.00");

                // The comparison is on formatted text, so the gravado row is hidden only when both
                // strings are identical, e.g. "1,500.00" and "1,500.00"; in that case h is left
                // unchanged.
                if (this.txtSubTotalGlobalSuc.Text == this.txtSucGravado.Text)
                {
                    this.txtSucGravado.Visible = false;
                    this.lblSucGravadoIVA.Visible = false;
                }
                else
                {
                    h = true;
                }

                // The colour of the IVA amount comes from the text already in txtSucIVA; this
                // branch sets no value for it.
                if (decimal.Parse(this.txtSucIVA.Text) < 0)
                {
                    txtSucIVA.ForeColor = SD.Color.Red;
                }
                else
                {
                    txtSucIVA.ForeColor = SD.Color.Black;
                }
            }
            else
            {
                // The "0" text keeps the later decimal.Parse calls and the subtotal comparison
                // working on a parseable value while the row is hidden.
                txtSucIVA.Text = "0";
                txtSucGravado.Text = "0";
                lblSucIVA.Visible = false;
                txtSucIVA.Visible = false;
            }

            // IEPS
            if (this.TotalExistEIEPS[1])
            {
                h = true;
                this.lblSucIEPS.Visible = true;

                // The special IEPS row is filled only when its total is non-zero; otherwise it is
                // hidden, but that does not raise any counter.
                if (this.TotalIepsGasDisel[1] != 0)
                {
                    this.txtSucIEPSesp.Text = this.TotalIepsGasDisel[1].ToString("#,##0.00");
                }
                else
                {
                    lblSucIEPSesp.Visible = false;
                    txtSucIEPSesp.Visible = false;
                }

                // When the IEPS percentage total is zero, txtSucIEPS keeps whatever text it
                // already had.
                if (this.TotalesPorcIEPS[1] != 0)
                {
                    this.txtSucIEPS.Text = this.TotalesPorcIEPS[1].ToString("#,##0.00");

                    if (decimal.Parse(this.txtSucIEPS.Text) < 0)
                    {
                        txtSucIEPS.ForeColor = SD.Color.Red;
                    }
                    else
                    {
                        txtSucIEPS.ForeColor = SD.Color.Black;
                    }
                }
            }
            else
            {
                // Missing IEPS adds a hidden row for the IVA, ISR withheld and IVA withheld rows
                // and for the final shift, but not for the IEPS row itself (x).
                y += 1;
                z += 1;
                t += 1;
                r += 1;
                w += 1;
                v += 1;
                f += 1;
                txtSucIEPS.Text = "0";
                lblSucIEPS.Visible = false;
                txtSucIEPS.Visible = false;
            }
            
            // ISR Retenido
            if (this.TotalExistISRRetenido[1])
            {
                this.lblSucISRRet.Visible = true;
                // The ISR percentage uses the default ToString with no format, unlike the
                // two-decimal discount and IVA labels.
                this.lblSucISRRet.Text = "ISR Retenido " + this.PorcentageISRRetenido[1].ToString() + "%:";
                this.txtSucISRRet.Text = this.TotalesPorcISRRetenido[1].ToString("#,##0.00");

                if (decimal.Parse(this.txtSucISRRet.Text) < 0)
                {
                    txtSucISRRet.ForeColor = SD.Color.Red;
                }
                else
                {
                    txtSucISRRet.ForeColor = SD.Color.Black;
                }
            }
            else
            {
                // Missing ISR withheld only moves the IVA withheld row (v) and the shared rows
                // counted by f.
                v += 1;
                f += 1;
                txtSucISRRet.Text = "0";
                lblSucISRRet.Visible = false;
                txtSucISRRet.Visible = false;
            }

            // IVA Retenido
            if (this.TotalExistIVARetenido[1])
            {
                this.lblSucIVARet.Text = "IVA Retenido " + this.PorcentageIVARetenido[1].ToString() + "%:";
                this.txtSucIVARet.Text = this.TotalesPorcIVARetenido[1].ToString("#,##0.00");

                if (decimal.Parse(this.txtSucIVARet.Text) < 0)
                {
                    txtSucIVARet.ForeColor = SD.Color.Red;
                }
                else
                {
                    txtSucIVARet.ForeColor = SD.Color.Black;
                }
            }
            else
            {
                // Missing IVA withheld is the last row, so it only raises f.
                f += 1;
                txtSucIVARet.Text = "0";
                lblSucIVARet.Visible = false;
                txtSucIVARet.Visible = false;
            }

            // The IEPS row moves up one step for a hidden discount row, e.g. x = 1 lifts it by
            // .155.
            for (int i = 0; i < x; i++)
            {
                this.lblSucIEPS.Location = new System.Drawing.PointF(this.lblSucIEPS.Location.X, this.lblSucIEPS.Location.Y - .155f);
                this.txtSucIEPS.Location = new System.Drawing.PointF(this.txtSucIEPS.Location.X, this.txtSucIEPS.Location.Y - .155f);
            }
            // The IVA row sits below discount and IEPS, so y combines both; with neither present
            // it rises .31.
            for (int i = 0; i < y; i++)
            {
                this.lblSucIVA.Location = new System.Drawing.PointF(this.lblSucIVA.Location.X, this.lblSucIVA.Location.Y - .155f);
                this.txtSucIVA.Location = new System.Drawing.PointF(this.txtSucIVA.Location.X, this.txtSucIVA.Location.Y - .155f);
            }
            for (int i = 0; i < w; i++)
            {
                this.lblSucISRRet.Location = new System.Drawing.PointF(this.lblSucISRRet.Location.X, this.lblSucISRRet.Location.Y - .155f);
                this.txtSucISRRet.Location = new System.Drawing.PointF(this.txtSucISRRet.Location.X, this.txtSucISRRet.Location.Y - .155f);
            }
            // IVA withheld also accounts for a hidden ISR row; with discount, IEPS and ISR all
            // missing, v = 3 lifts it by .465.
            for (int i = 0; i < v; i++)
            {
                this.lblSucIVARet.Location = new System.Drawing.PointF(this.lblSucIVARet.Location.X, this.lblSucIVARet.Location.Y - .155f);
                this.txtSucIVARet.Location = new System.Drawing.PointF(this.txtSucIVARet.Location.X, this.txtSucIVARet.Location.Y - .155f);
            }
            // The base height is set absolutely before the reductions, so a branch whose footer
            // shrank for the previous branch starts again from 1.16 or 1.06.
            if (h)
            {
                this.footerSucursal.Height = 1.16f;
            }
            else
            {
                this.footerSucursal.Height = 1.06f;
            }

            // For each of the f hidden rows the footer loses .12 and the bottom block moves up
            // .155. For example, with no discount, IEPS, ISR or IVA withheld and h false, f = 4
            // and the height becomes 1.06 - 0.48 = 0.58.
            for (int i = 0; i < f; i++)
            {
                this.footerSucursal.Height -= .12f;
                this.lblSucExento.Location = new System.Drawing.PointF(this.lblSucExento.Location.X, this.lblSucExento.Location.Y - .155f);
                this.txtSucExento.Location = new System.Drawing.PointF(this.txtSucExento.Location.X, this.txtSucExento.Location.Y - .155f);

                this.lblSucTasa0.Location = new System.Drawing.PointF(this.lblSucTasa0.Location.X, this.lblSucTasa0.Location.Y - .155f);
                this.txtSucTasa0.Location = new System.Drawing.PointF(this.txtSucTasa0.Location.X, this.txtSucTasa0.Location.Y - .155f);

                this.lblSucGravadoIVA.Location = new System.Drawing.PointF(this.lblSucGravadoIVA.Location.X, this.lblSucGravadoIVA.Location.Y - .155f);
                this.txtSucGravado.Location = new System.Drawing.PointF(this.txtSucGravado.Location.X, this.txtSucGravado.Location.Y - .155f);

                this.lblSucIEPSesp.Location = new System.Drawing.PointF(this.lblSucIEPSesp.Location.X, this.lblSucIEPSesp.Location.Y - .155f);
                this.txtSucIEPSesp.Location = new System.Drawing.PointF(this.txtSucIEPSesp.Location.X, this.txtSucIEPSesp.Location.Y - .155f);

                this.lblSucTotalGlobal.Location = new System.Drawing.PointF(this.lblSucTotalGlobal.Location.X, this.lblSucTotalGlobal.Location.Y - .155f);
                this.txtSucTotalGlobal.Location = new System.Drawing.PointF(this.txtSucTotalGlobal.Location.X, this.txtSucTotalGlobal.Location.Y - .155f);
            }
            
            string VerificarSubtotales = "";
            string VerificarSubtotales2 = "";
            // When parameter 3 is "Ninguno", both strings stay empty and compare equal, so the
            // footer is always hidden at the end of this handler.
            if (this._parametros[3] != "Ninguno")
            {
                // Each string joins three texts with no separator, so only an exact match of all
                // three in order counts as equal.
                VerificarSubtotales = this.txtSubTotalGlobalSuc.Text + this.txtSucIVA.Text + this.txtSucTotalGlobal.Text;
                VerificarSubtotales2 = this.textBox154.Text + this.txtVehiIVA.Text + this.textBox153.Text;
            }
            // Parameter 7 must be the exact lowercase string "true" to force a page break after
            // each branch footer.
            if (this._parametros[7] == "true") // Si se separan los folios
            {
                footerSucursal.NewPage = NewPage.After;
            }
            // Slot 1 is cleared only while the footer is visible at this point, before the final
            // check that may hide it. It is cleared after its values were written to the controls,
            // so the next branch accumulates from zero.
            if (footerSucursal.Visible == true)
            {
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

            // This text is parsed with decimal.Parse, so it must hold a number in the current
            // culture or the handler throws.
            if (decimal.Parse(this.txtSucTotalGlobal.Text) < 0)
            {
                txtSucTotalGlobal.ForeColor = SD.Color.Red;
            }
            else
            {
                txtSucTotalGlobal.ForeColor = SD.Color.Black;
            }
            
            if (decimal.Parse(this.txtSubTotalGlobalSuc.Text) < 0)
            {
                txtSubTotalGlobalSuc.ForeColor = SD.Color.Red;
            }
            else
            {
                txtSubTotalGlobalSuc.ForeColor = SD.Color.Black;
            }
            // A branch with a single record (the text "1") hides its count and subtotal boxes and
            // lifts every tax row one more step. The footer loses a further .14, e.g. 0.58 becomes
            // 0.44.
            if (txtRegistrosSuc.Text == "1")
            {
                textBox50.Visible = false;
                textBox49.Visible = false;
                textBox391.Visible = false;
                textBox93.Visible = false;
                this.txtComprobantesSuc.Visible = false;
                this.textBox417.Visible = false;
                txtRegistrosSuc.Visible = false;
                textBox133.Visible = false;
                txtCantidadSuc.Visible = false;
                this.txtSubTotalGlobalSuc.Visible = false;
                // These shifts add to the ones made by the counters, since each new Location is
                // computed from the control's current position.
                this.lblSucDescGlobal.Location = new System.Drawing.PointF(this.lblSucDescGlobal.Location.X, this.lblSucDescGlobal.Location.Y - .155f);
                this.txtSucDescGlobal.Location = new System.Drawing.PointF(this.txtSucDescGlobal.Location.X, this.txtSucDescGlobal.Location.Y - .155f);
                this.lblSucIEPS.Location = new System.Drawing.PointF(this.lblSucIEPS.Location.X, this.lblSucIEPS.Location.Y - .155f);
                this.txtSucIEPS.Location = new System.Drawing.PointF(this.txtSucIEPS.Location.X, this.txtSucIEPS.Location.Y - .155f);
                this.lblSucIVA.Location = new System.Drawing.PointF(this.lblSucIVA.Location.X, this.lblSucIVA.Location.Y - .155f);
                this.txtSucIVA.Location = new System.Drawing.PointF(this.txtSucIVA.Location.X, this.txtSucIVA.Location.Y - .155f);
                this.lblSucISRRet.Location = new System.Drawing.PointF(this.lblSucISRRet.Location.X, this.lblSucISRRet.Location.Y - .155f);
                this.txtSucISRRet.Location = new System.Drawing.PointF(this.txtSucISRRet.Location.X, this.txtSucISRRet.Location.Y - .155f);
                this.lblSucIVARet.Location = new System.Drawing.PointF(this.lblSucIVARet.Location.X, this.lblSucIVARet.Location.Y - .155f);
                this.txtSucIVARet.Location = new System.Drawing.PointF(this.txtSucIVARet.Location.X, this.txtSucIVARet.Location.Y - .155f);

                this.footerSucursal.Height -= .14f;

                this.lblSucTotalGlobal.Location = new System.Drawing.PointF(this.lblSucTotalGlobal.Location.X, this.lblSucTotalGlobal.Location.Y - .155f);
                this.txtSucTotalGlobal.Location = new System.Drawing.PointF(this.txtSucTotalGlobal.Location.X, this.txtSucTotalGlobal.Location.Y - .155f);

                this.lblSucExento.Location = new System.Drawing.PointF(this.lblSucExento.Location.X, this.lblSucExento.Location.Y - .155f);
                this.txtSucExento.Location = new System.Drawing.PointF(this.txtSucExento.Location.X, this.txtSucExento.Location.Y - .155f);

                this.lblSucTasa0.Location = new System.Drawing.PointF(this.lblSucTasa0.Location.X, this.lblSucTasa0.Location.Y - .155f);
                this.txtSucTasa0.Location = new System.Drawing.PointF(this.txtSucTasa0.Location.X, this.txtSucTasa0.Location.Y - .155f);

                this.lblSucGravadoIVA.Location = new System.Drawing.PointF(this.lblSucGravadoIVA.Location.X, this.lblSucGravadoIVA.Location.Y - .155f);
                this.txtSucGravado.Location = new System.Drawing.PointF(this.txtSucGravado.Location.X, this.txtSucGravado.Location.Y - .155f);
                
                this.lblSucIEPSesp.Location = new System.Drawing.PointF(this.lblSucIEPSesp.Location.X, this.lblSucIEPSesp.Location.Y - .155f);
                this.txtSucIEPSesp.Location = new System.Drawing.PointF(this.txtSucIEPSesp.Location.X, this.txtSucIEPSesp.Location.Y - .155f);
               
            }
            else
            {
                // The boxes are shown again here because a previous single-record branch may have
                // hidden them on the same control objects.
                textBox50.Visible = true;
                textBox49.Visible = true;
                textBox391.Visible = true;
                textBox93.Visible = true;
                this.txtComprobantesSuc.Visible = true;
                this.textBox417.Visible = true;
                txtRegistrosSuc.Visible = true;
                textBox133.Visible = true;
                txtCantidadSuc.Visible = true;
                this.txtSubTotalGlobalSuc.Visible = true;
            }

            // The footer is hidden when its subtotal, IVA and total text equals textBox154,
            // txtVehiIVA and textBox153, or always when parameter 3 is "Ninguno".
            if(VerificarSubtotales == VerificarSubtotales2){
                this.footerSucursal.Visible = false;
            }
        }
    }
}
