/*
 * Fills in and lays out the company-level totals footer of a purchase-document verification report
 * built on ActiveReports. It reads slot [0] of the shared total arrays that the rest of the report
 * accumulates. Each tax line (global discount, exempt, zero rate, taxed, IEPS, retained ISR and
 * retained IVA) is either shown with its amount or hidden, and counters record the missing lines
 * so later lines can move up and the footer can shrink. The footer's text is then compared with
 * the inner group footers, and a company total that repeats a visible inner total is hidden.
 * Finally the slot-[0] accumulators are cleared so the next company starts from zero.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSQL
    {
        /// <summary>
        /// Format handler of footerEmpresa, raised before the section is rendered, so every
        /// Visible, Text, Location and Height change here shapes the footer about to print.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            // Each counter tallies hidden rows above a control and later sets how many 0.155 steps
            // it moves up: contA for IEPS, contC for IVA, contD for retained ISR, contJ for
            // retained IVA, contH for the footer height and the top block of lines.
            int contA = 0; int contC = 0; int contD = 0; int contF = 0; int contG = 0; int contH = 0; int contI = 0; int contJ = 0;
            // Set when exempt, zero rate, IEPS, or a taxed amount that differs from the subtotal
            // is shown; it selects the taller base footer height further down.
            Boolean contDinamico = false;
            textBox127.Visible = _mostrarTotalesKilos;
            textBox128.Visible = _mostrarTotalesKilos;
            // && binds tighter than ||, so the block runs when both the company group and its
            // footer are visible, or whenever EmpresaVisible is true on its own.
            if (groupEmpresa.Visible && footerEmpresa.Visible || EmpresaVisible == true)
            {
                #region Total descuento Global
                // Every region checks the slot-[0] presence flag; when the flag is false it hides
                // that line and bumps the counters of the lines placed below it.
                if (TotalExistDescuentoGlobal[0] == true)
                {
                    lblEmpDescGlobal.Visible = true;
                    // The percentage is formatted with two decimals, e.g. 5 gives "Descuento
                    // Global 5.00%:".
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0].ToString("0.00") + "%:";
                }
                else
                {
                    // A missing discount line frees one row above every later line, so each
                    // counter goes up by one.
                    contA += 1; contC += 1; contD += 1; contF += 1; contG += 1; contI += 1; contJ += 1; contH += 1;
                    lblEmpDescGlobal.Visible = false;
                    txtEmpDescGlobal.Visible = false;
                }
                #endregion
                #region Total Exento
                if (TotalExistExentoIva[0] == true)
                {
                    contDinamico = true;
                    lblEmpExento.Visible = true;
                    txtEmpExento.Visible = true;
                    txtEmpExento.Text = TotalesExentoIva[0].ToString("#,##0.00");
                    // Negatives are coloured red by parsing the box's own formatted text; the
                    // default decimal style accepts the group separators that "#,##0.00" adds,
                    // e.g. "-1,234.50" parses to -1234.5.
                    if (decimal.Parse(txtEmpExento.Text) < 0)
                        txtEmpExento.ForeColor = System.Drawing.Color.Red;
                    else
                        txtEmpExento.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Writing "0" keeps a fixed value in this box's text for the TotalEmpresa
                    // fingerprint built below.
                    txtEmpExento.Text = "0";
                    txtEmpExento.Visible = false;
                    lblEmpExento.Visible = false;
                }
                #endregion
                #region Total Tasa 0
                if (TotalExistTasa0[0] == true)
                {
                    contDinamico = true;
                    lblEmpTasa0.Visible = true;
                    txtEmpTasa0.Visible = true;
                    txtEmpTasa0.Text = TotalesTasa0[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpTasa0.Text) < 0)
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Red;
                    else
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    lblEmpTasa0.Visible = false;
                    txtEmpTasa0.Text = "0";
                    txtEmpTasa0.Visible = false;
                }
                #endregion
                #region Total Gravado
                if (TotalExistGravadoIva[0] == true)
                {
                    lblEmpGravadoIVA.Visible = true;
                    lblEmpIVA.Visible = true;
                    txtEmpGravado.Visible = true;
                    lblEmpIVA.Text = "I.V.A. " + PorcentageGravadoIva[0].ToString("0.00") + "%:";
                    txtEmpGravado.Text = TotalesGravadoIva[0].ToString("#,##0.00");
                    // The comparison is between formatted strings. If the taxed amount matches the
                    // subtotal text exactly, the taxed line would only repeat the subtotal, so it
                    // is hidden and does not count as a dynamic line.
                    if (txtSubTotalGlobalEmp.Text == txtEmpGravado.Text)
                    {
                        txtEmpGravado.Visible = false;
                        lblEmpGravadoIVA.Visible = false;
                    }
                    else
                    {
                        contDinamico = true;
                    }
                    // The IVA amount is never written in this method, so the colour comes from
                    // whatever txtEmpIVA holds at this point. That text must parse as a decimal,
                    // or decimal.Parse throws.
                    if (decimal.Parse(txtEmpIVA.Text) < 0)
                        txtEmpIVA.ForeColor = System.Drawing.Color.Red;
                    else
                        txtEmpIVA.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    txtEmpIVA.Text = "0";
                    txtEmpGravado.Text = "0";
                    lblEmpIVA.Visible = false;
                    txtEmpIVA.Visible = false;
                    lblEmpGravadoIVA.Visible = false;
                }
                #endregion
                #region Total IEPS
                if (TotalExistEIEPS[0] == true)
                {
                    contDinamico = true;
                    lblEmpIEPS.Visible = true;
                    // Only a non-zero TotalIepsGasDisel[0] is written to txtEmpIEPSesp; a value of
                    // zero hides that label and box.
                    if (TotalIepsGasDisel[0] != 0)
                    {
                        txtEmpIEPSesp.Text = TotalIepsGasDisel[0].ToString("#,##0.00");
                    }
                    else
                    {
                        lblEmpIEPSesp.Visible = false;
                        txtEmpIEPSesp.Visible = false;
                    }
                    // The percentage-based IEPS amount is written and coloured only when it is
                    // non-zero; otherwise the box keeps its previous text.
                    if (TotalesPorcIEPS[0] != 0)
                    {
                        txtEmpIEPS.Text = TotalesPorcIEPS[0].ToString("#,##0.00");
                        if (decimal.Parse(txtEmpIEPS.Text) < 0)
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Red;
                        else
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing IEPS line frees a row for IVA, retained ISR, retained IVA and the
                    // footer height, but the IEPS line itself does not move, so contA is left
                    // alone.
                    contC += 1; contD += 1; contF += 1; contG += 1; contI += 1; contJ += 1; contH += 1;
                    txtEmpIEPS.Text = "0";
                    lblEmpIEPS.Visible = false;
                    txtEmpIEPS.Visible = false;
                }
                #endregion
                #region Total ISRRet
                if (TotalExistISRRetenido[0] == true)
                {
                    lblEmpISRRet.Visible = true;
                    // Unlike the IVA label, this uses the default ToString with no fixed decimals,
                    // so 10 shows as "ISR Retenido 10%:".
                    lblEmpISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[0].ToString() + "%:";
                    txtEmpISRRet.Text = TotalesPorcISRRetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpISRRet.Text) < 0)
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Only the retained IVA line and the footer height sit below retained ISR, so
                    // only contJ and contH go up.
                    contJ += 1; contH += 1;
                    txtEmpISRRet.Text = "0";
                    lblEmpISRRet.Visible = false;
                    txtEmpISRRet.Visible = false;
                }
                #endregion
                #region Total IVARet
                if (TotalExistIVARetenido[0] == true)
                {
                    lblEmpIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[0].ToString() + "%:";
                    txtEmpIVARet.Text = TotalesPorcIVARetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVARet.Text) < 0)
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Retained IVA is the last tax line, so its absence only shortens the footer,
                    // through contH.
                    contH += 1;
                    txtEmpIVARet.Text = "0";
                    lblEmpIVARet.Visible = false;
                    txtEmpIVARet.Visible = false;
                }
                #endregion
                #region Ajuste visual en totales
                // Each hidden row above a line moves it up 0.155. For example, with no global
                // discount and no IEPS, contC is 2 and the IVA line rises 0.31. The shift
                // subtracts from the current Y, so it builds on wherever the control already sits.
                for (int i = 0; i < contA; i++)
                {
                    lblEmpIEPS.Location = new System.Drawing.PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - .155F);
                    txtEmpIEPS.Location = new System.Drawing.PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - .155F);
                }
                // The per-company record count is shown and then set back to zero for the next
                // company. This has to come before txtRegistrosEmp is used in the TotalEmpresa
                // fingerprint and in the single-record check.
                txtRegistrosEmp.Text = contArticulo[0].ToString();
                contArticulo[0] = 0;
                for (int i = 0; i < contC; i++)
                {
                    lblEmpIVA.Location = new System.Drawing.PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - .155F);
                    txtEmpIVA.Location = new System.Drawing.PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - .155F);
                }
                for (int i = 0; i < contD; i++)
                {
                    lblEmpISRRet.Location = new System.Drawing.PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - .155F);
                    txtEmpISRRet.Location = new System.Drawing.PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - .155F);
                }
                for (int i = 0; i < contJ; i++)
                {
                    lblEmpIVARet.Location = new System.Drawing.PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - .155F);
                    txtEmpIVARet.Location = new System.Drawing.PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - .155F);
                }
                // Height is reset to a base value on every format and then reduced by 0.12 per
                // counted row. For example, with contDinamico true and contH = 3, the height is
                // 1.16 - 0.36 = 0.80.
                if (contDinamico == true)
                    footerEmpresa.Height = 1.16F;
                else
                    footerEmpresa.Height = 1.06F;
                // The exempt, zero rate, taxed, special IEPS and grand total lines move by contH,
                // the full count of missing discount, IEPS, ISR and IVA rows.
                for (int i = 0; i < contH; i++)
                {
                    footerEmpresa.Height -= 0.12F;
                    lblEmpExento.Location = new System.Drawing.PointF(lblEmpExento.Location.X, lblEmpExento.Location.Y - .155F);
                    txtEmpExento.Location = new System.Drawing.PointF(txtEmpExento.Location.X, txtEmpExento.Location.Y - .155F);
                    lblEmpTasa0.Location = new System.Drawing.PointF(lblEmpTasa0.Location.X, lblEmpTasa0.Location.Y - .155F);
                    txtEmpTasa0.Location = new System.Drawing.PointF(txtEmpTasa0.Location.X, txtEmpTasa0.Location.Y - .155F);
                    lblEmpGravadoIVA.Location = new System.Drawing.PointF(lblEmpGravadoIVA.Location.X, lblEmpGravadoIVA.Location.Y - .155F);
                    txtEmpGravado.Location = new System.Drawing.PointF(txtEmpGravado.Location.X, txtEmpGravado.Location.Y - .155F);
                    lblEmpIEPSesp.Location = new System.Drawing.PointF(lblEmpIEPSesp.Location.X, lblEmpIEPSesp.Location.Y - .155F);
                    txtEmpIEPSesp.Location = new System.Drawing.PointF(txtEmpIEPSesp.Location.X, txtEmpIEPSesp.Location.Y - .155F);
                    lblEmpTotalGlobal.Location = new System.Drawing.PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - .155F);
                    txtEmpTotalGlobal.Location = new System.Drawing.PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - .155F);

                }
                #endregion

                // Each string joins the text of every amount and count box in one group footer, so
                // two footers showing the same figures produce equal strings.
                string TotalSucursal = "", TotalEmpresa = "", TotalArticulo = "", TotalComprador = "", TotalCliente = "", TotalFecha = "", TotalDocumento = "";

                // The fingerprints are built only when _parametros[3] is not "Ninguno"; otherwise
                // all of them stay empty.
                if (_parametros[3] != "Ninguno")
                {
                    TotalArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                    TotalComprador = txtComExento.Text + txtComTasa0.Text + txtComGravado.Text + txtComIEPSesp.Text + txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text;
                    TotalCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                    TotalFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                    TotalDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                    TotalSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    TotalEmpresa = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                    // The footer is forced visible first, so the duplicate check below decides
                    // whether it is finally hidden.
                    if (EmpresaVisible == true)
                    {
                        // This comparison is exact and case-sensitive, so inside this block it is
                        // true for every value except exactly "ninguno ".
                        if (_parametros[3] != "ninguno ")
                        {
                            footerEmpresa.Visible = true;
                        }
                    }

                    // If any visible inner footer (article, client, date, document, branch or
                    // buyer) has exactly the same text as the company footer, the company totals
                    // would only repeat it. In that case the company footer is hidden, e.g. when
                    // the company's figures equal those of its only shown branch.
                    if ((groupFooterArticulo.Visible == true && TotalEmpresa == TotalArticulo) || (groupFooterCliente.Visible == true && TotalEmpresa == TotalCliente)
                        || (groupFooterFecha.Visible == true && TotalEmpresa == TotalFecha) || (groupFooterDocumento.Visible == true && TotalEmpresa == TotalDocumento)
                        || (footerSucursal.Visible == true && TotalEmpresa == TotalSucursal) || (groupFooterComprador.Visible == true && TotalEmpresa == TotalComprador))
                    {
                        footerEmpresa.Visible = false;
                    }

                }
                // When _parametros[1] is exactly "true", a page break follows the company footer.
                if (_parametros[1] == "true")
                {
                    footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;

                }
                // Clears the company slot of the accumulators and presence flags so the next
                // company adds from zero. This must stay after every read of slot [0] above. If
                // the footer ends up hidden and EmpresaVisible is false, the values carry over to
                // the next company.
                if (footerEmpresa.Visible == true || EmpresaVisible == true)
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
                // Empty text is skipped because decimal.Parse throws on an empty string; otherwise
                // a negative grand total is coloured red.
                if (string.IsNullOrEmpty(txtGenTotalGlobal.Text) == false)
                {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    else
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                if (string.IsNullOrEmpty(txtSubTotalGlobalGen.Text) == false)
                {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
                    else
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
                }

                #region Ajustes visuales en los documentos de compra, se pregunta si tiene un solo registro para hacer visible el subtotal total del sistema
                // With a single record, the count and subtotal boxes add nothing, so they are
                // hidden. Every tax and total line then moves up one more 0.155 step and the
                // footer loses 0.14, on top of the shifts made above.
                if (txtRegistrosEmp.Text == "1")
                {
                    textBox71.Visible = false;
                    textBox429.Visible = false;
                    textBox95.Visible = false;
                    txtComprobantesEmp.Visible = false;
                    textBox455.Visible = false;
                    txtRegistrosEmp.Visible = false;
                    textBox145.Visible = false;
                    txtCantidadEmp.Visible = false;
                    txtSubTotalGlobalEmp.Visible = false;
                    lblEmpDescGlobal.Location = new System.Drawing.PointF(lblEmpDescGlobal.Location.X, lblEmpDescGlobal.Location.Y - .155F);
                    txtEmpDescGlobal.Location = new System.Drawing.PointF(txtEmpDescGlobal.Location.X, txtEmpDescGlobal.Location.Y - .155F);
                    lblEmpIEPS.Location = new System.Drawing.PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - .155F);
                    txtEmpIEPS.Location = new System.Drawing.PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - .155F);
                    lblEmpIVA.Location = new System.Drawing.PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - .155F);
                    txtEmpIVA.Location = new System.Drawing.PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - .155F);
                    lblEmpISRRet.Location = new System.Drawing.PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - .155F);
                    txtEmpISRRet.Location = new System.Drawing.PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - .155F);
                    lblEmpIVARet.Location = new System.Drawing.PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - .155F);
                    txtEmpIVARet.Location = new System.Drawing.PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - .155F);
                    footerEmpresa.Height -= 0.14F;
                    lblEmpTotalGlobal.Location = new System.Drawing.PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - .155F);
                    txtEmpTotalGlobal.Location = new System.Drawing.PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - .155F);
                    lblEmpExento.Location = new System.Drawing.PointF(lblEmpExento.Location.X, lblEmpExento.Location.Y - .155F);
                    txtEmpExento.Location = new System.Drawing.PointF(txtEmpExento.Location.X, txtEmpExento.Location.Y - .155F);
                    lblEmpTasa0.Location = new System.Drawing.PointF(lblEmpTasa0.Location.X, lblEmpTasa0.Location.Y - .155F);
                    txtEmpTasa0.Location = new System.Drawing.PointF(txtEmpTasa0.Location.X, txtEmpTasa0.Location.Y - .155F);
                    lblEmpGravadoIVA.Location = new System.Drawing.PointF(lblEmpGravadoIVA.Location.X, lblEmpGravadoIVA.Location.Y - .155F);
                    txtEmpGravado.Location = new System.Drawing.PointF(txtEmpGravado.Location.X, txtEmpGravado.Location.Y - .155F);
                    lblEmpIEPSesp.Location = new System.Drawing.PointF(lblEmpIEPSesp.Location.X, lblEmpIEPSesp.Location.Y - .155F);
                    txtEmpIEPSesp.Location = new System.Drawing.PointF(txtEmpIEPSesp.Location.X, txtEmpIEPSesp.Location.Y - .155F);
                }
                else
                {
                    // With more than one record, the same boxes are hidden only when a visible
                    // branch footer shows identical text, and no line moves. When _parametros[3]
                    // is "Ninguno", both strings are empty and therefore equal, so a visible
                    // branch footer alone is enough to hide them.
                    if (footerSucursal.Visible == true && TotalEmpresa == TotalSucursal)
                    {
                        textBox71.Visible = false;
                        textBox429.Visible = false;
                        textBox95.Visible = false;
                        txtComprobantesEmp.Visible = false;
                        textBox455.Visible = false;
                        txtRegistrosEmp.Visible = false;
                        textBox145.Visible = false;
                        txtCantidadEmp.Visible = false;
                        txtSubTotalGlobalEmp.Visible = false;
                    }
                }
                #endregion :Fin:
            }
        }
    }
}
