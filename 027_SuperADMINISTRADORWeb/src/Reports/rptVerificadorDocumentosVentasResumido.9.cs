/*
 * Lays out the company-level footer of a summarised sales-document report each time ActiveReports
 * formats that section. It reads the company totals kept at index 0 of shared arrays: exempt,
 * zero-rate, taxed IVA, IEPS, retained ISR and retained IVA, plus their rates. It shows or hides
 * each label/value row, colours negative amounts red, moves the remaining controls up 0.155 for
 * each hidden row above them, and shrinks the footer by 0.12 per hidden row. When `_parametros[3]`
 * is not "Ninguno", the footer is hidden if its figures equal those of a visible lower-level
 * footer. Once the footer is displayed, the index-0 totals and flags are reset, and
 * `_parametros[5]` can force a page break after it.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentasResumido.
	/// </summary>
	partial class rptVerificadorDocumentosVentasResumido
	{

		#region ActiveReport Designer generated code


        #region Methods


        #region rptVerificadorDocumentosVentas


        /// <summary>
        /// Handler for the footer's Format event. Runs once per company break, before rendering, so
        /// visibility, text, colours, positions and height set here apply to that footer instance.
        /// It relies on the index-0 entries of the `TotalExist*`, `Totales*` and `Porcentage*`
        /// arrays having been filled before the footer formats.
        /// </summary>
        private void footerEmpresa_Format(object sender, System.EventArgs e)
        {
            // total campos en falso para ajustar tamaño footer
            int totalCamposEmpIEPS = 0;
            // Each `totalCamposEmp*` counter ends as the number of hidden rows stacked above that
            // row. Hiding global discount raises all four; hiding IEPS raises IVA, ISR and IVARet;
            // hiding ISR raises only IVARet.
            int totalCamposEmpIVA = 0;
            int totalCamposEmpISR = 0;
            int totalCamposEmpIVARet = 0;

            // Number of hidden rows among global discount, IEPS, retained ISR and retained IVA.
            // Each one shrinks the footer by 0.12 and moves the exempt, zero-rate, taxed,
            // special-IEPS and total rows up by 0.155.
            int totalTextboxHeigth = 0;

            // Becomes true when an exempt, zero-rate, IEPS or a distinct taxed-base row is shown.
            // It picks a base height of 1.1 instead of 1.0.
            bool camposCargados = false;

            // `&&` binds tighter than `||`, so this reads (group and footer both visible) or
            // EmpresaVisible; EmpresaVisible alone is enough to format the footer.
            if (groupEmpresa.Visible == true && footerEmpresa.Visible == true || EmpresaVisible == true)
            {
                // With no global discount the row is hidden and every row below it, including the
                // footer height, is counted for one step of upward shift.
                if (TotalExistDescuentoGlobal[0] == true)
                {
                    lblEmpDescGlobal.Visible = true;
                    // Rate is printed with the default ToString, so it shows however many decimals
                    // the value carries.
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0].ToString() + "%:";
                }
                else
                {
                    totalCamposEmpIEPS = totalCamposEmpIEPS + 1;
                    totalCamposEmpIVA = totalCamposEmpIVA + 1;
                    totalCamposEmpISR = totalCamposEmpISR + 1;
                    totalCamposEmpIVARet = totalCamposEmpIVARet + 1;
                    totalTextboxHeigth = totalTextboxHeigth + 1;

                    lblEmpDescGlobal.Visible = false;
                    txtEmpDescGlobal.Visible = false;
                    textBox101.Visible = false;
                }

                if (TotalExistExentoIva[0] == true)
                {
                    camposCargados = true;
                    lblEmpExento.Visible = true;
                    txtEmpExento.Visible = true;
                    txtEmpExento.Text = TotalesExentoIva[0].ToString("#,##0.00");

                    // The amount is parsed back from its "#,##0.00" text; decimal.Parse accepts
                    // the group separators, so "-1,234.50" yields -1234.50 and turns red.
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
                    // Hidden amounts are set to "0" rather than left as they were, because these
                    // texts feed the concatenated comparison string built further down.
                    txtEmpExento.Text = "0";
                    txtEmpExento.Visible = false;
                    lblEmpExento.Visible = false;
                }

                // Zero-rate row follows the same pattern as the exempt row; hiding it does not
                // change any shift counter.
                if (TotalExistTasa0[0] == true)
                {
                    camposCargados = true;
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

                if (TotalExistGravadoIva[0] == true)
                {
                    lblEmpGravadoIVA.Visible = true;
                    lblEmpIVA.Visible = true;
                    txtEmpGravado.Visible = true;
                    // IVA label carries the rate to two decimals, e.g. 16 becomes "I.V.A.
                    // 16.00%:".
                    lblEmpIVA.Text = "I.V.A. " + PorcentageGravadoIva[0].ToString("0.00") + "%:";
                    txtEmpGravado.Text = TotalesGravadoIva[0].ToString("#,##0.00");

                    // When the taxed base prints exactly like the subtotal it adds nothing, so its
                    // row is hidden and does not count toward the taller base height. The IVA
                    // amount is still filled below.
                    if (txtSubTotalGlobalEmp.Text == txtEmpGravado.Text)
                    {
                        txtEmpGravado.Visible = false;
                        lblEmpGravadoIVA.Visible = false;
                    }
                    else
                    {
                        camposCargados = true;
                    }

                    txtEmpIVA.Text = TotalesPorcGravadoIva[0].ToString("#,##0.00");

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
                    // No taxed IVA: both IVA and taxed-base texts are zeroed and their rows
                    // hidden, but no shift counter changes here.
                    txtEmpIVA.Text = "0";
                    txtEmpGravado.Text = "0";
                    lblEmpIVA.Visible = false;
                    txtEmpIVA.Visible = false;
                    lblEmpGravadoIVA.Visible = false;
                }

                // An IEPS total marks the footer as loaded even if both IEPS amounts below are
                // zero.
                if (TotalExistEIEPS[0] == true)
                {
                    camposCargados = true;
                    lblEmpIEPS.Visible = true;

                    // Special IEPS row appears only for a non-zero total; otherwise its label and
                    // value are hidden.
                    if (TotalIepsGasDisel[0] != 0)
                    {
                        txtEmpIEPSesp.Text = TotalIepsGasDisel[0].ToString("#,##0.00");
                    }
                    else
                    {
                        lblEmpIEPSesp.Visible = false;
                        txtEmpIEPSesp.Visible = false;
                    }

                    // The IEPS amount is written and coloured only when non-zero; when it is zero
                    // this branch leaves the textbox as it is.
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
                    // IEPS absent: rows from IVA downward shift up one step and the footer loses
                    // one height step; the IEPS counter itself is untouched because IEPS sits
                    // above the rows it affects.
                    totalCamposEmpIVA = totalCamposEmpIVA + 1;
                    totalCamposEmpISR = totalCamposEmpISR + 1;
                    totalCamposEmpIVARet = totalCamposEmpIVARet + 1;
                    totalTextboxHeigth = totalTextboxHeigth + 1;

                    txtEmpIEPS.Text = "0";
                    lblEmpIEPS.Visible = false;
                    txtEmpIEPS.Visible = false;
                    textBox102.Visible = false;
                }

                if (TotalExistISRRetenido[0] == true)
                {
                    lblEmpISRRet.Visible = true;
                    // Label embeds the retained-ISR rate, e.g. 10 gives "ISR Retenido 10%:".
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
                    // Only the retained-IVA row sits below ISR, so only its counter and the height
                    // counter grow.
                    totalCamposEmpIVARet = totalCamposEmpIVARet + 1;
                    totalTextboxHeigth = totalTextboxHeigth + 1;

                    txtEmpISRRet.Text = "0";
                    lblEmpISRRet.Visible = false;
                    txtEmpISRRet.Visible = false;
                    textBox104.Visible = false;
                }

                if (TotalExistIVARetenido[0] == true)
                {
                    // Unlike the other rows, this branch changes only the text and colour and
                    // leaves visibility as it is.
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
                    // Retained IVA is the last row, so hiding it moves nothing else and only
                    // reduces the height.
                    totalTextboxHeigth = totalTextboxHeigth + 1;

                    txtEmpIVARet.Text = "0";
                    lblEmpIVARet.Visible = false;
                    txtEmpIVARet.Visible = false;
                    textBox105.Visible = false;
                }

                //ajustando localizacion de campos
                for (int x = 0; x < totalCamposEmpIEPS; x++)
                {
                    lblEmpIEPS.Location = new System.Drawing.PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - 0.155f);
                    txtEmpIEPS.Location = new System.Drawing.PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - 0.155f);
                }
                // Each counter step moves the row up 0.155; with discount and IEPS both hidden,
                // `totalCamposEmpIVA` is 2 and the IVA row moves up 0.31.
                for (int x = 0; x < totalCamposEmpIVA; x++)
                {
                    lblEmpIVA.Location = new System.Drawing.PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - 0.155f);
                    txtEmpIVA.Location = new System.Drawing.PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - 0.155f);
                    textBox26.Location = new System.Drawing.PointF(textBox26.Location.X, textBox26.Location.Y - 0.155f);
                }
                for (int x = 0; x < totalCamposEmpISR; x++)
                {
                    lblEmpISRRet.Location = new System.Drawing.PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - 0.155f);
                    txtEmpISRRet.Location = new System.Drawing.PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - 0.155f);
                }
                for (int x = 0; x < totalCamposEmpIVARet; x++)
                {
                    lblEmpIVARet.Location = new System.Drawing.PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - 0.155f);
                    txtEmpIVARet.Location = new System.Drawing.PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - 0.155f);
                }

                // Height is reassigned here from a fixed base before the per-row reductions below.
                if (camposCargados == false)
                {
                    footerEmpresa.Height = (float)1.0f;
                }
                else
                {
                    footerEmpresa.Height = (float)1.1f;
                }

                // Example: `camposCargados` true and discount plus retained ISR hidden gives 2
                // steps, so height is 1.1 - 0.24 = 0.86, and the listed rows each move up 0.31.
                for (int x = 0; x < totalTextboxHeigth; x++)
                {
                    footerEmpresa.Height = footerEmpresa.Height - (float)0.12f;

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
                    textBox27.Location = new System.Drawing.PointF(textBox27.Location.X, textBox27.Location.Y - 0.155f);
                }

                // Each string concatenates the twelve summary texts of one grouping level:
                // article, worker, seller, client, date, document, branch and company. Identical
                // strings mean identical printed figures.
                if (_parametros[3] != "Ninguno")
                {
                    string totalLineasTextArt = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                    string totalLineasTextTra = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text;
                    string totalLineasTextVen = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text;
                    string totalLineasTextCli = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                    string totalLineasTextFec = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                    string totalLineasTextDoc = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                    string totalLineasTextSuc = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    string totalLineasTextEmp = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;

                    // With EmpresaVisible the footer is turned back on first, so the duplicate
                    // test below can still hide it.
                    if (EmpresaVisible == true)
                    {
                        if (_parametros[3] != "ninguno ")
                        {
                            footerEmpresa.Visible = true;
                        }
                    }

                    // If any visible lower-level footer prints exactly the same figures, the
                    // company footer would repeat them, so it is hidden.
                    if ((groupFooterArticulo.Visible == true && totalLineasTextEmp == totalLineasTextArt) || (groupFooterVendedor.Visible == true && totalLineasTextEmp == totalLineasTextVen) || (groupFooterCliente.Visible == true && totalLineasTextEmp == totalLineasTextCli) || (groupFooterFecha.Visible == true && totalLineasTextEmp == totalLineasTextFec) || (groupFooterDocumento.Visible == true && totalLineasTextEmp == totalLineasTextDoc) || (footerSucursal.Visible == true && totalLineasTextEmp == totalLineasTextSuc) || (groupFooterTrabajador.Visible == true && totalLineasTextEmp == totalLineasTextTra))
                    {
                        footerEmpresa.Visible = false;
                    }
                }

                // After the footer is displayed, all company accumulators, existence flags and
                // rates at index 0 return to zero or false, so the index-0 totals no longer carry
                // this company's values afterwards. Index 0 of `TotalesIEPS`,
                // `TotalesImpuestoLocal` and the local-tax arrays is also cleared here even though
                // this footer does not print them.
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

                // The empty-text check matters because decimal.Parse throws FormatException on an
                // empty string.
                if (txtGenTotalGlobal.Text != "")
                {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                }
                // The general subtotal gets the same negative-red, otherwise-black rule as the
                // general total above.
                if (txtSubTotalGlobalGen.Text != "")
                {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            // Evaluated even when the footer was not formatted above; bool.Parse accepts only
            // "True" or "False" in any case, and NewPage.After starts a new page after this
            // footer.
            if (bool.Parse(_parametros[5]))
            {
                footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        #endregion


        #endregion

        #endregion
	}
}
