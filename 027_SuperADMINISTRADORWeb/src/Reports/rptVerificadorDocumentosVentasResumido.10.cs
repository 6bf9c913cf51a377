/*
 * Formats the grand-total footer of a resumed sales-document verification report each time
 * ActiveReports formats that section. It reads the running totals, presence flags and rates kept
 * at index 10 of the class's shared arrays. From those it shows or hides each tax line, colors
 * negative amounts red, and pulls lower lines upward to close the gaps left by hidden ones. It
 * then hides the whole footer when a visible lower-level footer already shows identical figures.
 * It clears the index-10 accumulators only when the footer stays visible, so the next group at
 * that level starts from zero.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using HtmlAgilityPack;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        #region Events
        /// <summary>
        /// Format handler for footerEncabezados; all work is skipped except layout, record count,
        /// duplicate check and reset when groupEncabezados is not visible.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // Each counter records how many hidden rows sit above a movable row: aVal (discount)
            // moves IEPS, cVal and iVal (discount, IEPS) move IVA and ISR retenido, jVal (adds ISR
            // retenido) moves IVA retenido, and hVal (adds IVA retenido) moves the remaining block
            // and shrinks the section.
            int cantValores = 0, aVal = 0, cVal = 0, dVal = 0, fVal = 0, gVal = 0, hVal = 0, iVal = 0, jVal = 0;
            // Becomes true when exento, tasa 0, IEPS or a distinct gravado line is shown, and then
            // selects the taller base height below.
            bool existValFac = false;

            if (groupEncabezados.Visible)
            {
                // A discount flagged at slot 10 shows its label with the stored percentage
                // appended, for example 5 gives "Descuento Global 5%:".
                if (TotalExistDescuentoGlobal[10])
                {
                    lblGenDescGlobal.Visible = true;
                    lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString() + "%:";
                }
                else
                {
                    // A missing discount row leaves a gap above every later row, so every shift
                    // counter is raised by one.
                    aVal++; cVal++; dVal++; fVal++; gVal++; iVal++; jVal++; hVal++;
                    lblGenDescGlobal.Visible = false; txtGenDescGlobal.Visible = false; textBox106.Visible = false;
                }

                // Exento is shown only when flagged, and showing it also calls for the taller
                // footer.
                if (TotalExistExentoIva[10])
                {
                    existValFac = true;
                    lblGenExento.Visible = true;
                    txtGenExento.Visible = true;
                    txtGenExento.Text = TotalesExentoIva[10].ToString("#,##0.00");
                    // The amount is formatted and parsed back in the same current culture, so
                    // group separators parse under decimal.Parse's default Number style; for
                    // example "-1,234.50" turns the field red.
                    if (decimal.Parse(txtGenExento.Text) < 0)
                    {
                        txtGenExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // The hidden field still takes part in the text comparison further down, so it
                    // is given a fixed "0" instead of keeping earlier text.
                    txtGenExento.Text = "0"; txtGenExento.Visible = false; lblGenExento.Visible = false;
                }

                if (TotalExistTasa0[10])
                {
                    existValFac = true;
                    lblGenTasa0.Visible = true;
                    txtGenTasa0.Visible = true;
                    txtGenTasa0.Text = TotalesTasa0[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenTasa0.Text) < 0)
                    {
                        txtGenTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    lblGenTasa0.Visible = false; txtGenTasa0.Text = "0"; txtGenTasa0.Visible = false;
                }

                // Gravado shows its base amount and an IVA label whose rate is fixed to two
                // decimals, for example 16 becomes "I.V.A. 16.00%:".
                if (TotalExistGravadoIva[10])
                {
                    lblGenGravadoIVA.Visible = true;
                    lblGenIVA.Visible = true;
                    txtGenGravado.Visible = true;
                    lblGenIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtGenGravado.Text = TotalesGravadoIva[10].ToString("#,##0.00");
                    // When the Fol-level subtotal text equals the Fol-level gravado text, the Fol
                    // gravado pair is hidden and the taller height is not requested; any other
                    // difference counts as extra content.
                    if (txtSubTotalGlobalFol.Text == txtFolGravado.Text)
                    {
                        txtFolGravado.Visible = false;
                        lblFolGravadoIVA.Visible = false;
                    }
                    else
                    {
                        existValFac = true;
                    }
                    // The IVA amount comes from TotalesPorcGravadoIva, the tax total, while
                    // txtGenGravado above holds the taxable base.
                    txtGenIVA.Text = TotalesPorcGravadoIva[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVA.Text) < 0)
                    {
                        txtGenIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    txtGenIVA.Text = "0"; txtGenGravado.Text = "0"; lblGenIVA.Visible = false; txtGenIVA.Visible = false;
                }

                // IEPS splits into a special amount from TotalIepsGasDisel and a rate-based
                // amount, and each line is filled only when its value is nonzero.
                if (TotalExistEIEPS[10])
                {
                    existValFac = true;
                    lblGenIEPS.Visible = true;
                    // A zero special IEPS hides only its own pair; the section height and row
                    // shifts are not adjusted for it.
                    if (TotalIepsGasDisel[10] != 0)
                    {
                        txtGenIEPSesp.Text = TotalIepsGasDisel[10].ToString("#,##0.00");
                    }
                    else
                    {
                        lblGenIEPSesp.Visible = false; txtGenIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[10] != 0)
                    {
                        txtGenIEPS.Text = TotalesPorcIEPS[10].ToString("#,##0.00");
                        if (decimal.Parse(txtGenIEPS.Text) < 0)
                        {
                            txtGenIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtGenIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row lifts IVA, ISR retenido, IVA retenido and the lower
                    // block, but not the IEPS row itself, which is why aVal is left alone.
                    cVal++; dVal++; fVal++; gVal++; iVal++; jVal++; hVal++;
                    txtGenIEPS.Text = "0"; lblGenIEPS.Visible = false; txtGenIEPS.Visible = false; textBox110.Visible = false;
                }

                // ISR retenido label carries the stored percentage unformatted, and its amount
                // turns red when negative.
                if (TotalExistISRRetenido[10])
                {
                    lblGenISRRet.Visible = true;
                    lblGenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[10].ToString() + "%:";
                    txtGenISRRet.Text = TotalesPorcISRRetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenISRRet.Text) < 0)
                    {
                        txtGenISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Only the rows below ISR retenido are affected, so just jVal and hVal rise.
                    jVal++; hVal++;
                    txtGenISRRet.Text = "0"; lblGenISRRet.Visible = false; txtGenISRRet.Visible = false; textBox111.Visible = false;
                }

                // IVA retenido is the last movable tax row; its absence only affects the lower
                // block counted by hVal.
                if (TotalExistIVARetenido[10])
                {
                    lblGenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[10].ToString() + "%:";
                    txtGenIVARet.Text = TotalesPorcIVARetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVARet.Text) < 0)
                    {
                        txtGenIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    hVal++;
                    txtGenIVARet.Text = "0"; lblGenIVARet.Visible = false; txtGenIVARet.Visible = false; textBox112.Visible = false;
                }
            }

            #region

            // Base height is 1.1 when any exento, tasa 0, IEPS or distinct gravado line is shown,
            // otherwise 1; the loop further down then trims it per hidden row.
            if (existValFac == true)
                footerEncabezados.Height = 1.1f;
            else
                footerEncabezados.Height = 1;

            // Each loop moves its controls up 0.155 per hidden row above them. For example, with
            // no discount and no ISR retenido, aVal=1, cVal=iVal=1, jVal=2, hVal=2, so IEPS and
            // IVA rise 0.155 and IVA retenido rises 0.31.
            for (int i = 0; i < aVal; i++) { lblGenIEPS.Location = new System.Drawing.PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - 0.155f); txtGenIEPS.Location = new System.Drawing.PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - 0.155f); }
            // textBox29 moves together with the IVA pair, so it stays aligned with that row.
            for (int i = 0; i < cVal; i++) { lblGenIVA.Location = new System.Drawing.PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - 0.155f); txtGenIVA.Location = new System.Drawing.PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - 0.155f); textBox29.Location = new System.Drawing.PointF(textBox29.Location.X, textBox29.Location.Y - 0.155f); }
            for (int i = 0; i < iVal; i++) { lblGenISRRet.Location = new System.Drawing.PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - 0.155f); txtGenISRRet.Location = new System.Drawing.PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - 0.155f); }
            // IVA retenido sits below ISR retenido, so jVal also counts a hidden ISR retenido row.
            for (int i = 0; i < jVal; i++) { lblGenIVARet.Location = new System.Drawing.PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - 0.155f); txtGenIVARet.Location = new System.Drawing.PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - 0.155f); }

            // For each row hidden in the upper part, the section loses 0.12 of height while the
            // remaining block rises 0.155. With hVal=2 and a base of 1.1 the footer ends at 0.86.
            for (int i = 0; i < hVal; i++)
            {
                footerEncabezados.Height = footerEncabezados.Height - 0.12f;
                lblGenExento.Location = new System.Drawing.PointF(lblGenExento.Location.X, lblGenExento.Location.Y - 0.155f);
                txtGenExento.Location = new System.Drawing.PointF(txtGenExento.Location.X, txtGenExento.Location.Y - 0.155f);
                lblGenTasa0.Location = new System.Drawing.PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - 0.155f);
                txtGenTasa0.Location = new System.Drawing.PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - 0.155f);
                lblGenGravadoIVA.Location = new System.Drawing.PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - 0.155f);
                txtGenGravado.Location = new System.Drawing.PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - 0.155f);
                lblGenIEPSesp.Location = new System.Drawing.PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - 0.155f);
                txtGenIEPSesp.Location = new System.Drawing.PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - 0.155f);
                lblGenTotalGlobal.Location = new System.Drawing.PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - 0.155f);
                txtGenTotalGlobal.Location = new System.Drawing.PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - 0.155f);
                textBox30.Location = new System.Drawing.PointF(textBox30.Location.X, textBox30.Location.Y - 0.155f);
            }

            // The record count for slot 10 is shown, then zeroed so the next group at this level
            // counts from scratch.
            txtRegistrosGen.Text = contArticulo[10].ToString();
            contArticulo[10] = 0;

            // Duplicate suppression runs only when the fourth report parameter is something other
            // than "Ninguno".
            if (_parametros[3] != "Ninguno")
            {
                // For each lower-level footer (Art, Tra, Ven, Cli, Fec, Doc, Suc, Emp) that is
                // visible, the texts of its twelve fields are concatenated and compared with the
                // same twelve Gen fields. Any single match means this footer would repeat
                // identical figures, so it is hidden.
                if (groupFooterArticulo.Visible && (txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text +
                    txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text) ||
                    (groupFooterTrabajador.Visible && (txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text +
                    txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (groupFooterVendedor.Visible && (txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text +
                    txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (groupFooterCliente.Visible && (txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text +
                    txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (groupFooterFecha.Visible && (txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text +
                    txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (groupFooterDocumento.Visible && (txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text +
                    txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (footerSucursal.Visible && (txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text +
                    txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)) ||
                    (footerEmpresa.Visible && (txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text +
                    txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text ==
                    txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text +
                    txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text)))
                {
                    footerEncabezados.Visible = false;
                }
            }

            // Slot-10 amounts, flags and rates are zeroed only when the footer is printed. When it
            // was suppressed as a duplicate, these accumulators keep their values.
            if (footerEncabezados.Visible)
            {
                TotalesExentoIva[10] = 0; TotalesTasa0[10] = 0; TotalesGravadoIva[10] = 0; TotalesIEPS[10] = 0; TotalesImpuestoLocal[10] = 0; TotalesISRRetenido[10] = 0; TotalesIVARetenido[10] = 0;
                TotalExistExentoIva[10] = false; TotalExistTasa0[10] = false; TotalExistGravadoIva[10] = false; TotalExistEIEPS[10] = false; TotalExistImpuestoLocal[10] = false; TotalExistISRRetenido[10] = false; TotalExistIVARetenido[10] = false;
                TotalesPorcGravadoIva[10] = 0; TotalesPorcIEPS[10] = 0; TotalesPorcImpuestoLocal[10] = 0; TotalesPorcISRRetenido[10] = 0; TotalesPorcIVARetenido[10] = 0;
                PorcentageGravadoIva[10] = 0; PorcentageIEPS[10] = 0; PorcentageImpuestoLocal[10] = 0; PorcentageISRRetenido[10] = 0; PorcentageIVARetenido[10] = 0;
            }
            #endregion
            // Empty text is skipped because decimal.Parse throws on an empty string; otherwise
            // negative totals turn red and others black.
            if (txtGenTotalGlobal.Text != "")
            {
                if (decimal.Parse(txtGenTotalGlobal.Text) < 0) { txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red; } else { txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black; }
            }
            // The Gen subtotal gets the same sign coloring, guarded the same way against empty
            // text.
            if (txtSubTotalGlobalGen.Text != "")
            {
                if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0) { txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red; } else { txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black; }
            }
        }
        #endregion
    }
}
