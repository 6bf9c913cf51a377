/*
 * Lays out the per-client group footer of a purchase-document totals report each time
 * ActiveReports formats that section. It reads flags and totals from slot 7 of the class's shared
 * arrays to show or hide the discount, IEPS, withheld ISR and withheld IVA rows. It moves the rows
 * below each hidden one upward and shrinks the footer to match. It then zeroes slot 7 so the next
 * client starts fresh, colours negative amounts red, and hides or compacts the count and subtotal
 * boxes.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Does all its work only when both the client header and the client footer are visible;
        /// the kilos boxes are the one exception.
        /// </summary>
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            // Each iCli counter holds how many hidden rows sit above that row, and each counts as
            // one 0.155 upward step. iFolIVARet ends up counting every hidden row, from 0 to 4,
            // and drives the footer shrink. The other iFol counters are incremented but not read
            // here.
            int iCliIEPS = 0;
            int iCliIVA = 0;
            int iCliISRRet = 0;
            int iCliIVARet = 0;
            int iFolEIEPS = 0;
            int iFolIVA = 0;
            int iFolISRRet = 0;
            int iFolIVARet = 0;
            bool existeTextoAutorizacion = false;
            // Set before the visibility check, so the kilos boxes follow the flag even when the
            // client group is hidden.
            textBox122.Visible = _mostrarTotalesKilos;
            textBox120.Visible = _mostrarTotalesKilos;

            // When either section is hidden, nothing is moved or reset, so contArticulo[7] and the
            // slot 7 totals keep accumulating.
            if (groupFooterCliente.Visible == true && groupHeaderCliente.Visible == true)
            {
                #region "Pies de Clientes"
                if (TotalExistDescuentoGlobal[7])
                {
                    lblCliDescGlobal.Visible = true;
                    lblCliDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8].ToString("0.00") + "%:";
                }
                else
                {
                    // A missing discount row is the topmost gap, so every row below it and the
                    // total move up one step.
                    iCliIEPS = iCliIEPS + 1;
                    iCliIVA = iCliIVA + 1;
                    iCliISRRet = iCliISRRet + 1;
                    iCliIVARet = iCliIVARet + 1;
                    iFolEIEPS = iFolEIEPS + 1;
                    iFolIVA = iFolIVA + 1;
                    iFolIVARet = iFolIVARet + 1;
                    iFolISRRet = iFolISRRet + 1;
                    lblCliDescGlobal.Visible = false;
                    txtCliDescGlobal.Visible = false;
                }

                if (TotalExistEIEPS[7])
                {
                    lblCliIEPS.Visible = true;
                    // When the flag is set but the IEPS total is zero, the box keeps whatever text
                    // it already held.
                    if (TotalesPorcIEPS[7] != 0)
                    {
                        txtCliIEPS.Text = TotalesPorcIEPS[7].ToString("#,##0.00");
                        // The colour is chosen by parsing the text just formatted. The "#,##0.00"
                        // group separators are accepted because decimal.Parse uses the same
                        // current culture.
                        if (decimal.Parse(txtCliIEPS.Text) < 0)
                        { txtCliIEPS.ForeColor = System.Drawing.Color.Red;}
                        else
                        { txtCliIEPS.ForeColor = System.Drawing.Color.Black;}
                    }
                }
                else
                {
                    // A hidden IEPS row lifts every row below it but not itself, so iCliIEPS is
                    // the only counter left unchanged.
                    iCliIVA = iCliIVA + 1;
                    iCliISRRet = iCliISRRet + 1;
                    iCliIVARet = iCliIVARet + 1;
                    iFolEIEPS = iFolEIEPS + 1;
                    iFolIVA = iFolIVA + 1;
                    iFolIVARet = iFolIVARet + 1;
                    iFolISRRet = iFolISRRet + 1;
                    // Setting "0" keeps the later colour checks and the text comparison working on
                    // a parseable, predictable value.
                    txtCliIEPS.Text = "0";
                    lblCliIEPS.Visible = false;
                    txtCliIEPS.Visible = false;
                }

                if (TotalExistISRRetenido[7])
                {
                    lblCliISRRet.Visible = true;
                    lblCliISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[7].ToString() + "%:";
                    txtCliISRRet.Text = TotalesPorcISRRetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    { txtCliISRRet.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtCliISRRet.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // Only the withheld-IVA row and the total sit below this row, so only their
                    // counters grow.
                    iCliIVARet = iCliIVARet + 1;
                    iFolIVARet = iFolIVARet + 1;
                    txtCliISRRet.Text = "0";
                    lblCliISRRet.Visible = false;
                    txtCliISRRet.Visible = false;
                }

                if (TotalExistIVARetenido[7])
                {  
                    lblCliIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[7].ToString("#,##0.00") + "%:";
                    txtCliIVARet.Text = TotalesPorcIVARetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    { txtFolIVARet.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtFolIVARet.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // This is the last tax row, so only the total's counter moves.
                    iFolIVARet = iFolIVARet + 1;
                    txtCliIVARet.Text = "0";
                    lblCliIVARet.Visible = false;
                    txtCliIVARet.Visible = false;
                }

                // Example: with no discount and no IEPS but both withholdings present, iCliIEPS is
                // 1 and iCliIVA is 2. The IEPS row then rises 0.155 and the IVA row rises 0.31 to
                // close both gaps.
                for (var i = 0; i < iCliIEPS; i++)
                {
                    lblCliIEPS.Location = new System.Drawing.PointF(lblCliIEPS.Location.X, lblCliIEPS.Location.Y - 0.155f);
                    txtCliIEPS.Location = new System.Drawing.PointF(txtCliIEPS.Location.X, txtCliIEPS.Location.Y - 0.155f);
                }

                for (var i = 0; i < iCliIVA; i++)
                {
                    lblCliIVA.Location = new System.Drawing.PointF(lblCliIVA.Location.X, lblCliIVA.Location.Y - 0.155f);
                    txtCliIVA.Location = new System.Drawing.PointF(txtCliIVA.Location.X, txtCliIVA.Location.Y - 0.155f);
                }

                for (var i = 0; i < iCliISRRet; i++)
                {
                    lblCliISRRet.Location = new System.Drawing.PointF(lblCliISRRet.Location.X, lblCliISRRet.Location.Y - 0.155f);
                    txtCliISRRet.Location = new System.Drawing.PointF(txtCliISRRet.Location.X, txtCliISRRet.Location.Y - 0.155f);
                }

                for (var i = 0; i < iCliIVARet; i++)
                {
                    lblCliIVARet.Location = new System.Drawing.PointF(lblCliIVARet.Location.X, lblCliIVARet.Location.Y - 0.155f);
                    txtCliIVARet.Location = new System.Drawing.PointF(txtCliIVARet.Location.X, txtCliIVARet.Location.Y - 0.155f);
                }

                // The height is assigned absolutely before shrinking, so the reduction below
                // starts from a fixed base and does not compound across formatting passes.
                if (existeTextoAutorizacion)
                {
                    groupFooterCliente.Height = 1.16f;
                }
                else
                {
                    groupFooterCliente.Height = 1.06f;
                }

                // Example: two hidden rows give a height of 1.06 - 2 × 0.12 = 0.82 and lift the
                // grand total by 0.31.
                for (var i = 0; i < iFolIVARet; i++)
                {
                    groupFooterCliente.Height = groupFooterCliente.Height - 0.12f;
                    lblCliTotalGlobal.Location = new System.Drawing.PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - 0.155f);
                    txtCliTotalGlobal.Location = new System.Drawing.PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - 0.155f);
                }

                // Both strings join every amount and label of the client and folio footers in the
                // same order, so they are equal only when the two footers would print identical
                // content.
                if (_parametros[0] == "2")
                {
                    String strTextGlobalCli = txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + 
                                             txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + 
                                             txtCliIVARet.Text + txtCliTotalGlobal.Text + 
                                             txtRegistrosCli.Text + lblCliDescGlobal.Text + 
                                             lblCliISRRet.Text + lblCliIVARet.Text;
                    String strTextGlobalFol = txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + 
                                             txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + 
                                             txtFolIVARet.Text + txtFolTotalGlobal.Text + 
                                             txtRegistrosFol.Text + lblFolDescGlobal.Text + 
                                             lblFolISRRet.Text + lblFolIVARet.Text;
                    // The footer is suppressed only when the folio footer is actually shown. This
                    // hides the client footer when it would only repeat the folio footer's
                    // figures.
                    if (groupFooterFolio.Visible && strTextGlobalCli == strTextGlobalFol)
                    {
                        groupFooterCliente.Visible = false;
                    }                
                }

                // The count is written after the comparison above, so that comparison used the
                // box's earlier text. The counter is zeroed whether or not the footer ends up
                // shown.
                txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;
                // The slot 7 totals, flags and percentages are cleared only when the footer is
                // visible. A footer hidden as a duplicate lets these values carry into the next
                // client.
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

                // decimal.Parse throws FormatException if the box holds text that is not a number,
                // so these boxes must always contain a numeric string at this point.
                if (decimal.Parse(txtCliTotalGlobal.Text) < 0)
                { txtCliTotalGlobal.ForeColor = System.Drawing.Color.Red; }
                else
                { txtCliTotalGlobal.ForeColor = System.Drawing.Color.Black; }

                if (decimal.Parse(txtSubTotalGlobalCli.Text) < 0)
                { txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Red; }
                else
                { txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Black; }

                // This only guards against null; an empty string would still reach decimal.Parse
                // and throw.
                if (txtCliIVA.Text != null)
                    if (decimal.Parse(txtCliIVA.Text) < 0)
                    { txtCliIVA.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtCliIVA.ForeColor = System.Drawing.Color.Black; }

                if (txtCliIEPS.Text != null)
                    if (decimal.Parse(txtCliIEPS.Text) < 0)
                    { txtCliIEPS.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtCliIEPS.ForeColor = System.Drawing.Color.Black; }

                if (txtCliISRRet.Text != null)
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    { txtCliISRRet.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtCliISRRet.ForeColor = System.Drawing.Color.Black; }
                    
                if (txtCliIVARet.Text != null)
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    { txtCliIVARet.ForeColor = System.Drawing.Color.Red; }
                    else
                    { txtCliIVARet.ForeColor = System.Drawing.Color.Black; }

                // The else below binds to the inner if. When the third parameter equals that key,
                // neither branch runs and the count and subtotal boxes keep their current
                // visibility.
                if (_parametros[2].ToString().Trim() != "cd.Compra.Proveedor.Clave")
                if (txtRegistrosCli.Text == "1")
                {
                    // With a single record, the count and subtotal boxes are hidden. The remaining
                    // rows, the total and the footer height all move up one step to fill the gap.
                    textBox109.Visible = false;
                    textBox83.Visible = false;
                    txtComprobantesCli.Visible = false;
                    textBox189.Visible = false;
                    txtRegistrosCli.Visible = false;
                    textBox87.Visible = false;
                    txtSubTotalGlobalCli.Visible = false;

                    lblCliDescGlobal.Location = new System.Drawing.PointF(lblCliDescGlobal.Location.X, lblCliDescGlobal.Location.Y - 0.155f);
                    txtCliDescGlobal.Location = new System.Drawing.PointF(txtCliDescGlobal.Location.X, txtCliDescGlobal.Location.Y - 0.155f);

                    lblCliIEPS.Location = new System.Drawing.PointF(lblCliIEPS.Location.X, lblCliIEPS.Location.Y - 0.155f);
                    txtCliIEPS.Location = new System.Drawing.PointF(txtCliIEPS.Location.X, txtCliIEPS.Location.Y - 0.155f);

                    lblCliIVA.Location = new System.Drawing.PointF(lblCliIVA.Location.X, lblCliIVA.Location.Y - 0.155f);
                    txtCliIVA.Location = new System.Drawing.PointF(txtCliIVA.Location.X, txtCliIVA.Location.Y - 0.155f);

                    lblCliISRRet.Location = new System.Drawing.PointF(lblCliISRRet.Location.X, lblCliISRRet.Location.Y - 0.155f);
                    txtCliISRRet.Location = new System.Drawing.PointF(txtCliISRRet.Location.X, txtCliISRRet.Location.Y - 0.155f);

                    lblCliIVARet.Location = new System.Drawing.PointF(lblCliIVARet.Location.X, lblCliIVARet.Location.Y - 0.155f);
                    txtCliIVARet.Location = new System.Drawing.PointF(txtCliIVARet.Location.X, txtCliIVARet.Location.Y - 0.155f);

                    // This shrink of 0.14 is applied on top of any tax-row shrink already made
                    // above.
                    groupFooterCliente.Height = groupFooterCliente.Height - 0.14f;

                    lblCliTotalGlobal.Location = new System.Drawing.PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - 0.155f);
                    txtCliTotalGlobal.Location = new System.Drawing.PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - 0.155f);
                }
                else
                {
                    // With more than one record, the same boxes are hidden but nothing is moved or
                    // resized.
                    textBox109.Visible = false;
                    textBox83.Visible = false;
                    txtComprobantesCli.Visible = false;
                    textBox189.Visible = false;
                    txtRegistrosCli.Visible = false;
                    textBox87.Visible = false;
                    txtSubTotalGlobalCli.Visible = false;
                }
                #endregion
            }
        }
    }
}
