/*
 * Lays out the client group footer of an ActiveReports report each time the section is formatted.
 * It reads running totals and presence flags that the report keeps in shared arrays at slot 7
 * (plus a few percentages at other slots), shows or hides each tax row, and counts how many rows
 * were dropped above each control. Those counts then pull the remaining controls up by 0.155 per
 * dropped row and shrink the section height. It then clears the slot-7 accumulators for the next
 * client group, paints negative amounts red, and, depending on _parametros, may suppress the
 * footer or hide its count lines.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Format handler for groupFooterCliente. It assumes the slot-7 arrays were filled while
        /// the group's detail rows were processed, and it leaves them reset for the next client
        /// group.
        /// </summary>
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            // Each Subir counter records how many hidden rows sit above a given set of controls.
            // Later loops turn each unit into a 0.155 upward move. Each unit of SubirRetenIEPS
            // also takes 0.12 off the footer height.
            int SubirGroupFooter = 0;
            int SubirIVA = 0;
            int SubirImpuestosFederal = 0;
            int SubirSubtotalEspecial = 0;
            int SubirTotal = 0;
            int SubirRetenIVA = 0;
            int SubirRetenIEPS = 0;
            int SubirRetenISR = 0;

            // Set true when an Exento, Tasa0 or distinct Gravado row is shown. It selects the
            // taller base height of 1.16 instead of 1.06.
            bool OcultarGroupFooter = false;

            // These two controls are set before the visibility check, so they follow
            // _mostrarTotalesKilos even when the rest of the footer logic is skipped.
            textBox122.Visible = _mostrarTotalesKilos;
            textBox120.Visible = _mostrarTotalesKilos;
            // The layout and reset work runs only when both client header and footer are visible.
            // Otherwise the slot-7 totals and contArticulo[7] are left as they are.
            if (groupFooterCliente.Visible && groupHeaderCliente.Visible)
            {
                //Global
                if (TotalExistDescuentoGlobal[7])
                {
                    lblCliDescGlobal.Visible = true;
                    // The percentage is read from slot 8 and formatted with two decimals, so a
                    // value of 5 prints as "Descuento Global 5.00%:".
                    lblCliDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8].ToString("0.00") + "%:";
                }
                else
                {
                    // With no global discount, all eight counters go up by one. The code treats
                    // this row as lying above every control it later shifts.
                    SubirGroupFooter = SubirGroupFooter + 1;
                    SubirIVA = SubirIVA + 1;
                    SubirImpuestosFederal = SubirImpuestosFederal + 1;
                    SubirSubtotalEspecial = SubirSubtotalEspecial + 1;
                    SubirTotal = SubirTotal + 1;
                    SubirRetenISR = SubirRetenISR + 1;
                    SubirRetenIVA = SubirRetenIVA + 1;
                    SubirRetenIEPS = SubirRetenIEPS + 1;
                    lblCliDescGlobal.Visible = false;
                    txtCliDescGlobal.Visible = false;

                }
                //--------------------------Exento
                if (TotalExistExentoIva[7])
                {
                    // A shown Exento row asks for the taller footer height.
                    OcultarGroupFooter = true;
                    lblCliExento.Visible = true;
                    txtCliExento.Visible = true;
                    txtCliExento.Text = TotalesExentoIva[7].ToString("#,##0.00");
                    if (decimal.Parse(txtDocExento.Text) < 0)
                    {
                        txtDocExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDocExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Hidden amounts are reset to "0" so that the footer comparison in mode "2"
                    // works on known text rather than a previous group's value.
                    txtCliExento.Text = "0";
                    txtCliExento.Visible = false;
                    lblCliExento.Visible = false;
                }

                //---------------------------Tasa 0
                if (TotalExistTasa0[7])
                {
                    OcultarGroupFooter = true;
                    lblCliTasa0.Visible = true;
                    txtCliTasa0.Visible = true;
                    txtCliTasa0.Text = TotalesTasa0[7].ToString("#,##0.00");
                    // decimal.Parse uses the current culture, so text produced by "#,##0.00"
                    // parses back. Text that is not numeric would throw a FormatException during
                    // formatting.
                    if (decimal.Parse(txtCliTasa0.Text) < 0)
                    {
                        txtCliTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblCliTasa0.Visible = false;
                    txtCliTasa0.Text = "0";
                    txtCliTasa0.Visible = false;
                }
                //---------------------------Gravado IVA
                if (TotalExistGravadoIva[7])
                {
                    lblCliGravadoIVA.Visible = true;
                    lblCliIVA.Visible = true;
                    txtCliGravado.Visible = true;
                    // The IVA percentage is read from slot 10 of PorcentageGravadoIva, not slot 7.
                    lblCliIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtCliGravado.Text = TotalesGravadoIva[7].ToString("#,##0.00");

                    // When the taxed base prints exactly the same text as the subtotal (for
                    // example "1,000.00" in both), only the Gravado row is hidden and the height
                    // stays. A different value keeps the row and asks for the taller footer.
                    if (txtSubTotalGlobalCli.Text == txtCliGravado.Text)
                    {
                        txtCliGravado.Visible = false;
                        lblCliGravadoIVA.Visible = false;
                    }
                    else
                    {
                        OcultarGroupFooter = true;
                    }
                    if (decimal.Parse(txtCliIVA.Text) < 0)
                    {
                        txtCliIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliIVA.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The IVA row is blanked and hidden, but no Subir counter changes, so the rows
                    // around it keep their positions.
                    txtCliIVA.Text = "0";
                    txtCliGravado.Text = "0";
                    lblCliIVA.Visible = false;
                    txtCliIVA.Visible = false;
                }
                //---------------------------

                //----------------------------IEPS
                if (TotalExistEIEPS[7])
                {
                    lblCliIEPS.Visible = true;
                    // The IEPSesp row stays visible only for a nonzero TotalIepsGasDisel amount.
                    // Otherwise its label and box are hidden without shifting anything.
                    if (TotalIepsGasDisel[7] != 0)
                    {
                        txtCliIEPSesp.Text = TotalIepsGasDisel[7].ToString("#,##0.00");
                    }
                    else
                    {
                        lblCliIEPSesp.Visible = false;
                        txtCliIEPSesp.Visible = false;
                    }
                    // When TotalesPorcIEPS[7] is zero, txtCliIEPS is not assigned and keeps
                    // whatever text it already had.
                    if (TotalesPorcIEPS[7] != 0)
                    {
                        txtCliIEPS.Text = TotalesPorcIEPS[7].ToString("#,##0.00");
                        if (decimal.Parse(txtCliIEPS.Text) < 0)
                        {
                            txtCliIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtCliIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS row lifts everything the code places below it. Every counter
                    // goes up except SubirSubtotalEspecial, which only moves the IEPS row itself.
                    SubirGroupFooter = SubirGroupFooter + 1;
                    SubirIVA = SubirIVA + 1;
                    SubirImpuestosFederal = SubirImpuestosFederal + 1;
                    SubirTotal = SubirTotal + 1;
                    SubirRetenISR = SubirRetenISR + 1;
                    SubirRetenIVA = SubirRetenIVA + 1;
                    SubirRetenIEPS = SubirRetenIEPS + 1;
                    txtCliIEPS.Text = "0";
                    lblCliIEPS.Visible = false;
                    txtCliIEPS.Visible = false;
                    lblCliIEPSesp.Visible = false;
                    txtCliIEPSesp.Visible = false;
                }
                //------------------------


                //-------------------------ISR Retenido
                if (TotalExistISRRetenido[7])
                {
                    lblCliISRRet.Visible = true;
                    // ToString() without a format prints the percentage as stored, for example
                    // "10", rather than with fixed decimals.
                    lblCliISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[7].ToString() + "%:";
                    txtCliISRRet.Text = TotalesPorcISRRetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    {
                        txtCliISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing ISR Retenido row moves only the IVA Retenido pair (through
                    // SubirRetenISR) and the controls in the SubirRetenIEPS group.
                    SubirRetenISR = SubirRetenISR + 1;
                    SubirRetenIEPS = SubirRetenIEPS + 1;
                    txtCliISRRet.Text = "0";
                    lblCliISRRet.Visible = false;
                    txtCliISRRet.Visible = false;
                }
                //---------------------------

                //--------------IVA Retenido
                if (TotalExistIVARetenido[7])
                {
                    lblCliIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[7].ToString("#,##0.00") + "%:";
                    txtCliIVARet.Text = TotalesPorcIVARetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    {
                        txtFolIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing IVA Retenido row affects only the SubirRetenIEPS group, which
                    // holds the base and total rows and the section height.
                    SubirRetenIEPS = SubirRetenIEPS + 1;
                    txtCliIVARet.Text = "0";
                    lblCliIVARet.Visible = false;
                    txtCliIVARet.Visible = false;
                }

                //----------------------------Finalizando----------
                //--------Acomoda los labels y textbox
                int i = 0;
                // Every move is relative to the control's current Location, not an absolute
                // position. SubirSubtotalEspecial is at most 1 because only the global-discount
                // branch raises it.
                for (; i < SubirSubtotalEspecial; i++)
                {
                    lblCliIEPS.Location = new System.Drawing.PointF(lblCliIEPS.Location.X, lblCliIEPS.Location.Y - (float)0.155);
                    txtCliIEPS.Location = new System.Drawing.PointF(txtCliIEPS.Location.X, txtCliIEPS.Location.Y - (float)0.155);

                }
                //IVA
                i = 0;
                // SubirIVA counts the global-discount and IEPS rows. With both missing it is 2,
                // and the IVA pair rises 0.31.
                for (; i < SubirIVA; i++)
                {
                    lblCliIVA.Location = new System.Drawing.PointF(lblCliIVA.Location.X, lblCliIVA.Location.Y - (float)0.155);
                    txtCliIVA.Location = new System.Drawing.PointF(txtCliIVA.Location.X, txtCliIVA.Location.Y - (float)0.155);
                }

                //ISR Retenido
                i = 0;
                // The ISR Retenido pair is moved by SubirRetenIVA, which counts the
                // global-discount and IEPS rows (at most 2).
                for (; i < SubirRetenIVA; i++)
                {
                    lblCliISRRet.Location = new System.Drawing.PointF(lblCliISRRet.Location.X, lblCliISRRet.Location.Y - (float)0.155);
                    txtCliISRRet.Location = new System.Drawing.PointF(txtCliISRRet.Location.X, txtCliISRRet.Location.Y - (float)0.155);
                }
                //IVA Retenido
                i = 0;
                // The IVA Retenido pair is moved by SubirRetenISR, which also counts a missing ISR
                // row (at most 3).
                for (; i < SubirRetenISR; i++)
                {
                    lblCliIVARet.Location = new System.Drawing.PointF(lblCliIVARet.Location.X, lblCliIVARet.Location.Y - (float)0.155);
                    txtCliIVARet.Location = new System.Drawing.PointF(txtCliIVARet.Location.X, txtCliIVARet.Location.Y - (float)0.155);
                }
                //-------------
                if (OcultarGroupFooter == true)
                {
                    // The base height is set absolutely here. The loop below and the single-record
                    // branch then subtract from it.
                    groupFooterCliente.Height = (float)1.16;
                }
                else
                {
                    this.groupFooterCliente.Height = (float)1.06;
                }

                i = 0;
                // SubirRetenIEPS counts up to four missing rows: global discount, IEPS, ISR and
                // IVA Retenido. Each one trims 0.12 from the height and lifts the Exento, Tasa0,
                // Gravado, IEPSesp and total controls 0.155. Example: Exento shown with no global
                // discount and no IVA Retenido gives 1.16 − 2 × 0.12 = 0.92 and a 0.31 lift.
                for (; i < SubirRetenIEPS; i++)
                {
                    groupFooterCliente.Height -= (float)0.12;
                    lblCliExento.Location = new System.Drawing.PointF(lblCliExento.Location.X, lblCliExento.Location.Y - (float)0.155);
                    txtCliExento.Location = new System.Drawing.PointF(txtCliExento.Location.X, txtCliExento.Location.Y - (float)0.155);
                    lblCliTasa0.Location = new System.Drawing.PointF(lblCliTasa0.Location.X, lblCliTasa0.Location.Y - (float)0.155);
                    txtCliTasa0.Location = new System.Drawing.PointF(txtCliTasa0.Location.X, txtCliTasa0.Location.Y - (float)0.155);
                    lblCliGravadoIVA.Location = new System.Drawing.PointF(lblCliGravadoIVA.Location.X, lblCliGravadoIVA.Location.Y - (float)0.155);
                    txtCliGravado.Location = new System.Drawing.PointF(txtCliGravado.Location.X, txtCliGravado.Location.Y - (float)0.155);
                    lblCliIEPSesp.Location = new System.Drawing.PointF(lblCliIEPSesp.Location.X, lblCliIEPSesp.Location.Y - (float)0.155);
                    txtCliIEPSesp.Location = new System.Drawing.PointF(txtCliIEPSesp.Location.X, txtCliIEPSesp.Location.Y - (float)0.155);
                    lblCliTotalGlobal.Location = new System.Drawing.PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - (float)0.155);
                    txtCliTotalGlobal.Location = new System.Drawing.PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - (float)0.155);
                }

                //OCULTA GROUPFOOTER
                if (_parametros[0] == "2")
                {
                    // In mode "2" the footer's value and label texts are joined in a fixed order
                    // and compared with the folio footer's texts joined the same way. If they
                    // match and the folio footer is visible, the client footer is hidden, so the
                    // same figures print only once.
                    string SumaActual = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text + txtCantidadCli.Text + lblCliDescGlobal.Text + lblCliISRRet.Text + lblCliIVARet.Text;
                    string SumaFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                    if (groupFooterFolio.Visible && SumaActual == SumaFolio)
                    {
                        groupFooterCliente.Visible = false;
                    }
                }
                //-----
                txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;

                //-----
                //Limpia totales para cliente
                if (groupFooterCliente.Visible)
                {
                    TotalesExentoIva[7] = 0;
                    TotalesTasa0[7] = 0;
                    TotalesGravadoIva[7] = 0;
                    TotalesIEPS[7] = 0;
                    TotalesImpuestoLocal[7] = 0;
                    TotalesISRRetenido[7] = 0;
                    TotalesIVARetenido[7] = 0;

                    TotalExistExentoIva[7] = false;
                    TotalExistTasa0[7] = false;
                    TotalExistGravadoIva[7] = false;
                    TotalExistEIEPS[7] = false;
                    TotalExistImpuestoLocal[7] = false;
                    TotalExistISRRetenido[7] = false;
                    TotalExistIVARetenido[7] = false;

                    TotalesPorcGravadoIva[7] = 0;
                    TotalesPorcIEPS[7] = 0;
                    TotalesPorcImpuestoLocal[7] = 0;
                    TotalesPorcISRRetenido[7] = 0;
                    TotalesPorcIVARetenido[7] = 0;

                    PorcentageGravadoIva[7] = 0;
                    PorcentageIEPS[7] = 0;
                    PorcentageImpuestoLocal[7] = 0;
                    PorcentageISRRetenido[7] = 0;
                    PorcentageIVARetenido[7] = 0;
                    TotalIepsGasDisel[7] = 0;
                }



                //-----
                //colorea los totales
                if (decimal.Parse(txtCliTotalGlobal.Text) < 0)
                {
                    txtCliTotalGlobal.ForeColor = Color.Red;
                }
                else
                {
                    txtCliTotalGlobal.ForeColor = Color.Black;
                }
                if (decimal.Parse(txtSubTotalGlobalCli.Text) < 0)
                {
                    txtSubTotalGlobalCli.ForeColor = Color.Red;
                }
                else
                {
                    txtSubTotalGlobalCli.ForeColor = Color.Black;
                }
                // A null Text skips the colouring; any other text must parse as a decimal. The
                // hidden-row resets to "0" above make these parses succeed for absent taxes.
                if (txtCliIVA.Text != null)
                    if (decimal.Parse(txtCliIVA.Text) < 0)
                    {
                        txtCliIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliIVA.ForeColor = Color.Black;
                    }

                if (txtCliIEPS.Text != null)
                    if (decimal.Parse(txtCliIEPS.Text) < 0)
                    {
                        txtCliIEPS.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliIEPS.ForeColor = Color.Black;
                    }

                if (txtCliISRRet.Text != null)
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    {
                        txtCliISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliISRRet.ForeColor = Color.Black;
                    }

                if (txtCliIVARet.Text != null)
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    {
                        txtCliIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliIVARet.ForeColor = Color.Black;
                    }

                // Unless _parametros[2] is "cd.Compra.Proveedor.Clave", the count and subtotal
                // controls are hidden. With exactly one record ("1"), the remaining rows also move
                // up one step.
                if (_parametros[2].ToString().Trim() != "cd.Compra.Proveedor.Clave")
                    if (txtRegistrosCli.Text == "1")
                    {
                        textBox109.Visible = false;
                        textBox83.Visible = false;
                        txtComprobantesCli.Visible = false;
                        textBox189.Visible = false;
                        txtRegistrosCli.Visible = false;
                        textBox87.Visible = false;
                        txtCantidadCli.Visible = false;
                        txtSubTotalGlobalCli.Visible = false;

                        // The single-record case lifts every remaining pair 0.155 once, on top of
                        // the loop shifts above. For example, an IVA pair already raised 0.31 ends
                        // 0.465 higher.
                        lblCliDescGlobal.Location = new System.Drawing.PointF(lblCliDescGlobal.Location.X, lblCliDescGlobal.Location.Y - (float)0.155);
                        txtCliDescGlobal.Location = new System.Drawing.PointF(txtCliDescGlobal.Location.X, txtCliDescGlobal.Location.Y - (float)0.155);
                        lblCliIEPS.Location = new System.Drawing.PointF(lblCliIEPS.Location.X, lblCliIEPS.Location.Y - (float)0.155);
                        txtCliIEPS.Location = new System.Drawing.PointF(txtCliIEPS.Location.X, txtCliIEPS.Location.Y - (float)0.155);
                        lblCliIVA.Location = new System.Drawing.PointF(lblCliIVA.Location.X, lblCliIVA.Location.Y - (float)0.155);
                        txtCliIVA.Location = new System.Drawing.PointF(txtCliIVA.Location.X, txtCliIVA.Location.Y - (float)0.155);

                        lblCliISRRet.Location = new System.Drawing.PointF(lblCliISRRet.Location.X, lblCliISRRet.Location.Y - (float)0.155);
                        txtCliISRRet.Location = new System.Drawing.PointF(txtCliISRRet.Location.X, txtCliISRRet.Location.Y - (float)0.155);
                        lblCliIVARet.Location = new System.Drawing.PointF(lblCliIVARet.Location.X, lblCliIVARet.Location.Y - (float)0.155);
                        txtCliIVARet.Location = new System.Drawing.PointF(txtCliIVARet.Location.X, txtCliIVARet.Location.Y - (float)0.155);


                        // Here the height shrinks by 0.140, while each missing tax row above
                        // removes 0.12; the controls still move 0.155.
                        groupFooterCliente.Height = groupFooterCliente.Height - (float)0.140;


                        //Total

                        lblCliTotalGlobal.Location = new System.Drawing.PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - (float)0.155);
                        txtCliTotalGlobal.Location = new System.Drawing.PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - (float)0.155);

                        lblCliExento.Location = new System.Drawing.PointF(lblCliExento.Location.X, lblCliExento.Location.Y - (float)0.155);
                        txtCliExento.Location = new System.Drawing.PointF(txtCliExento.Location.X, txtCliExento.Location.Y - (float)0.155);
                        lblCliTasa0.Location = new System.Drawing.PointF(lblCliTasa0.Location.X, lblCliTasa0.Location.Y - (float)0.155);
                        txtCliTasa0.Location = new System.Drawing.PointF(txtCliTasa0.Location.X, txtCliTasa0.Location.Y - (float)0.155);
                        lblCliGravadoIVA.Location = new System.Drawing.PointF(lblCliGravadoIVA.Location.X, lblCliGravadoIVA.Location.Y - (float)0.155);
                        txtCliGravado.Location = new System.Drawing.PointF(txtCliGravado.Location.X, txtCliGravado.Location.Y - (float)0.155);
                        lblCliIEPSesp.Location = new System.Drawing.PointF(lblCliIEPSesp.Location.X, lblCliIEPSesp.Location.Y - (float)0.155);
                        txtCliIEPSesp.Location = new System.Drawing.PointF(txtCliIEPSesp.Location.X, txtCliIEPSesp.Location.Y - (float)0.155);

                    }
                    else
                    {
                        // Any other record count, including "0", hides the same controls but moves
                        // nothing and leaves the height unchanged.
                        textBox109.Visible = false;
                        textBox83.Visible = false;
                        txtComprobantesCli.Visible = false;
                        textBox189.Visible = false;
                        txtRegistrosCli.Visible = false;
                        textBox87.Visible = false;
                        txtCantidadCli.Visible = false;
                        txtSubTotalGlobalCli.Visible = false;
                    }
            }
        }
    }
}
