/*
 * Formats the branch-level group footer of the purchase-document verification report during its
 * Format event, reading the accumulator arrays at index 1, which hold this footer's totals, flags
 * and percentages. For each tax kind it either shows a label/value pair with the formatted total,
 * colored red when negative, or hides it and bumps counters that record how many rows above others
 * went missing. Those counters then move the remaining rows up and shrink the band so no gaps are
 * printed. It then hides the footer when it would repeat a visible lower-level footer and
 * optionally forces a page break. If the footer stays visible, it clears the index-1 accumulators,
 * and it collapses the count and subtotal boxes when the branch has a single record.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            // Each counter is the number of hidden rows above a given row. Every unit later moves
            // that row up 0.155, and contGravadoExentoIva also takes 0.12 off the band height per
            // unit.
            int contExentoIva = 0, contGravadoIva = 0, contGravadoExentoIva = 0, contEIEPS = 0, contImpuestoLocal = 0, contTasa0 = 0, contISRRet = 0, contIVARet = 0;
            // Set when the exento, tasa 0, gravado or IEPS row is shown. It chooses the band's
            // starting height, 1.16 or 1.06.
            bool exist = false;
            textBox125.Visible = _mostrarTotalesKilos;
            textBox126.Visible = _mostrarTotalesKilos;

            // Without a global discount the discount row is hidden and every counter goes up by
            // one, so every row below it rises one step.
            if (TotalExistDescuentoGlobal[1] == true)
            {
                lblSucDescGlobal.Visible = true;
                lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[1].ToString("0.00") + "%:";
            }
            else
            {
                contExentoIva++;
                contGravadoIva++;
                contGravadoExentoIva++;
                contEIEPS++;
                contImpuestoLocal++;
                contTasa0++;
                contISRRet++;
                contIVARet++;
                lblSucDescGlobal.Visible = false;
                txtSucDescGlobal.Visible = false;
            }
            if (TotalExistExentoIva[1] == true)
            {
                exist = true;
                lblSucExento.Visible = true;
                txtSucExento.Visible = true;
                txtSucExento.Text = TotalesExentoIva[1].ToString("#,##0.00");
                // The sign is read back from the formatted text. decimal.Parse accepts the group
                // separators written by "#,##0.00" under the current culture, but it throws if the
                // text is not numeric.
                if (decimal.Parse(txtSucExento.Text) < 0)
                {
                    txtSucExento.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucExento.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // The hidden box still gets "0" because its text is part of the suc concatenation
                // compared further down.
                txtSucExento.Text = "0";
                txtSucExento.Visible = false;
                lblSucExento.Visible = false;
            }
            if (TotalExistTasa0[1] == true)
            {
                exist = true;
                lblSucTasa0.Visible = true;
                txtSucTasa0.Visible = true;
                txtSucTasa0.Text = TotalesTasa0[1].ToString("#,##0.00");
                if (decimal.Parse(txtSucTasa0.Text) < 0)
                {
                    txtSucTasa0.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucTasa0.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                lblSucTasa0.Visible = false;
                txtSucTasa0.Text = "0";
                txtSucTasa0.Visible = false;
            }
            if (TotalExistGravadoIva[1] == true)
            {
                lblSucGravadoIVA.Visible = true;
                lblSucIVA.Visible = true;
                txtSucGravado.Visible = true;
                lblSucIVA.Text = "I.V.A. " + PorcentageGravadoIva[1].ToString("0.00") + "%:";
                txtSucGravado.Text = TotalesGravadoIva[1].ToString("#,##0.00");
                // When the gravado amount prints exactly like the branch subtotal, for example
                // both "1,250.00", the gravado row would only repeat that figure, so it is hidden.
                // In that case it does not count towards exist.
                if (txtSubTotalGlobalSuc.Text == txtSucGravado.Text)
                {
                    txtSucGravado.Visible = false;
                    lblSucGravadoIVA.Visible = false;
                }
                else
                {
                    exist = true;
                }
                // txtSucIVA's text is not set in this branch, so the color follows whatever value
                // the box already holds.
                if (decimal.Parse(txtSucIVA.Text) < 0)
                {
                    txtSucIVA.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucIVA.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                txtSucIVA.Text = "0";
                txtSucGravado.Text = "0";
                lblSucIVA.Visible = false;
                txtSucIVA.Visible = false;
            }
            if (TotalExistEIEPS[1] == true)
            {
                exist = true;
                lblSucIEPS.Visible = true;
                // The special IEPS amount is shown only when it is nonzero. A zero hides its label
                // and value.
                if (TotalIepsGasDisel[1] != 0)
                {
                    txtSucIEPSesp.Text = TotalIepsGasDisel[1].ToString("#,##0.00");
                }
                else
                {
                    lblSucIEPSesp.Visible = false;
                    txtSucIEPSesp.Visible = false;
                }
                // The IEPS total is written only when it is nonzero. A zero leaves the box's
                // existing text and color as they were.
                if (TotalesPorcIEPS[1] != 0)
                {
                    txtSucIEPS.Text = TotalesPorcIEPS[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIEPS.Text) < 0)
                    {
                        txtSucIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                // Missing IEPS bumps every counter except contExentoIva, because the exento row
                // sits above the IEPS row and keeps its place.
                contGravadoIva++;
                contGravadoExentoIva++;
                contImpuestoLocal++;
                contTasa0++;
                contISRRet++;
                contIVARet++;
                contEIEPS++;
                txtSucIEPS.Text = "0";
                lblSucIEPS.Visible = false;
                txtSucIEPS.Visible = false;
            }
            if (TotalExistISRRetenido[1] == true)
            {
                lblSucISRRet.Visible = true;
                // The percentage uses default ToString formatting, unlike the "0.00" used for the
                // IVA and discount labels.
                lblSucISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[1].ToString() + "%:";
                txtSucISRRet.Text = TotalesPorcISRRetenido[1].ToString("#,##0.00");
                if (decimal.Parse(txtSucISRRet.Text) < 0)
                {
                    txtSucISRRet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucISRRet.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // Missing ISR retention lifts only the IVA retention row and the lower block that
                // contGravadoExentoIva moves.
                contIVARet++;
                contGravadoExentoIva++;
                txtSucISRRet.Text = "0";
                lblSucISRRet.Visible = false;
                txtSucISRRet.Visible = false;
            }
            if (TotalExistIVARetenido[1] == true)
            {
                lblSucIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[1].ToString() + "%:";
                txtSucIVARet.Text = TotalesPorcIVARetenido[1].ToString("#,##0.00");
                if (decimal.Parse(txtSucIVARet.Text) < 0)
                {
                    txtSucIVARet.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucIVARet.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // Missing IVA retention lifts only the lower block.
                contGravadoExentoIva++;
                txtSucIVARet.Text = "0";
                lblSucIVARet.Visible = false;
                txtSucIVARet.Visible = false;
            }
            // Each loop moves one label/value pair up 0.155 per counted hidden row, relative to
            // its current position. With no discount and no IEPS, contGravadoIva is 2, so the IVA
            // pair rises 0.31.
            for (int i = 0; i < contExentoIva; i++)
            {
                lblSucIEPS.Location = new System.Drawing.PointF(lblSucIEPS.Location.X, lblSucIEPS.Location.Y - 0.155F);
                txtSucIEPS.Location = new System.Drawing.PointF(txtSucIEPS.Location.X, txtSucIEPS.Location.Y - 0.155F);
            }

            for (int i = 0; i < contGravadoIva; i++)
            {
                lblSucIVA.Location = new System.Drawing.PointF(lblSucIVA.Location.X, lblSucIVA.Location.Y - 0.155F);
                txtSucIVA.Location = new System.Drawing.PointF(txtSucIVA.Location.X, txtSucIVA.Location.Y - 0.155F);
            }

            for (int i = 0; i < contISRRet; i++)
            {
                lblSucISRRet.Location = new System.Drawing.PointF(lblSucISRRet.Location.X, lblSucISRRet.Location.Y - 0.155F);
                txtSucISRRet.Location = new System.Drawing.PointF(txtSucISRRet.Location.X, txtSucISRRet.Location.Y - 0.155F);
            }

            for (int i = 0; i < contIVARet; i++)
            {
                lblSucIVARet.Location = new System.Drawing.PointF(lblSucIVARet.Location.X, lblSucIVARet.Location.Y - 0.155F);
                txtSucIVARet.Location = new System.Drawing.PointF(txtSucIVARet.Location.X, txtSucIVARet.Location.Y - 0.155F);
            }

            // The base height is set before the shrink loop below subtracts from it, so this order
            // matters.
            if (exist == true)
            {
                footerSucursal.Height = 1.16F;
            }
            else
            {
                footerSucursal.Height = 1.06F;
            }

            //Acomodar los textfields
            for (int i = 0; i < contGravadoExentoIva; i++)
            {
                // Each hidden row takes 0.12 off the band and lifts the lower block by 0.155. With
                // no discount, IEPS, ISR or IVA retention, contGravadoExentoIva is 4, so a 1.16
                // band becomes 0.68 and the block rises 0.62.
                footerSucursal.Height -= 0.12F;
                lblSucExento.Location = new System.Drawing.PointF(lblSucExento.Location.X, lblSucExento.Location.Y - 0.155F);
                txtSucExento.Location = new System.Drawing.PointF(txtSucExento.Location.X, txtSucExento.Location.Y - 0.155F);
                lblSucTasa0.Location = new System.Drawing.PointF(lblSucTasa0.Location.X, lblSucTasa0.Location.Y - 0.155F);
                txtSucTasa0.Location = new System.Drawing.PointF(txtSucTasa0.Location.X, txtSucTasa0.Location.Y - 0.155F);
                lblSucGravadoIVA.Location = new System.Drawing.PointF(lblSucGravadoIVA.Location.X, lblSucGravadoIVA.Location.Y - 0.155F);
                txtSucGravado.Location = new System.Drawing.PointF(txtSucGravado.Location.X, txtSucGravado.Location.Y - 0.155F);
                lblSucIEPSesp.Location = new System.Drawing.PointF(lblSucIEPSesp.Location.X, lblSucIEPSesp.Location.Y - 0.155F);
                txtSucIEPSesp.Location = new System.Drawing.PointF(txtSucIEPSesp.Location.X, txtSucIEPSesp.Location.Y - 0.155F);
                lblSucTotalGlobal.Location = new System.Drawing.PointF(lblSucTotalGlobal.Location.X, lblSucTotalGlobal.Location.Y - 0.155F);
                txtSucTotalGlobal.Location = new System.Drawing.PointF(txtSucTotalGlobal.Location.X, txtSucTotalGlobal.Location.Y - 0.155F);

            }
            // These strings are filled only inside the next branch. When _parametros[3] is
            // "Ninguno", doc and suc are never filled, so the doc == suc and doc != suc tests at
            // the end compare them unfilled.
            string arti = "", comp = "", cli = "", fec = "", doc = "", suc = "";
            if (_parametros[3] != "Ninguno")
            {
                // Each string joins one group footer's value boxes in the same order, so two
                // footers showing identical figures produce identical strings.
                arti = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                comp = txtComExento.Text + txtComTasa0.Text + txtComGravado.Text + txtComIEPSesp.Text + txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text;
                cli = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                fec = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                doc = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                suc = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                // The branch footer is hidden when it would print exactly the same figures as any
                // visible lower-level footer (artículo, cliente, fecha, documento or comprador),
                // which avoids a duplicated block.
                if ((groupFooterArticulo.Visible == true && suc == arti) || (groupFooterCliente.Visible == true && suc == cli) || (groupFooterFecha.Visible == true && suc == fec) || (groupFooterDocumento.Visible == true && suc == doc) || (groupFooterComprador.Visible == true && suc == comp))
                {
                    footerSucursal.Visible = false;
                }
            }
            // When _parametros[7] is "true", a page break follows every branch footer.
            if (_parametros[7] == "true")
                footerSucursal.NewPage = NewPage.After;

            // Accumulators at index 1 are cleared only when the footer is shown. A footer hidden
            // as a duplicate leaves its totals, flags and percentages as they are.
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
            // The total and subtotal are recolored every time because the controls keep the color
            // from the previous branch.
            if (decimal.Parse(txtSucTotalGlobal.Text) < 0)
            {
                txtSucTotalGlobal.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtSucTotalGlobal.ForeColor = System.Drawing.Color.Black;
            }
            if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0)
            {
                txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Black;
            }
            
            // A branch with a single record hides its count, quantity and subtotal boxes.
            if (txtRegistrosSuc.Text == "1")
            {
                textBox50.Visible = false;
                textBox49.Visible = false;
                textBox391.Visible = false;
                textBox93.Visible = false;
                txtComprobantesSuc.Visible = false;
                textBox417.Visible = false;
                txtRegistrosSuc.Visible = false;
                textBox133.Visible = false;
                txtCantidadSuc.Visible = false;
                txtSubTotalGlobalSuc.Visible = false;
                // The branch group header is also hidden when the branch footer repeats the
                // document footer.
                if (doc == suc)
                {
                    groupSucursal.Visible = false;
                }
                // All remaining rows rise one more step to fill the space left by the hidden count
                // line, and the band shrinks by 0.14.
                lblSucDescGlobal.Location = new System.Drawing.PointF(lblSucDescGlobal.Location.X, lblSucDescGlobal.Location.Y - 0.155F);
                txtSucDescGlobal.Location = new System.Drawing.PointF(txtSucDescGlobal.Location.X, txtSucDescGlobal.Location.Y - 0.155F);
                lblSucIEPS.Location = new System.Drawing.PointF(lblSucIEPS.Location.X, lblSucIEPS.Location.Y - 0.155F);
                txtSucIEPS.Location = new System.Drawing.PointF(txtSucIEPS.Location.X, txtSucIEPS.Location.Y - 0.155F);
                lblSucIVA.Location = new System.Drawing.PointF(lblSucIVA.Location.X, lblSucIVA.Location.Y - 0.155F);
                txtSucIVA.Location = new System.Drawing.PointF(txtSucIVA.Location.X, txtSucIVA.Location.Y - 0.155F);
                lblSucISRRet.Location = new System.Drawing.PointF(lblSucISRRet.Location.X, lblSucISRRet.Location.Y - 0.155F);
                txtSucISRRet.Location = new System.Drawing.PointF(txtSucISRRet.Location.X, txtSucISRRet.Location.Y - 0.155F);
                lblSucIVARet.Location = new System.Drawing.PointF(lblSucIVARet.Location.X, lblSucIVARet.Location.Y - 0.155F);
                txtSucIVARet.Location = new System.Drawing.PointF(txtSucIVARet.Location.X, txtSucIVARet.Location.Y - 0.155F);
                footerSucursal.Height = footerSucursal.Height - 0.14F;
                lblSucTotalGlobal.Location = new System.Drawing.PointF(lblSucTotalGlobal.Location.X, lblSucTotalGlobal.Location.Y - 0.155F);
                txtSucTotalGlobal.Location = new System.Drawing.PointF(txtSucTotalGlobal.Location.X, txtSucTotalGlobal.Location.Y - 0.155F);
                lblSucExento.Location = new System.Drawing.PointF(lblSucExento.Location.X, lblSucExento.Location.Y - 0.155F);
                txtSucExento.Location = new System.Drawing.PointF(txtSucExento.Location.X, txtSucExento.Location.Y - 0.155F);
                lblSucTasa0.Location = new System.Drawing.PointF(lblSucTasa0.Location.X, lblSucTasa0.Location.Y - 0.155F);
                txtSucTasa0.Location = new System.Drawing.PointF(txtSucTasa0.Location.X, txtSucTasa0.Location.Y - 0.155F);
                lblSucGravadoIVA.Location = new System.Drawing.PointF(lblSucGravadoIVA.Location.X, lblSucGravadoIVA.Location.Y - 0.155F);
                txtSucGravado.Location = new System.Drawing.PointF(txtSucGravado.Location.X, txtSucGravado.Location.Y - 0.155F);
                lblSucIEPSesp.Location = new System.Drawing.PointF(lblSucIEPSesp.Location.X, lblSucIEPSesp.Location.Y - 0.155F);
                txtSucIEPSesp.Location = new System.Drawing.PointF(txtSucIEPSesp.Location.X, txtSucIEPSesp.Location.Y - 0.155F);
            }
            else
            {
                // Visibility set for an earlier single-record branch persists on these controls,
                // so it is restored here for branches with more records.
                textBox50.Visible = true;
                textBox49.Visible = true;
                textBox391.Visible = true;
                textBox93.Visible = true;
                txtComprobantesSuc.Visible = true;
                textBox417.Visible = true;
                txtRegistrosSuc.Visible = true;
                textBox133.Visible = true;
                txtCantidadSuc.Visible = true;
                txtSubTotalGlobalSuc.Visible = true;
            }
            // This re-shows the branch header hidden for an earlier branch whenever the document
            // and branch footers differ. When they match, the header keeps its current visibility.
            if (doc != suc)
            {
                groupSucursal.Visible = true;
            }
        }
    }
}
