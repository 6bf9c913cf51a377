/*
 * Lays out the company-level footer of a sales document verification report when ActiveReports
 * formats it. The handler reads per-tax totals and "exists" flags held in slot 0 of class-level
 * arrays and writes them into label and text-box pairs. It hides pairs whose tax did not occur and
 * slides the remaining rows upward so no gaps are left. It then hides the footer when a visible
 * lower-level footer would print exactly the same figures, clears the slot-0 accumulators for the
 * next company, and can force a page break after the footer. The arrays, controls and _parametros
 * are shared with the rest of the partial class.
 */
#region Using directives

using System;
using System.Drawing;


using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using System.Web;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
	/// </summary>
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
    {
        #region Metodos
        /// <summary>
        /// Runs on each Format of footerEmpresa, before the section is rendered, so the visibility,
        /// text, position and height changes made here affect what is printed.
        /// </summary>
        private void footerEmpresa_Format(object sender, System.EventArgs e)
        {
            // Each counter is the number of hidden rows above one group of controls; every hidden
            // row later moves that group up by 0.155 units.
            int LabelsEIEPSresumen = 0;
            int LabelsIEPSresumen = 0;
            int LabelsISRRetenidoresumen = 0;
            int LabelsIVARetenidoresumen = 0;
            int LabelsImpuestoLocalResumen = 0;
            int LabelsRetencionesresumen = 0;
            int LabelsImpuestosresumen = 0;
            int LabelsIepsImpuestosresumen = 0;
            // Set when a line of the summary block (exempt, zero rate, taxed base or special IEPS)
            // is shown; it chooses the taller footer height further down.
            bool textResumen = false;
            // Kilo totals follow the mostrarTotalesKilos flag whether or not the company footer is
            // laid out.
            textBox307.Visible = mostrarTotalesKilos;
            textBox308.Visible = mostrarTotalesKilos;
            // Parsed as (groupEmpresa.Visible && footerEmpresa.Visible) || EmpresaVisible, so the
            // EmpresaVisible flag on its own is enough to lay out the footer.
            if (groupEmpresa.Visible && footerEmpresa.Visible || EmpresaVisible)
            {
                // With a global discount the row stays and its label shows the percentage, e.g. 5
                // gives "Descuento Global 5%:".
                if (TotalExistDescuentoGlobal[0] == true)
                {
                    lblEmpDescGlobal.Visible = true;
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0].ToString() + "%:";
                }
                else
                {
                    // The discount row is hidden, so all eight counters go up by one and every row
                    // below it moves up.
                    LabelsEIEPSresumen += 1;
                    LabelsIEPSresumen += 1;
                    LabelsISRRetenidoresumen += 1;
                    LabelsIVARetenidoresumen += 1;
                    LabelsImpuestoLocalResumen += 1;
                    LabelsImpuestosresumen += 1;
                    LabelsIepsImpuestosresumen += 1;
                    LabelsRetencionesresumen += 1;
                    lblEmpDescGlobal.Visible = false;
                    txtEmpDescGlobal.Visible = false;
                    textBox101.Visible = false;
                }
                // The exempt amount is formatted with thousands separators and two decimals, then
                // parsed back so that negative amounts can be colored red.
                if (TotalExistExentoIva[0] == true)
                {
                    textResumen = true;
                    lblEmpExento.Visible = true;
                    txtEmpExento.Visible = true;
                    txtEmpExento.Text = TotalesExentoIva[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpExento.Text) < 0)
                    {
                        txtEmpExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtEmpExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The "0" written into a hidden box still becomes part of totalEmpresa in the
                    // duplicate-totals check below.
                    txtEmpExento.Text = "0";
                    txtEmpExento.Visible = false;
                    lblEmpExento.Visible = false;
                }

                if (TotalExistTasa0[0] == true)
                {
                    textResumen = true;
                    lblEmpTasa0.Visible = true;
                    txtEmpTasa0.Visible = true;
                    txtEmpTasa0.Text = TotalesTasa0[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpTasa0.Text) < 0)
                    {
                        txtEmpTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtEmpTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblEmpTasa0.Visible = false;
                    txtEmpTasa0.Text = "0";
                    txtEmpTasa0.Visible = false;
                }

                // The I.V.A. label shows the rate with two decimals, e.g. a rate of 16 gives
                // "I.V.A. 16.00%:".
                if (TotalExistGravadoIva[0] == true)
                {
                    lblEmpGravadoIVA.Visible = true;
                    lblEmpIVA.Visible = true;
                    txtEmpGravado.Visible = true;
                    lblEmpIVA.Text = "I.V.A. " + PorcentageGravadoIva[0].ToString("0.00") + "%:";
                    txtEmpGravado.Text = TotalesGravadoIva[0].ToString("#,##0.00");
                    // When the taxed base text equals the subtotal text exactly, the base row is
                    // hidden as a repeat of the subtotal and does not count toward textResumen.
                    if (txtSubTotalGlobalEmp.Text == txtEmpGravado.Text)
                    {
                        txtEmpGravado.Visible = false;
                        lblEmpGravadoIVA.Visible = false;
                    }
                    else
                    {
                        textResumen = true;
                    }
                    // The IVA amount is written and colored in this branch even when the base row
                    // was hidden above.
                    txtEmpIVA.Text = TotalesPorcGravadoIva[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVA.Text) < 0)
                    {
                        txtEmpIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtEmpIVA.ForeColor = Color.Black;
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
                if (TotalExistEIEPS[0] == true)
                {
                    textResumen = true;
                    lblEmpIEPS.Visible = true;
                    // A zero special-rate amount hides its pair instead of printing 0.00.
                    if (TotalIepsGasDisel[0] != 0)
                    {
                        txtEmpIEPSesp.Text = TotalIepsGasDisel[0].ToString("#,##0.00");
                    }
                    else
                    {
                        lblEmpIEPSesp.Visible = false;
                        txtEmpIEPSesp.Visible = false;
                    }
                    // When TotalesPorcIEPS is zero the text box keeps whatever text it already
                    // had.
                    if (TotalesPorcIEPS[0] != 0)
                    {
                        txtEmpIEPS.Text = TotalesPorcIEPS[0].ToString("#,##0.00");
                        if (decimal.Parse(txtEmpIEPS.Text) < 0)
                        {
                            txtEmpIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtEmpIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // Seven counters go up here, but not LabelsEIEPSresumen, because the IEPS row
                    // is the one that counter moves; only rows below it shift.
                    LabelsIEPSresumen += 1;
                    LabelsISRRetenidoresumen += 1;
                    LabelsIVARetenidoresumen += 1;
                    LabelsImpuestosresumen += 1;
                    LabelsIepsImpuestosresumen += 1;
                    LabelsImpuestoLocalResumen += 1;
                    LabelsRetencionesresumen += 1;
                    txtEmpIEPS.Text = "0";
                    lblEmpIEPS.Visible = false;
                    txtEmpIEPS.Visible = false;
                    textBox102.Visible = false;
                }

                // The ISR withheld label uses the percentage's plain ToString(), without fixed
                // decimals.
                if (TotalExistISRRetenido[0] == true)
                {
                    lblEmpISRRet.Visible = true;
                    lblEmpISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[0].ToString() + "%:";
                    txtEmpISRRet.Text = TotalesPorcISRRetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpISRRet.Text) < 0)
                    {
                        txtEmpISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtEmpISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Only the IVA withheld row and the summary block lie below the hidden ISR
                    // row, so just those two counters go up.
                    LabelsIepsImpuestosresumen += 1;
                    LabelsRetencionesresumen += 1;
                    txtEmpISRRet.Text = "0";
                    lblEmpISRRet.Visible = false;
                    txtEmpISRRet.Visible = false;
                    textBox104.Visible = false;
                }

                if (TotalExistIVARetenido[0] == true)
                {
                    lblEmpIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[0].ToString() + "%:";
                    txtEmpIVARet.Text = TotalesPorcIVARetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVARet.Text) < 0)
                    {
                        txtEmpIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtEmpIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Only the summary-block counter goes up when IVA withheld is absent, since
                    // nothing else lies below that row.
                    LabelsIepsImpuestosresumen += 1;
                    txtEmpIVARet.Text = "0";
                    lblEmpIVARet.Visible = false;
                    txtEmpIVARet.Visible = false;
                    textBox105.Visible = false;
                }

                // Rows move in this order: IEPS by LabelsEIEPSresumen, IVA by LabelsIEPSresumen,
                // ISR withheld by LabelsImpuestosresumen, IVA withheld by
                // LabelsRetencionesresumen. Example: no global discount and no ISR withheld gives
                // 1, 1, 1 and 2, so the IVA withheld row moves up 0.31.
                for (int i = 0; i < LabelsEIEPSresumen; i++) //LabelsEIEPSresumen es el numero de columnas que mueven
                {
                    lblEmpIEPS.Location = new PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - 0.155f);
                    txtEmpIEPS.Location = new PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - 0.155f);
                }

                // textBox26 travels with the IVA pair, so it lines up with that row after the
                // shift.
                for (int i = 0; i < LabelsIEPSresumen; i++) //LabelsIEPSresumen es el numero de columnas que mueven
                {
                    lblEmpIVA.Location = new PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - 0.155f);
                    txtEmpIVA.Location = new PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - 0.155f);
                    textBox26.Location = new PointF(textBox26.Location.X, textBox26.Location.Y - 0.155f);
                }
                for (int i = 0; i < LabelsImpuestosresumen; i++) //LabelsImpuestosresumen es el numero de columnas que mueven
                {
                    lblEmpISRRet.Location = new PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - 0.155f);
                    txtEmpISRRet.Location = new PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - 0.155f);
                }
                for (int i = 0; i < LabelsRetencionesresumen; i++) //LabelsRetencionesresumen es el numero de columnas que mueven
                {
                    lblEmpIVARet.Location = new PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - 0.155f);
                    txtEmpIVARet.Location = new PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - 0.155f);
                }
                // The height is reset to a fixed base on each call before the shrink loop, so the
                // reduction starts from 1.1 or 1 every time.
                if (textResumen)
                {
                    footerEmpresa.Height = 1.1f;
                }
                else
                {
                    footerEmpresa.Height = 1;
                }
                // Each count shrinks the footer by 0.12 and lifts the summary block and grand
                // total by 0.155; in the example above a count of 2 turns a 1.1 footer into 0.86.
                for (int i = 0; i < LabelsIepsImpuestosresumen; i++)
                {
                    //LabelsIepsImpuestosresumen es el numero de columnas que mueven
                    this.footerEmpresa.Height = this.footerEmpresa.Height - 0.12F;
                    lblEmpExento.Location = new PointF(lblEmpExento.Location.X, lblEmpExento.Location.Y - 0.155f);
                    txtEmpExento.Location = new PointF(txtEmpExento.Location.X, txtEmpExento.Location.Y - 0.155f);
                    lblEmpTasa0.Location = new PointF(lblEmpTasa0.Location.X, lblEmpTasa0.Location.Y - 0.155f);
                    txtEmpTasa0.Location = new PointF(txtEmpTasa0.Location.X, txtEmpTasa0.Location.Y - 0.155f);
                    lblEmpGravadoIVA.Location = new PointF(lblEmpGravadoIVA.Location.X, lblEmpGravadoIVA.Location.Y - 0.155f);
                    txtEmpGravado.Location = new PointF(txtEmpGravado.Location.X, txtEmpGravado.Location.Y - 0.155f);
                    lblEmpIEPSesp.Location = new PointF(lblEmpIEPSesp.Location.X, lblEmpIEPSesp.Location.Y - 0.155f);
                    txtEmpIEPSesp.Location = new PointF(txtEmpIEPSesp.Location.X, txtEmpIEPSesp.Location.Y - 0.155f);
                    lblEmpTotalGlobal.Location = new PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - 0.155f);
                    txtEmpTotalGlobal.Location = new PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - 0.155f);
                    textBox27.Location = new PointF(textBox27.Location.X, textBox27.Location.Y - 0.155f);
                }

                #region validacion de totales
                // The duplicate-totals check runs unless parameter 3 equals "Ninguno"; the string
                // comparison is case-sensitive.
                if (_parametros[3] != "Ninguno")
                {
                    // Each string joins one level's displayed totals and record count with no
                    // separators, so equal strings mean that level's footer printed the same
                    // figures as the company footer.
                    string totalArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                    string totalTrabajador = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text;
                    string totalVendedor = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text;
                    string totalCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                    string totalFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                    string totalDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                    string totalSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    string totalEmpresa = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                    // With EmpresaVisible set the footer is made visible here, and the test that
                    // follows can still hide it.
                    if (EmpresaVisible)
                    {
                        if (_parametros[3] != "ninguno ")
                        {
                            footerEmpresa.Visible = true;
                        }
                    }
                    // && binds tighter than ||, so the footer is hidden when any single visible
                    // level footer has a string equal to totalEmpresa.
                    if (groupFooterArticulo.Visible && totalEmpresa == totalArticulo || groupFooterVendedor.Visible && totalEmpresa == totalVendedor || groupFooterCliente.Visible && totalEmpresa == totalCliente || groupFooterFecha.Visible && totalEmpresa == totalFecha || groupFooterDocumento.Visible && totalEmpresa == totalDocumento || footerSucursal.Visible && totalEmpresa == totalSucursal || groupFooterTrabajador.Visible && totalEmpresa == totalTrabajador)
                    {
                        footerEmpresa.Visible = false;
                    }
                }
                #endregion
                // Clears slot 0 of the totals, flags, amounts and percentages so the next company
                // starts from zero; this is skipped when the footer is neither visible nor forced
                // by EmpresaVisible.
                if (footerEmpresa.Visible || EmpresaVisible)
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
                // Empty text (and no text: the general footer not printed yet) is skipped because decimal.Parse throws on an empty
                // string.
                if (!string.IsNullOrEmpty(txtGenTotalGlobal.Text))
                {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                    {
                        txtGenTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = Color.Black;
                    }
                }
                // The same empty-text guard as for the general total, applied to the general
                // subtotal before it is parsed.
                if (!string.IsNullOrEmpty(txtSubTotalGlobalGen.Text))
                {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Black;
                    }
                }
            }
            // Runs even when the footer layout above was skipped. bool.Parse accepts only "True"
            // or "False", in any letter case, and throws on any other value, including null.
            if (bool.Parse(_parametros[5])==true)
            {
                footerEmpresa.NewPage = NewPage.After;
            }
        }

        #endregion
    }
}
