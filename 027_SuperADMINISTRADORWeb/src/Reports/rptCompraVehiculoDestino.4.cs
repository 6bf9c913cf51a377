using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCompraVehiculoDestino : ActiveReport
    {
        /// <summary>
        /// ActiveReports raises Format after data is bound to the section and before it is
        /// rendered, so visibility, text and position changes made here apply to this printing of
        /// the footer. Every Location is shifted relative to its current value, so each shift adds
        /// to whatever offset the control already has when this handler runs.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            // Each counter holds how many hidden rows sit above one group of controls, and the
            // loops further down move that group up one row per count. Example: no global discount
            // and no IEPS gives contIVA = 2, so the IVA label and amount rise 2 × 0.155 = 0.31.
            int contIVA = 0, contISRRetenido = 0, contIVARetenido = 0, contExentoIva = 0, contRetenciones = 0;
            bool ImprimeEmpresa = false;

            // These two boxes depend only on _mostrarTotalesKilos, so they are set even when the
            // block below is skipped.
            textBox127.Visible = _mostrarTotalesKilos;
            textBox128.Visible = _mostrarTotalesKilos;
            // Everything below needs both the company group header and footer visible, or
            // EmpresaVisible set; otherwise the footer keeps its current layout.
            if ((this.groupEmpresa.Visible && this.footerEmpresa.Visible) || EmpresaVisible)
            {
                #region Ocultar Labels Empresa
                // Index 0 of every accumulator array holds the company-level figure. When there is
                // no global discount its row is freed, so every counter grows by one and all lower
                // groups move up a row.
                if (TotalExistDescuentoGlobal[0] == true)
                {
                    lblEmpDescGlobal.Visible = true;
                    // Example: a discount of 5 renders as "Descuento Global 5.00%:".
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0].ToString("0.00") + "%:";
                }
                else
                {
                    contExentoIva++;
                    contISRRetenido++;
                    contIVARetenido++;
                    contIVA++;
                    contRetenciones++;

                    lblEmpDescGlobal.Visible = false;
                    txtEmpDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[0] == true)
                {
                    ImprimeEmpresa = true;
                    lblEmpExento.Visible = true;
                    txtEmpExento.Visible = true;
                    txtEmpExento.Text = TotalesExentoIva[0].ToString("#,##0.00");
                    // The amount is formatted with thousands separators and then parsed back to
                    // pick the colour. decimal.Parse's default Number style accepts those
                    // separators, so 1234.5 becomes "1,234.50", parses to 1234.50 and stays black.
                    if (decimal.Parse(txtEmpExento.Text) < 0)
                    {
                        txtEmpExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Hidden amounts get the fixed text "0" so they still add a stable piece to
                    // the comparison string built in the validation region.
                    txtEmpExento.Text = "0";
                    txtEmpExento.Visible = false;
                    lblEmpExento.Visible = false;
                }
                if (TotalExistTasa0[0] == true)
                {
                    ImprimeEmpresa = true;
                    lblEmpTasa0.Visible = true;
                    txtEmpTasa0.Visible = true;
                    txtEmpTasa0.Text = TotalesTasa0[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpTasa0.Text) < 0)
                    {
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    lblEmpTasa0.Visible = false;
                    txtEmpTasa0.Text = "0";
                    txtEmpTasa0.Visible = false;
                }
                // The taxed-base row is hidden when it equals the company subtotal text, and in
                // that case it alone does not set ImprimeEmpresa. The IVA label shows the rate,
                // e.g. 16 becomes "I.V.A. 16.00%:".
                if (TotalExistGravadoIva[0] == true)
                {
                    lblEmpGravadoIVA.Visible = true;
                    lblEmpIVA.Visible = true;
                    txtEmpGravado.Visible = true;
                    lblEmpIVA.Text = "I.V.A. " + PorcentageGravadoIva[0].ToString("0.00") + "%:";
                    txtEmpGravado.Text = TotalesGravadoIva[0].ToString("#,##0.00");
                    if (txtSubTotalGlobalEmp.Text == txtEmpGravado.Text)
                    {
                        txtEmpGravado.Visible = false;
                        lblEmpGravadoIVA.Visible = false;
                    }
                    else
                    {
                        ImprimeEmpresa = true;
                    }
                    // This branch does not assign txtEmpIVA's text, so the colour is chosen from
                    // whatever text the box already holds.
                    if (decimal.Parse(txtEmpIVA.Text) < 0)
                    {
                        txtEmpIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    txtEmpIVA.Text = "0";
                    txtEmpGravado.Text = "0";
                    lblEmpIVA.Visible = false;
                    txtEmpIVA.Visible = false;
                    lblEmpGravadoIVA.Visible = false;
                }


                // IEPS is present: the special IEPS amount row is shown only when its total is
                // non-zero, and the percentage-based IEPS text is replaced only when its total is
                // non-zero.
                if (TotalExistEIEPS[0] == true)
                {
                    ImprimeEmpresa = true;
                    lblEmpIEPS.Visible = true;
                    if (TotalIepsGasDisel[0] != 0)
                    {
                        txtEmpIEPSesp.Text = TotalIepsGasDisel[0].ToString("#,##0.00");
                    }
                    else
                    {
                        lblEmpIEPSesp.Visible = false;
                        txtEmpIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[0] != 0)
                    {
                        txtEmpIEPS.Text = TotalesPorcIEPS[0].ToString("#,##0.00");
                        if (decimal.Parse(txtEmpIEPS.Text) < 0)
                        {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }

                }
                else
                {
                    // No IEPS frees a row for IVA and every group below it, but not for the IEPS
                    // controls themselves, which is why contExentoIva is not incremented here.
                    contIVA++;
                    contISRRetenido++;
                    contIVARetenido++;
                    contRetenciones++;

                    txtEmpIEPS.Text = "0";
                    lblEmpIEPS.Visible = false;
                    txtEmpIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[0] == true)
                {
                    lblEmpISRRet.Visible = true;
                    // The ISR rate is printed with default ToString, not the fixed two decimals
                    // used for the IVA and discount labels.
                    lblEmpISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[0].ToString() + "%:";
                    txtEmpISRRet.Text = TotalesPorcISRRetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpISRRet.Text) < 0)
                    {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing ISR retention frees a row only for the IVA-retention controls and
                    // the top rows moved by the contRetenciones loop.
                    contIVARetenido++;
                    contRetenciones++;
                    txtEmpISRRet.Text = "0";
                    lblEmpISRRet.Visible = false;
                    txtEmpISRRet.Visible = false;
                }
                if (TotalExistIVARetenido[0] == true)
                {
                    lblEmpIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[0].ToString() + "%:";
                    txtEmpIVARet.Text = TotalesPorcIVARetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVARet.Text) < 0)
                    {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Without IVA retention, only the contRetenciones loop gains a step.
                    contRetenciones++;
                    txtEmpIVARet.Text = "0";
                    lblEmpIVARet.Visible = false;
                    txtEmpIVARet.Visible = false;
                }
                #endregion
                #region Mover Labels Empresa
                // contExentoIva can only be 0 or 1, being set only when there is no global
                // discount. In that case the IEPS controls rise one row into the freed space.
                for (int i = 0; i < contExentoIva; i++)
                {
                    lblEmpIEPS.Location = new System.Drawing.PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - 0.155f);
                    txtEmpIEPS.Location = new System.Drawing.PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - 0.155f);
                }
                // The company record count is copied to its box and the accumulator is zeroed so
                // the next company group counts from zero. The single-record check later reads the
                // box text, not the array.
                txtRegistrosEmp.Text = contArticulo[0].ToString();
                contArticulo[0] = 0;
                for (int i = 0; i < contIVA; i++)
                {
                    lblEmpIVA.Location = new System.Drawing.PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - 0.155f);
                    txtEmpIVA.Location = new System.Drawing.PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - 0.155f);
                }
                for (int i = 0; i < contISRRetenido; i++)
                {
                    lblEmpISRRet.Location = new System.Drawing.PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - 0.155f);
                    txtEmpISRRet.Location = new System.Drawing.PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - 0.155f);
                }
                for (int i = 0; i < contIVARetenido; i++)
                {
                    lblEmpIVARet.Location = new System.Drawing.PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - 0.155f);
                    txtEmpIVARet.Location = new System.Drawing.PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - 0.155f);
                }

                // Base height is 1.16 when the exempt, zero-rate, IEPS or a distinct taxed-base
                // row prints, otherwise 1.06. The loop below then subtracts from this base.
                if (ImprimeEmpresa)
                {
                    footerEmpresa.Height = 1.16f;
                }
                else
                {
                    footerEmpresa.Height = 1.06f;
                }
                // Each counted row shrinks the footer by 0.12 and lifts the exempt, zero-rate,
                // taxed-base, special-IEPS and grand-total controls by 0.155. Example: no
                // discount, IEPS, ISR or IVA retention gives contRetenciones = 4, a height of 1.16
                // − 0.48 = 0.68, and a lift of 0.62.
                for (int i = 0; i < contRetenciones; i++)
                {
                    footerEmpresa.Height = footerEmpresa.Height - 0.12f;
                    lblEmpExento.Location = new System.Drawing.PointF(lblEmpExento.Location.X, lblEmpExento.Location.Y - 0.155f);
                    txtEmpExento.Location = new System.Drawing.PointF(txtEmpExento.Location.X, txtEmpExento.Location.Y - 0.155f);
                    lblEmpTasa0.Location = new System.Drawing.PointF(lblEmpTasa0.Location.X, lblEmpTasa0.Location.Y - 0.155f);
                    txtEmpTasa0.Location = new System.Drawing.PointF(txtEmpTasa0.Location.X, txtEmpTasa0.Location.Y - 0.155f);
                    lblEmpGravadoIVA.Location = new System.Drawing.PointF(lblEmpGravadoIVA.Location.X, lblEmpGravadoIVA.Location.Y - 0.155f);
                    txtEmpGravado.Location = new System.Drawing.PointF(txtEmpGravado.Location.X, txtEmpGravado.Location.Y - 0.155f);
                    lblEmpIEPSesp.Location = new System.Drawing.PointF(lblEmpIEPSesp.Location.X, lblEmpIEPSesp.Location.Y - 0.155f);
                    txtEmpIEPSesp.Location = new System.Drawing.PointF(txtEmpIEPSesp.Location.X, txtEmpIEPSesp.Location.Y - 0.155f);
                    lblEmpTotalGlobal.Location = new System.Drawing.PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - 0.155f);
                    txtEmpTotalGlobal.Location = new System.Drawing.PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - 0.155f);
                }
                #endregion

                #region Validaciones Empresa
                // The branch and company footers are each reduced to one string of all their
                // amount and count texts. Equal strings mean every printed value matches.
                string cadenaSuc = "", cadenaEmp = "";
                // When _parametros[3] is "Ninguno" the strings stay empty. The equality test in
                // the else branch of the single-record check then sees them as equal.
                if (_parametros[3] != "Ninguno")
                {
                    cadenaSuc = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text
                        + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text
                        + txtRegistrosSuc.Text;
                    cadenaEmp = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text
                        + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text
                        + txtRegistrosEmp.Text;

                    // If the branch footer is shown and carries exactly the same figures, the
                    // company footer is hidden rather than repeating them.
                    if (this.footerSucursal.Visible && cadenaEmp == cadenaSuc)
                    {
                        this.footerEmpresa.Visible = false;
                    }
                }

                // A "true" in _parametros[1] starts a new page after each company footer.
                if (_parametros[1] == "true")
                    footerEmpresa.NewPage = NewPage.After;//Salto de página                   

                // The resets must come after every read above, since the labels and amounts of
                // this footer were built from these slots. Clearing them makes the next company
                // group start its totals and presence flags from zero.
                if (this.footerEmpresa.Visible || EmpresaVisible)
                {
                    TotalesExentoIva[0] = 0;
                    TotalesTasa0[0] = 0;
                    TotalesGravadoIva[0] = 0;
                    TotalesIEPS[0] = 0;
                    TotalesImpuestoLocal[0] = 0;
                    TotalesISRRetenido[0] = 0;
                    TotalesIVARetenido[0] = 0;

                    TotalExistExentoIva[0] = false;
                    TotalExistTasa0[0] = false;
                    TotalExistGravadoIva[0] = false;
                    TotalExistEIEPS[0] = false;
                    TotalExistImpuestoLocal[0] = false;
                    TotalExistISRRetenido[0] = false;
                    TotalExistIVARetenido[0] = false;

                    TotalesPorcGravadoIva[0] = 0;
                    TotalesPorcIEPS[0] = 0;
                    TotalesPorcImpuestoLocal[0] = 0;
                    TotalesPorcISRRetenido[0] = 0;
                    TotalesPorcIVARetenido[0] = 0;

                    PorcentageGravadoIva[0] = 0;
                    PorcentageIEPS[0] = 0;
                    PorcentageImpuestoLocal[0] = 0;
                    PorcentageISRRetenido[0] = 0;
                    PorcentageIVARetenido[0] = 0;
                }

                // Without braces the else pairs with the inner if. An empty grand-total text skips
                // parsing and leaves the colour unchanged.
                if (!string.IsNullOrEmpty(txtGenTotalGlobal.Text))
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                if (!string.IsNullOrEmpty(txtSubTotalGlobalGen.Text))
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
                    }

                // With exactly one record, the count, subtotal and related boxes are hidden. Every
                // amount row and the grand total then move up one row (0.155), and the footer
                // shrinks by 0.14.
                if (txtRegistrosEmp.Text == "1")
                {
                    textBox71.Visible = false;
                    textBox429.Visible = false;
                    textBox95.Visible = false;
                    txtComprobantesEmp.Visible = false;
                    textBox455.Visible = false;
                    txtRegistrosEmp.Visible = false;
                    textBox145.Visible = false;
                    this.txtCantidadEmp.Visible = false;
                    this.txtSubTotalGlobalEmp.Visible = false;

                    lblEmpDescGlobal.Location = new System.Drawing.PointF(lblEmpDescGlobal.Location.X, lblEmpDescGlobal.Location.Y - 0.155f);
                    txtEmpDescGlobal.Location = new System.Drawing.PointF(txtEmpDescGlobal.Location.X, txtEmpDescGlobal.Location.Y - 0.155f);
                    lblEmpIEPS.Location = new System.Drawing.PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - 0.155f);
                    txtEmpIEPS.Location = new System.Drawing.PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - 0.155f);
                    lblEmpIVA.Location = new System.Drawing.PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - 0.155f);
                    txtEmpIVA.Location = new System.Drawing.PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - 0.155f);
                    lblEmpISRRet.Location = new System.Drawing.PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - 0.155f);
                    txtEmpISRRet.Location = new System.Drawing.PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - 0.155f);
                    lblEmpIVARet.Location = new System.Drawing.PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - 0.155f);
                    txtEmpIVARet.Location = new System.Drawing.PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - 0.155f);
                    this.footerEmpresa.Height = this.footerEmpresa.Height - 0.14f;
                    lblEmpTotalGlobal.Location = new System.Drawing.PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - 0.155f);
                    txtEmpTotalGlobal.Location = new System.Drawing.PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - 0.155f);
                    lblEmpExento.Location = new System.Drawing.PointF(lblEmpExento.Location.X, lblEmpExento.Location.Y - 0.155f);
                    txtEmpExento.Location = new System.Drawing.PointF(txtEmpExento.Location.X, txtEmpExento.Location.Y - 0.155f);
                    lblEmpTasa0.Location = new System.Drawing.PointF(lblEmpTasa0.Location.X, lblEmpTasa0.Location.Y - 0.155f);
                    txtEmpTasa0.Location = new System.Drawing.PointF(txtEmpTasa0.Location.X, txtEmpTasa0.Location.Y - 0.155f);
                    lblEmpGravadoIVA.Location = new System.Drawing.PointF(lblEmpGravadoIVA.Location.X, lblEmpGravadoIVA.Location.Y - 0.155f);
                    txtEmpGravado.Location = new System.Drawing.PointF(txtEmpGravado.Location.X, txtEmpGravado.Location.Y - 0.155f);
                    lblEmpIEPSesp.Location = new System.Drawing.PointF(lblEmpIEPSesp.Location.X, lblEmpIEPSesp.Location.Y - 0.155f);
                    txtEmpIEPSesp.Location = new System.Drawing.PointF(txtEmpIEPSesp.Location.X, txtEmpIEPSesp.Location.Y - 0.155f);
                }
                else
                {
                    // With more than one record but figures matching the branch footer, the same
                    // boxes are hidden but nothing is moved or resized.
                    if (this.footerSucursal.Visible && cadenaEmp == cadenaSuc)
                    {
                        textBox71.Visible = false;
                        textBox429.Visible = false;
                        textBox95.Visible = false;
                        txtComprobantesEmp.Visible = false;
                        textBox455.Visible = false;
                        txtRegistrosEmp.Visible = false;
                        textBox145.Visible = false;
                        this.txtCantidadEmp.Visible = false;
                        this.txtSubTotalGlobalEmp.Visible = false;
                    }
                }
                #endregion
            }
        }
    }
}
