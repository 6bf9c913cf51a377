/*
 * Lays out the general-level totals footer of the purchase-document totals report when that
 * section formats, working on the index-10 slot of shared per-level arrays. Each optional tax row
 * (global discount, IEPS, ISR retenido, IVA retenido) is shown or hidden from its existence flag,
 * and the rows below a hidden one are moved up by 0.135 per hidden row while the footer shrinks by
 * the same step. If a grouping is chosen and a visible lower footer shows exactly the same
 * figures, this footer is hidden. When it stays visible, the index-10 accumulators are cleared so
 * the next block starts from zero. Negative amounts are painted red, and a block with one record
 * drops its count and subtotal lines.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasTotalesSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasTotalesSQL : ActiveReport
	{
        /// <summary>
        /// Runs each time the general footer is formatted, so it must read the index-10 totals
        /// before they are reset further down in the same call.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // Each counter becomes the number of hidden rows above one target row: z1 for the IEPS
            // row, z2 for the IVA row, z7 for the ISR retenido row, z8 for the IVA retenido row
            // and z6 for the total line and the footer height.
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            int z4 = 0;
            int z5 = 0;
            int z6 = 0;
            int z7 = 0;
            int z8 = 0;
            bool flag = false; 
            // The kilogram total boxes follow a report-wide option and are set before the
            // visibility check, so they change even when the general group is off.
            textBox129.Visible = _mostrarTotalesKilos;
            textBox131.Visible = _mostrarTotalesKilos;
            // All layout work happens only when the general grouping is active; otherwise the
            // footer keeps its designed layout.
            if (groupEncabezados.Visible)
            {
                // A hidden global discount row sits above every other row, so it bumps all the
                // counters that drive the moves below.
                if (!TotalExistDescuentoGlobal[10])
                {
                    z1++;
                    z2++;
                    z3++;
                    z4++;
                    z5++;
                    z7++;
                    z8++;
                    z6++;
                    lblGenDescGlobal.Visible = false;
                    txtGenDescGlobal.Visible = false;
                }
                else
                {
                    lblGenDescGlobal.Visible = true;
                    // The percentage is shown with two decimals, e.g. a stored 5 prints as
                    // "Descuento Global 5.00%:".
                    lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString("0.00") + "%:";
                }

                // A hidden IEPS row raises every counter except z1, since the IEPS row cannot move
                // past itself; its text is set to "0" so the duplicate check below compares a
                // fixed value.
                if (!TotalExistEIEPS[10])
                {
                    z2++;
                    z3++;
                    z4++;
                    z5++;
                    z7++;
                    z8++;
                    z6++;
                    txtGenIEPS.Text = "0";
                    lblGenIEPS.Visible = false;
                    txtGenIEPS.Visible = false;
                }
                else
                {
                    // flag records that an IEPS row exists; both height branches below set the
                    // same base value.
                    flag = true;
                    lblGenIEPS.Visible = true;
                    // When the IEPS amount is zero the text box keeps whatever text it already
                    // had, and its colour is not touched.
                    if (TotalesPorcIEPS[10] != 0m)
                    {
                        txtGenIEPS.Text = TotalesPorcIEPS[10].ToString("#,##0.00");
                        // The sign is read back by parsing the formatted text; decimal.Parse
                        // accepts the thousands separators that "#,##0.00" produces, and a
                        // negative value turns the text red.
                        if (decimal.Parse(txtGenIEPS.Text) < 0m)
                        {
                            txtGenIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtGenIEPS.ForeColor = Color.Black;
                        }
                    }
                }

                // A hidden ISR retenido row only affects rows below it: the IVA retenido row (z8)
                // and the total line (z6).
                if (!TotalExistISRRetenido[10])
                {
                    z8++;
                    z6++;
                    txtGenISRRet.Text = "0";
                    lblGenISRRet.Visible = false;
                    txtGenISRRet.Visible = false;
                }
                else
                {
                    lblGenISRRet.Visible = true;
                    // Unlike the discount label, the percentage here uses the default decimal
                    // format, so trailing zeros of the stored value appear as stored.
                    lblGenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[10].ToString() + "%:";
                    txtGenISRRet.Text = TotalesPorcISRRetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenISRRet.Text) < 0m)
                    {
                        txtGenISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenISRRet.ForeColor = Color.Black;
                    }
                }

                // A hidden IVA retenido row is the last optional row, so it only moves the total
                // line and shrinks the footer (z6).
                if (!TotalExistIVARetenido[10])
                {
                    z6++;
                    txtGenIVARet.Text = "0";
                    lblGenIVARet.Visible = false;
                    txtGenIVARet.Visible = false;
                }
                else
                {
                    lblGenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[10].ToString() + "%:";
                    txtGenIVARet.Text = TotalesPorcIVARetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVARet.Text) < 0m)
                    {
                        txtGenIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenIVARet.ForeColor = Color.Black;
                    }
                }

                int z9;
                // Worked example: with the discount and ISR retenido hidden, z1=1, z2=1, z7=1,
                // z8=2 and z6=2, so the IEPS, IVA and ISR rows rise 0.135, the IVA retenido row
                // rises 0.27 and the total rises 0.27.
                for (z9 = 0; z9 < z1; z9++)
                {
                    TextBox lblGenIEPS = this.lblGenIEPS;
                    PointF location = this.lblGenIEPS.Location;
                    float x = location.X;
                    location = this.lblGenIEPS.Location;
                    lblGenIEPS.Location = new PointF(x, location.Y - 0.135f);
                    TextBox txtGenIEPS = this.txtGenIEPS;
                    location = this.txtGenIEPS.Location;
                    float x2 = location.X;
                    location = this.txtGenIEPS.Location;
                    txtGenIEPS.Location = new PointF(x2, location.Y - 0.135f);
                }

                // The IVA row has no existence flag here, so it is always shown and only shifts
                // for a hidden discount or IEPS row.
                for (z9 = 0; z9 < z2; z9++)
                {
                    TextBox lblGenIVA = this.lblGenIVA;
                    PointF location = this.lblGenIVA.Location;
                    float x3 = location.X;
                    location = this.lblGenIVA.Location;
                    lblGenIVA.Location = new PointF(x3, location.Y - 0.135f);
                    TextBox txtGenIVA = this.txtGenIVA;
                    location = this.txtGenIVA.Location;
                    float x4 = location.X;
                    location = this.txtGenIVA.Location;
                    txtGenIVA.Location = new PointF(x4, location.Y - 0.135f);
                }

                for (z9 = 0; z9 < z7; z9++)
                {
                    TextBox lblGenISRRet = this.lblGenISRRet;
                    PointF location = this.lblGenISRRet.Location;
                    float x5 = location.X;
                    location = this.lblGenISRRet.Location;
                    lblGenISRRet.Location = new PointF(x5, location.Y - 0.135f);
                    TextBox txtGenISRRet = this.txtGenISRRet;
                    location = this.txtGenISRRet.Location;
                    float x6 = location.X;
                    location = this.txtGenISRRet.Location;
                    txtGenISRRet.Location = new PointF(x6, location.Y - 0.135f);
                }

                for (z9 = 0; z9 < z8; z9++)
                {
                    TextBox lblGenIVARet = this.lblGenIVARet;
                    PointF location = this.lblGenIVARet.Location;
                    float x7 = location.X;
                    location = this.lblGenIVARet.Location;
                    lblGenIVARet.Location = new PointF(x7, location.Y - 0.135f);
                    TextBox txtGenIVARet = this.txtGenIVARet;
                    location = this.txtGenIVARet.Location;
                    float x8 = location.X;
                    location = this.txtGenIVARet.Location;
                    txtGenIVARet.Location = new PointF(x8, location.Y - 0.135f);
                }

                // The height is set to the full 1.14 before the loop below, so repeated formatting
                // shrinks from the same base instead of compounding.
                if (flag)
                {
                    footerEncabezados.Height = 1.14f;
                }
                else
                {
                    footerEncabezados.Height = 1.14f;
                }

                // Every hidden row removes 0.135 from the footer and moves the total line up by
                // the same step; with the example above the footer ends at 1.14 - 0.27 = 0.87.
                for (z9 = 0; z9 < z6; z9++)
                {
                    footerEncabezados.Height -= 0.135f;
                    TextBox lblGenTotalGlobal = this.lblGenTotalGlobal;
                    PointF location = this.lblGenTotalGlobal.Location;
                    float x9 = location.X;
                    location = this.lblGenTotalGlobal.Location;
                    lblGenTotalGlobal.Location = new PointF(x9, location.Y - 0.135f);
                    TextBox txtGenTotalGlobal = this.txtGenTotalGlobal;
                    location = this.txtGenTotalGlobal.Location;
                    float x10 = location.X;
                    location = this.txtGenTotalGlobal.Location;
                    txtGenTotalGlobal.Location = new PointF(x10, location.Y - 0.135f);
                }

                // The record count is shown and then cleared, so the next general block counts its
                // own items from zero.
                txtRegistrosGen.Text = contArticulo[10].ToString();
                contArticulo[10] = 0;

                // When a grouping parameter is chosen, the footer may repeat a lower group's
                // figures; "Ninguno" skips this check and the footer stays as laid out.
                if (_parametros[3] != "Ninguno")
                {
                    // Each string joins one footer's subtotal, discount, taxes, total and record
                    // count into a single key, so two footers match only when every displayed text
                    // is identical.
                    string text = txtSubTotalGlobalArt.Text +
                                  txtArtDescGlobal.Text +
                                  txtArtIEPS.Text +
                                  txtArtIVA.Text +
                                  txtArtISRRet.Text +
                                  txtArtIVARet.Text +
                                  txtArtTotalGlobal.Text +
                                  txtRegistrosArt.Text;
                    string text2 = txtSubTotalGlobalCom.Text +
                                   txtComDescGlobal.Text +
                                   txtComIEPS.Text +
                                   txtComIVA.Text +
                                   txtComISRRet.Text +
                                   txtComIVARet.Text +
                                   txtComTotalGlobal.Text +
                                   txtRegistrosCom.Text;
                    string text3 = txtSubTotalGlobalCli.Text +
                                   txtCliDescGlobal.Text +
                                   txtCliIEPS.Text +
                                   txtCliIVA.Text +
                                   txtCliISRRet.Text +
                                   txtCliIVARet.Text +
                                   txtCliTotalGlobal.Text +
                                   txtRegistrosCli.Text;
                    string text4 = txtSubTotalGlobalFec.Text +
                            txtFecDescGlobal.Text +
                            txtFecIEPS.Text +
                            txtFecIVA.Text +
                            txtFecISRRet.Text +
                            txtFecIVARet.Text +
                            txtFecTotalGlobal.Text +
                            txtRegistrosFec.Text;
                    string text5 = txtSubTotalGlobalDoc.Text +
                            txtDocDescGlobal.Text +
                            txtDocIEPS.Text +
                            txtDocIVA.Text +
                            txtDocISRRet.Text +
                            txtDocIVARet.Text +
                            txtDocTotalGlobal.Text +
                            txtRegistrosDoc.Text;

                    string text6 = txtSubTotalGlobalSuc.Text +
                            txtSucDescGlobal.Text +
                            txtSucIEPS.Text +
                            txtSucIVA.Text +
                            txtSucISRRet.Text +
                            txtSucIVARet.Text +
                            txtSucTotalGlobal.Text +
                            txtRegistrosSuc.Text;
                    string text7 = txtSubTotalGlobalEmp.Text +
                            txtEmpDescGlobal.Text +
                            txtEmpIEPS.Text +
                            txtEmpIVA.Text +
                            txtEmpISRRet.Text +
                            txtEmpIVARet.Text +
                            txtEmpTotalGlobal.Text +
                            txtRegistrosEmp.Text;
                    string text8 = txtSubTotalGlobalGen.Text +
                            txtGenDescGlobal.Text +
                            txtGenIEPS.Text +
                            txtGenIVA.Text +
                            txtGenISRRet.Text +
                            txtGenIVARet.Text +
                            txtGenTotalGlobal.Text +
                            txtRegistrosGen.Text;
                    bool mostrarFooter = false;
                    // mostrarFooter ends true only if, for every lower footer, that footer is
                    // hidden or its key differs from the general key; the first visible footer
                    // with an equal key leaves it false.
                    if (!groupFooterArticulo.Visible || !(text8 == text))
                    {
                        if (!groupFooterComprador.Visible || !(text8 == text2))
                        {
                            if (!groupFooterCliente.Visible || !(text8 == text3))
                            {
                                if (!groupFooterFecha.Visible || !(text8 == text4))
                                {
                                    if (!groupFooterDocumento.Visible || !(text8 == text5))
                                    {
                                        if (!footerSucursal.Visible || !(text8 == text6))
                                        {
                                            mostrarFooter = !footerEmpresa.Visible || !(text8 == text7);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A general footer that only repeats a visible lower footer is hidden rather
                    // than printed twice.
                    if (!mostrarFooter)
                    {
                        footerEncabezados.Visible = false;
                    }
                }

                // Accumulators are cleared only when the footer will print; a hidden footer leaves
                // the index-10 totals, flags and percentages as they are.
                if (footerEncabezados.Visible)
                {
                    TotalesExentoIva[10] = 0m;
                    TotalesTasa0[10] = 0m;
                    TotalesGravadoIva[10] = 0m;
                    TotalesIEPS[10] = 0m;
                    TotalesImpuestoLocal[10] = 0m;
                    TotalesISRRetenido[10] = 0m;
                    TotalesIVARetenido[10] = 0m;
                    TotalExistExentoIva[10] = false;
                    TotalExistTasa0[10] = false;
                    TotalExistGravadoIva[10] = false;
                    TotalExistEIEPS[10] = false;
                    TotalExistImpuestoLocal[10] = false;
                    TotalExistISRRetenido[10] = false;
                    TotalExistIVARetenido[10] = false;
                    TotalesPorcGravadoIva[10] = 0m;
                    TotalesPorcIEPS[10] = 0m;
                    TotalesPorcImpuestoLocal[10] = 0m;
                    TotalesPorcISRRetenido[10] = 0m;
                    TotalesPorcIVARetenido[10] = 0m;
                    PorcentageGravadoIva[10] = 0m;
                    PorcentageIEPS[10] = 0m;
                    PorcentageImpuestoLocal[10] = 0m;
                    PorcentageISRRetenido[10] = 0m;
                    PorcentageIVARetenido[10] = 0m;
                }

                // The empty check keeps decimal.Parse from throwing on a blank total; a negative
                // total prints in red.
                if (txtGenTotalGlobal.Text != "")
                {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0m)
                    {
                        txtGenTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = Color.Black;
                    }
                }

                // Same rule as the total: a blank subtotal is skipped and a negative one turns
                // red.
                if (txtSubTotalGlobalGen.Text != "")
                {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0m)
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Black;
                    }
                }

                // With a single record the count and subtotal lines are hidden and every remaining
                // row moves up 0.155, because those lines would only restate that one record.
                if (txtRegistrosGen.Text == "1")
                {
                    textBox8.Visible = false;
                    textBox98.Visible = false;
                    txtComprobantesGen.Visible = false;
                    textBox37.Visible = false;
                    txtRegistrosGen.Visible = false;
                    textBox158.Visible = false;
                    txtSubTotalGlobalGen.Visible = false;
                    TextBox lblGenDescGlobal = this.lblGenDescGlobal;
                    PointF location = this.lblGenDescGlobal.Location;
                    float x11 = location.X;
                    location = this.lblGenDescGlobal.Location;
                    lblGenDescGlobal.Location = new PointF(x11, location.Y - 0.155f);
                    TextBox txtGenDescGlobal = this.txtGenDescGlobal;
                    location = this.txtGenDescGlobal.Location;
                    float x12 = location.X;
                    location = this.txtGenDescGlobal.Location;
                    txtGenDescGlobal.Location = new PointF(x12, location.Y - 0.155f);
                    TextBox lblGenIEPS2 = this.lblGenIEPS;
                    location = this.lblGenIEPS.Location;
                    float x13 = location.X;
                    location = this.lblGenIEPS.Location;
                    lblGenIEPS2.Location = new PointF(x13, location.Y - 0.155f);
                    TextBox txtGenIEPS2 = this.txtGenIEPS;
                    location = this.txtGenIEPS.Location;
                    float x14 = location.X;
                    location = this.txtGenIEPS.Location;
                    txtGenIEPS2.Location = new PointF(x14, location.Y - 0.155f);
                    TextBox lblGenIVA = this.lblGenIVA;
                    location = this.lblGenIVA.Location;
                    float x15 = location.X;
                    location = this.lblGenIVA.Location;
                    lblGenIVA.Location = new PointF(x15, location.Y - 0.155f);
                    TextBox txtGenIVA = this.txtGenIVA;
                    location = this.txtGenIVA.Location;
                    float x16 = location.X;
                    location = this.txtGenIVA.Location;
                    txtGenIVA.Location = new PointF(x16, location.Y - 0.155f);
                    TextBox lblGenISRRet = this.lblGenISRRet;
                    location = this.lblGenISRRet.Location;
                    float x17 = location.X;
                    location = this.lblGenISRRet.Location;
                    lblGenISRRet.Location = new PointF(x17, location.Y - 0.155f);
                    TextBox txtGenISRRet = this.txtGenISRRet;
                    location = this.txtGenISRRet.Location;
                    float x18 = location.X;
                    location = this.txtGenISRRet.Location;
                    txtGenISRRet.Location = new PointF(x18, location.Y - 0.155f);
                    TextBox lblGenIVARet = this.lblGenIVARet;
                    location = this.lblGenIVARet.Location;
                    float x19 = location.X;
                    location = this.lblGenIVARet.Location;
                    lblGenIVARet.Location = new PointF(x19, location.Y - 0.155f);
                    TextBox txtGenIVARet = this.txtGenIVARet;
                    location = this.txtGenIVARet.Location;
                    float x20 = location.X;
                    location = this.txtGenIVARet.Location;
                    txtGenIVARet.Location = new PointF(x20, location.Y - 0.155f);
                    // The footer shrinks by 0.14, slightly less than the 0.155 that each row moves
                    // up.
                    footerEncabezados.Height -= 0.14f;
                    TextBox lblGenTotalGlobal2 = this.lblGenTotalGlobal;
                    location = this.lblGenTotalGlobal.Location;
                    float x21 = location.X;
                    location = this.lblGenTotalGlobal.Location;
                    lblGenTotalGlobal2.Location = new PointF(x21, location.Y - 0.155f);
                    TextBox txtGenTotalGlobal2 = this.txtGenTotalGlobal;
                    location = this.txtGenTotalGlobal.Location;
                    float x22 = location.X;
                    location = this.txtGenTotalGlobal.Location;
                    txtGenTotalGlobal2.Location = new PointF(x22, location.Y - 0.155f);
                    // Returning here skips the block below, which hides the same boxes without
                    // moving any rows.
                    return;
                }

                // With more than one record, or no count text, the same count and subtotal boxes
                // are still hidden, but no row is moved and the height is left as computed above.
                textBox8.Visible = false;
                textBox98.Visible = false;
                txtComprobantesGen.Visible = false;
                textBox37.Visible = false;
                txtRegistrosGen.Visible = false;
                textBox158.Visible = false;
                txtSubTotalGlobalGen.Visible = false;
            }
        }

        /// <summary>
        /// These handlers have empty bodies, so keeping them wired to their sections changes
        /// nothing in the printed output.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {
        }

        private void detail_AfterPrint(object sender, EventArgs e)
        {
        }

        private void groupSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupSucursal_AfterPrint(object sender, EventArgs e)
        {
        }

        private void groupEncabezados_Format(object sender, EventArgs e)
        {
        }
    }
}
