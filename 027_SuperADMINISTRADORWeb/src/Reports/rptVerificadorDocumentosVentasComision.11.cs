/*
 * Fills in and lays out the article-group footer of a sales commission verification report
 * whenever the article group header is formatted, reading totals from slot 9 of arrays held by the
 * report class. Each tax line either gets its formatted amount and is shown, or is hidden while
 * counters record how many rows above each field went empty. Those counters then lift the
 * remaining fields and shrink the footer height so no gaps remain. When the first report parameter
 * is "2", the footer is hidden if it would print exactly the same text as the folio footer. The
 * slot-9 accumulators are zeroed afterwards, but only while the footer stays visible.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs on the header's Format event, but does nothing unless both the article header and
        /// the article footer are visible.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            // Each tam counter counts the hidden rows above a field, and each count lifts that
            // field by 0.123. For example, with no global discount and no ISR retention but IEPS
            // present, tamIVARet ends at 2, so the IVA retention pair rises 0.246.
            int tamIEPS = 0;
            int tamIVA = 0;
            int tamIVARet = 0;
            int tamTasa0 = 0;
            int tamGravado = 0;
            int tamISRRet = 0;
            int tamExento = 0;
            int tamIEPSesp = 0;
            // Set to true once the exempt, zero-rate, IEPS or a separate taxed-base line is
            // printed; it picks the base footer height of 0.9 instead of 0.8.
            bool variable=false;

            if (groupHeaderArticulo.Visible && groupFooterArticulo.Visible)
            {
                if (TotalExistDescuentoGlobal[9])
                {
                    lblArtDescGlobal.Visible = true;

                    //le cambio el texto al descuento colocandole el porcentage calculado a diferencia del documento original
                    lblArtDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[9].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // Without a global discount its row disappears, so every counter grows by one
                    // and every tracked field rises one step.
                    tamExento++;
                    tamTasa0++;
                    tamGravado++;
                    tamIVA++;
                    tamISRRet++;
                    tamIVARet++;
                    tamIEPSesp++;
                    tamIEPS++;
                    lblArtDescGlobal.Visible = false;
                    txtArtDescGlobal.Visible = false;
                }

                // Exempt and zero-rate only set visibility and text here; their position is
                // handled later by the tamExento loop.
                if (TotalExistExentoIva[9])
                {
                    variable = true;
                    lblArtExento.Visible = true;
                    txtArtExento.Visible = true;
                    txtArtExento.Text = TotalesExentoIva[9].ToString("#,##0.00");
                    // The sign is read back by parsing the formatted text, so a total such as
                    // -1,234.50 turns red. decimal.Parse accepts the group separators that
                    // "#,##0.00" writes under the same current culture.
                    if (decimal.Parse(txtArtExento.Text) < (decimal)0.00) txtArtExento.ForeColor = System.Drawing.Color.Red;
                    else txtArtExento.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // A fixed "0" is written so the duplicate-footer comparison further down sees
                    // a known value instead of text left from an earlier group.
                    txtArtExento.Text = "0";
                    txtArtExento.Visible = false;
                    lblArtExento.Visible = false;
                }

                if (TotalExistTasa0[9])
                {
                    variable = true;
                    lblArtTasa0.Visible = true;
                    txtArtTasa0.Visible = true;
                    txtArtTasa0.Text = TotalesTasa0[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtTasa0.Text) < (decimal)0.00) txtArtTasa0.ForeColor = System.Drawing.Color.Red;
                    else txtArtTasa0.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    lblArtTasa0.Visible = false;
                    txtArtTasa0.Text = "0";
                    txtArtTasa0.Visible = false;
                }

                //Gravado y IVA
                if (TotalExistGravadoIva[9])
                {
                    lblArtGravadoIVA.Visible = true;
                    lblArtIVA.Visible = true;
                    txtArtGravado.Visible = true;

                    // The rate is shown with one decimal, e.g. a rate of 16 gives "I.V.A. 16.0%:".
                    lblArtIVA.Text = "I.V.A. " + PorcentageGravadoIva[9].ToString("0.0") + "%:";
                    txtArtGravado.Text = TotalesGravadoIva[9].ToString("#,##0.00");
                    // When the formatted base equals the formatted subtotal, the base line would
                    // only repeat the subtotal. variable is then left unchanged, which keeps the
                    // shorter footer height.
                    if (txtSubTotalGlobalArt.Text == txtArtGravado.Text)  //cuando no exista descuento se oculta
                    {
                        txtArtGravado.Visible = false;
                        lblArtGravadoIVA.Visible = false;
                    }
                    else
                        variable = true;
                    // The IVA amount is written even when the taxed-base line above it is hidden.
                    txtArtIVA.Text = TotalesPorcGravadoIva[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtIVA.Text) < (decimal)0.00) txtArtIVA.ForeColor = System.Drawing.Color.Red;
                    else txtArtIVA.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    txtArtIVA.Text = "0";
                    txtArtGravado.Text = "0";
                    lblArtIVA.Visible = false;
                    txtArtIVA.Visible = false;
                    lblArtGravadoIVA.Visible = false;
                }

                // Commission totals are padded with eight spaces, and the checks below compare
                // against the same padded zero, so the padding and the "        0.00" literals
                // must change together.
                txtTotVendedorArt.Text = "        " + TotalSumaVendedor[9].ToString("#,##0.00");
                txtTotTrabajadorArt.Text = "        " + TotalSumaTrabajador[9].ToString("#,##0.00");
                txtPorcVendedorArt.Text = PorcentageSumaVendedor[9].ToString("0.0");
                txtPorcTrabajadorArt.Text = PorcentageSumaTrabajador[9].ToString("0.0");

                // Any percentage that rounds to "0.0", such as 0.04, is blanked like an exact
                // zero.
                if (txtPorcVendedorArt.Text == "0.0")
                    txtPorcVendedorArt.Text = "";
                if (txtPorcTrabajadorArt.Text == "0.0")
                    txtPorcTrabajadorArt.Text = "";
                if (txtTotVendedorArt.Text == "        0.00")
                    txtTotVendedorArt.Text = "";
                if (txtTotTrabajadorArt.Text == "        0.00")
                    txtTotTrabajadorArt.Text = "";
                //termina IVA

                //IEPS                
                if (TotalExistEIEPS[9])
                {
                    variable = true;
                    lblArtIEPS.Visible = true;
                    
                    // The special IEPS row is filled only for a nonzero total. Otherwise only that
                    // pair is hidden and no counter moves, so nothing around it rises.
                    if (TotalIepsGasDisel[9] != 0)
                    {
                        txtArtIEPSesp.Text = TotalIepsGasDisel[9].ToString("#,##0.00");
                    }
                    else
                    {
                        lblArtIEPSesp.Visible=false;
                        txtArtIEPSesp.Visible = false;
                    }
                                    

                    // A zero IEPS amount leaves txtArtIEPS with the text and color it already had.
                    if (TotalesPorcIEPS[9] != 0)
                    {
                        txtArtIEPS.Text = TotalesPorcIEPS[9].ToString("#,##0.00");
                        if (decimal.Parse(txtArtIEPS.Text) < (decimal)0.00) txtArtIEPS.ForeColor = System.Drawing.Color.Red;
                        else txtArtIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Without IEPS, every counter except tamIEPS grows, so the IEPS pair stays put
                    // while the rows below it rise one step.
                    tamIVA++;
                    tamIVARet++;
                    tamTasa0++;
                    tamGravado++;
                    tamIEPSesp++;
                    tamISRRet++;
                    tamExento++;
                    txtArtIEPS.Text = "0";
                    lblArtIEPS.Visible = false;
                    txtArtIEPS.Visible = false;
                }
                //IEPS

                //ISR Retenido
                if (TotalExistISRRetenido[9])
                {
                    lblArtISRRet.Visible = true;
                    // The ISR and IVA retention rates use plain ToString(), so their decimals
                    // follow the stored value rather than a fixed pattern.
                    lblArtISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[9].ToString() + "%:";
                    txtArtISRRet.Text = TotalesPorcISRRetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtISRRet.Text) < (decimal)0.00) txtArtISRRet.ForeColor = System.Drawing.Color.Red;
                    else txtArtISRRet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Missing ISR retention lifts only the IVA retention pair and the fields moved
                    // by the tamExento loop.
                    tamIVARet++;
                    tamExento++;
                    txtArtISRRet.Text = "0";
                    lblArtISRRet.Visible = false;
                    txtArtISRRet.Visible = false;
                }

                //IVA Retenido 
                if (TotalExistIVARetenido[9])
                {
                    lblArtIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[9].ToString() + "%:";
                    txtArtIVARet.Text = TotalesPorcIVARetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtIVARet.Text) < (decimal)0.00) txtArtIVARet.ForeColor = System.Drawing.Color.Red;
                    else txtArtIVARet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Missing IVA retention adds only to tamExento, so only the exempt block and
                    // the global total rise.
                    tamExento++;
                    txtArtIVARet.Text = "0";
                    lblArtIVARet.Visible = false;
                    txtArtIVARet.Visible = false;
                }

                // The record count is shown and then reset, so the next article group counts from
                // zero. The shown text still takes part in the duplicate comparison below.
                txtRegistrosArt.Text = contArticulo[9].ToString();
                contArticulo[9] = 0;

                //Todos los reacomodos
                //IEPS
                #region IEPS
                for (int i = 0; i < tamIEPS; i++)
                {
                    // Each pass lifts the pair by 0.123 from its current Location, so the shift is
                    // relative to where the control already sits.
                    lblArtIEPS.Location = new PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - .123f);
                    txtArtIEPS.Location = new PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - .123f);
                }
                #endregion

                //IVA
                #region IVA
                for (int i = 0; i < tamIVA; i++)
                {
                    // IVA rises once for a missing discount and once for missing IEPS, e.g. 0.246
                    // when both are absent.
                    lblArtIVA.Location = new PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.123f);
                    txtArtIVA.Location = new PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - .123f);
                }
                #endregion

                //ISR Retenido
                #region ISR retenido
                for (int i = 0; i < tamISRRet; i++)
                {
                    lblArtISRRet.Location = new PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - .123f);
                    txtArtISRRet.Location = new PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - .123f);
                }
                #endregion

                //IVA Retenido
                #region IVA Retenido
                for (int i = 0; i < tamIVARet; i++)
                {
                    // tamIVARet can reach 3, one step each for a missing discount, missing IEPS
                    // and missing ISR retention.
                    lblArtIVARet.Location = new PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - .123f);
                    txtArtIVARet.Location = new PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - .123f);
                }
                #endregion

                //Aqui tiene que ir la variable de si alguna de las anteriores se declaro
                if (variable)
                    groupFooterArticulo.Height = (float)0.9;
                else
                    groupFooterArticulo.Height = (float)0.8;

                // Each hidden row above the exempt block takes 0.120 off the footer height and
                // lifts that block by 0.123. Example: with variable true and tamExento at 2, the
                // height goes from 0.9 to 0.66.
                for (int i = 0; i < tamExento; i++)
                {
                    groupFooterArticulo.Height -= (float)0.120;
                    lblArtExento.Location = new PointF(lblArtExento.Location.X, lblArtExento.Location.Y - .123f);
                    txtArtExento.Location = new PointF(txtArtExento.Location.X, txtArtExento.Location.Y - .123f);
                    lblArtTasa0.Location = new PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - .123f);
                    txtArtTasa0.Location = new PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - .123f);
                    lblArtGravadoIVA.Location = new PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - .123f);
                    txtArtGravado.Location = new PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - .123f);
                    lblArtIEPSesp.Location = new PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - .123f);
                    txtArtIEPSesp.Location = new PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - .123f);

                    // The global total moves with the exempt block, so it follows every hidden row
                    // counted in tamExento.
                    lblArtTotalGlobal.Location = new PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - .123f);
                    txtArtTotalGlobal.Location = new PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - .123f);
                }
                
                if (_parametros[0] == "2")
                {
                    // Both strings list matching fields in the same order, so equal values and
                    // labels give equal strings. A field added to one footer must also be added to
                    // the other, or the footers will never match.
                    String footerArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text +
                        txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text +
                        txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text +
                         txtRegistrosArt.Text + txtCantidadArt.Text + lblArtDescGlobal.Text + lblArtISRRet.Text +
                        lblArtIVARet.Text;
                    String footerFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text +
                        txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
                        txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text +
                         txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text +
                        lblFolIVARet.Text;

                    // The article footer is dropped only when the folio footer is visible, so the
                    // same figures are still printed once.
                    if (groupFooterFolio.Visible && (footerArticulo == footerFolio)) groupFooterArticulo.Visible = false;
                }

                // Slot-9 accumulators are cleared only when this footer prints; a footer hidden as
                // a duplicate leaves them as they are.
                if (groupFooterArticulo.Visible)
                {
                    TotalesExentoIva[9] = 0;
                    TotalesTasa0[9] = 0;
                    TotalesGravadoIva[9] = 0;
                    TotalesIEPS[9] = 0;
                    TotalesImpuestoLocal[9] = 0;
                    TotalesISRRetenido[9] = 0;
                    TotalesIVARetenido[9] = 0;
                    TotalExistExentoIva[9] = false;
                    TotalExistTasa0[9] = false;
                    TotalExistGravadoIva[9] = false;
                    TotalExistEIEPS[9] = false;
                    TotalExistImpuestoLocal[9] = false;
                    TotalExistISRRetenido[9] = false;
                    TotalExistIVARetenido[9] = false;
                    TotalesPorcGravadoIva[9] = 0;
                    TotalesPorcIEPS[9] = 0;
                    TotalesPorcImpuestoLocal[9] = 0;
                    TotalesPorcISRRetenido[9] = 0;
                    TotalesPorcIVARetenido[9] = 0;
                    PorcentageGravadoIva[9] = 0;
                    PorcentageIEPS[9] = 0;
                    PorcentageImpuestoLocal[9] = 0;
                    PorcentageISRRetenido[9] = 0;
                    PorcentageIVARetenido[9] = 0;
                    //comision
                    TotalSumaVendedor[9] = 0;
                    TotalSumaTrabajador[9] = 0;
                    PorcentageSumaVendedor[9] = 0;
                    PorcentageSumaTrabajador[9] = 0;
                }

                // The total and subtotal follow the same red-for-negative rule, read from their
                // displayed text.
                if (txtArtTotalGlobal.Text != null)
                    if (decimal.Parse(txtArtTotalGlobal.Text) < (decimal)0.00) txtArtTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    else txtArtTotalGlobal.ForeColor = System.Drawing.Color.Black;

                if (txtSubTotalGlobalArt.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalArt.Text) < (decimal)0.00) txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Red;
                    else txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Black;
            }
        }
    }
}
