/*
 * Lays out the branch (sucursal) group footer of the sales-document verification report each time
 * ActiveReports formats it. It reads the branch-level accumulators kept in slot 1 of the shared
 * total arrays, then shows or hides each tax row, writes the formatted amounts and paints negative
 * amounts red. Each hidden row adds to counters that later move the rows below it upward and
 * shrink the footer. When the footer's combined totals repeat those of another visible group
 * footer, the footer is hidden. Otherwise slot 1 of every accumulator is cleared so the next
 * branch starts from zero.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentas.
	/// </summary>
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{

        /// <summary>
        /// Format handler for footerSucursal. It reads the slot-1 totals, flags and percentages as
        /// they stand when the footer is formatted, so they must already hold the current branch's
        /// sums. At the end it clears them, but only if the footer is still visible.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            // Every array access in this method uses this slot, which holds the branch-level
            // accumulators.
            const int li_tipo = 1;
            // Counters of hidden rows. Each loop further down moves one set of controls up by
            // 0.155 for every count, so each counter only counts the hidden rows that sit above
            // the controls it moves.
            int li_contadorDatos = 0;
            int li_contadorlblIEPS = 0;
            int li_contadorlblIVA = 0;
            int li_contadorlblISRRet = 0;
            int li_contadorlblIVARet = 0;

            // Set when exento, tasa 0, IEPS or a gravado amount that differs from the subtotal is
            // shown. It chooses a base footer height of 1.1 instead of 1.
            bool lb_validarsiesUnDato = false;

            
            // The kilos total boxes follow the flag even when the footer itself is not laid out.
            textBox305.Visible = this.mostrarTotalesKilos;
            textBox306.Visible = this.mostrarTotalesKilos;
            // Nothing below runs unless both the footer and its group header are visible.
            if ((this.footerSucursal.Visible == true)  && (this.groupSucursal.Visible == true))
            {
                if (this.TotalExistDescuentoGlobal[li_tipo] == true)
                {
                    lblSucDescGlobal.Visible = true;
                    // The percentage uses the default ToString, not the "0.00" format used for the
                    // IVA label.
                    lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[li_tipo].ToString() + "%:";
                    
                }
                else
                {
                    // A missing global discount row frees a line above every later row. It
                    // therefore increments all five counters, which moves the IEPS, IVA, ISR and
                    // IVA retenido rows and the bottom block.
                    li_contadorDatos += 1;
                    li_contadorlblIEPS += 1;
                    li_contadorlblIVA += 1;
                    li_contadorlblIVARet += 1;
                    li_contadorlblISRRet += 1;
                    lblSucDescGlobal.Visible = false;
                    txtSucDescGlobal.Visible = false;
                    textBox94.Visible = false;
                }
                
                 if (this.TotalExistExentoIva[li_tipo] == true)
                 {
                     lb_validarsiesUnDato = true;
                     lblSucExento.Visible = true;
                     txtSucExento.Visible = true;
                     // The amount is formatted and then parsed back from the text. decimal.Parse
                     // uses the current culture, so it accepts the group separators that
                     // "#,##0.00" writes. For example, -1234.5 becomes "-1,234.50", which parses
                     // as negative and turns red.
                     txtSucExento.Text = TotalesExentoIva[li_tipo].ToString("#,##0.00");

                     if (decimal.Parse(txtSucExento.Text) < 0)
                     {
                         txtSucExento.ForeColor = Color.Red;
                        }
                     else
                     {
                         txtSucExento.ForeColor = Color.Black;
                         }
                    } 
                else
                {
                     // The hidden amount is set to "0" so the text stays parseable. It is also the
                     // value that enters the branch string compared in the duplicate check below.
                     txtSucExento.Text = "0";
                     txtSucExento.Visible = false;
                     lblSucExento.Visible = false;
                }
                            

                if (TotalExistTasa0[li_tipo] == true)
                    {

                        lb_validarsiesUnDato = true;
                        lblSucTasa0.Visible = true;
                        txtSucTasa0.Visible = true;
                        // Same format-then-parse step as exento: negative tasa 0 totals turn red
                        // and all others turn black.
                        txtSucTasa0.Text = TotalesTasa0[li_tipo].ToString("#,##0.00");
                    if (decimal.Parse(txtSucTasa0.Text) < 0)
                    {
                            txtSucTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSucTasa0.ForeColor = Color.Black;
                    }
                }
                     else
                    {
                         lblSucTasa0.Visible = false;
                        txtSucTasa0.Text = "0";
                         txtSucTasa0.Visible = false;
                }
            
                if (TotalExistGravadoIva[li_tipo] == true)
                {
                    lblSucGravadoIVA.Visible = true;
                    lblSucIVA.Visible = true;
                    txtSucGravado.Visible=true;
                    // The IVA label carries the rate with two decimals, for example 16 gives
                    // "I.V.A. 16.00%:".
                    lblSucIVA.Text = "I.V.A. " + PorcentageGravadoIva[li_tipo].ToString("0.00") + "%:";
                    txtSucGravado.Text = TotalesGravadoIva[li_tipo].ToString("#,##0.00");
                    // This compares the formatted strings, not the numbers. If the subtotal reads
                    // "1,000.00" and the gravado also reads "1,000.00", the gravado row adds
                    // nothing, so it is hidden and does not count as data for the footer height.
                    if (txtSubTotalGlobalSuc.Text == txtSucGravado.Text)
                    {
                        txtSucGravado.Visible = false;
                        lblSucGravadoIVA.Visible = false;
                    }
                    else
                    {
                        lb_validarsiesUnDato = true;
                    }

                    // The IVA row stays visible even when the gravado row was hidden as equal to
                    // the subtotal.
                    txtSucIVA.Text = TotalesPorcGravadoIva[li_tipo].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIVA.Text) < 0)
                    {
                        txtSucIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSucIVA.ForeColor = Color.Black;
                     }
                    
                 }
                else
                {
                    // Both amounts are set to "0" so their text enters the duplicate comparison as
                    // a fixed value.
                    txtSucIVA.Text = "0";
                    txtSucGravado.Text = "0";
                    lblSucIVA.Visible = false;
                    txtSucIVA.Visible = false;
                    } 
    
                      
                if (TotalExistEIEPS[li_tipo] == true)
                    {
                        lb_validarsiesUnDato = true;
                        lblSucIEPS.Visible = true;

                        // The special IEPS row for gas and diesel is filled only when that total
                        // is nonzero, and is hidden otherwise.
                        if (TotalIepsGasDisel[li_tipo] != 0)
                        {
                            txtSucIEPSesp.Text = TotalIepsGasDisel[li_tipo].ToString("#,##0.00");
                        }
                        else 
                        {
                            lblSucIEPSesp.Visible = false;
                            txtSucIEPSesp.Visible = false;
                        }


                        // The percentage IEPS amount is written and coloured only when its total
                        // is nonzero.
                        if (TotalesPorcIEPS[li_tipo] != 0)
                            {
                                txtSucIEPS.Text = TotalesPorcIEPS[li_tipo].ToString("#,##0.00");
                                if (decimal.Parse(txtSucIEPS.Text) < 0)
                                {
                                    txtSucIEPS.ForeColor = Color.Red;
                                }
                                else
                                {
                                    txtSucIEPS.ForeColor = Color.Black;
                                }
                            }
                    }
                else
                    {
                    
                    // A missing IEPS row moves the IVA, ISR retenido and IVA retenido rows and the
                    // bottom block. It does not touch li_contadorDatos, which only moves the IEPS
                    // row itself.
                    li_contadorlblIEPS += 1;
                    li_contadorlblIVA += 1;
                    li_contadorlblIVARet += 1;
                    li_contadorlblISRRet += 1;


                    txtSucIEPS.Text = "0";
                    lblSucIEPS.Visible = false;
                    txtSucIEPS.Visible = false;
                    textBox96.Visible = false;
                }
            
                if (TotalExistISRRetenido[li_tipo] == true)
                {
                    lblSucISRRet.Visible = true;
                    // The ISR retenido label includes the rate with the default ToString
                    // formatting.
                    lblSucISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[li_tipo].ToString() + "%:";
                    txtSucISRRet.Text = TotalesPorcISRRetenido[li_tipo].ToString("#,##0.00");

                    if (decimal.Parse(txtSucISRRet.Text) < 0)
                    {
                        txtSucISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSucISRRet.ForeColor = Color.Black;
                    }
                    
                    }
                    else
                    {
                    // A missing ISR retenido row moves only the IVA retenido row and the bottom
                    // block.
                    li_contadorlblIVARet += 1;
                    li_contadorlblISRRet += 1;
                    txtSucISRRet.Text = "0";
                    lblSucISRRet.Visible = false;
                    txtSucISRRet.Visible = false;
                    textBox99.Visible = false;

                }
            
                   
            
                if (TotalExistIVARetenido[li_tipo] == true)
                    {
                                        
                        // Only the label text, amount and colour are set here, following the same
                        // parse-back check for negatives.
                        lblSucIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[li_tipo].ToString() + "%:";
                        txtSucIVARet.Text = TotalesPorcIVARetenido[li_tipo].ToString("#,##0.00");
                    
                        if (decimal.Parse(txtSucIVARet.Text) < 0)
                        {
                            txtSucIVARet.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtSucIVARet.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                    // A missing IVA retenido row affects only the bottom block, which depends on
                    // li_contadorlblISRRet.
                    li_contadorlblISRRet += 1;
                        txtSucIVARet.Text = "0";
                        lblSucIVARet.Visible = false;
                        txtSucIVARet.Visible = false;
                        textBox100.Visible = false;
                    }
                    // Each loop subtracts 0.155 from the Y position once per count, directly on
                    // the control objects. For example, with no discount and no ISR retenido, IEPS
                    // and IVA move up 0.155, ISR retenido moves 0.155 and IVA retenido moves 0.31.
                    for (int li_i = 0; li_i < li_contadorDatos; li_i++)
                    {
                        lblSucIEPS.Location = new System.Drawing.PointF(lblSucIEPS.Location.X, lblSucIEPS.Location.Y - 0.155f);
                        txtSucIEPS.Location = new System.Drawing.PointF(txtSucIEPS.Location.X, txtSucIEPS.Location.Y - 0.155f);
                        
                    }
                    // Moves the IVA row and textBox24 by the rows hidden above them, which are the
                    // discount and IEPS rows.
                    for (int li_i = 0; li_i < li_contadorlblIEPS; li_i++)
                    {
                        lblSucIVA.Location = new System.Drawing.PointF(lblSucIVA.Location.X, lblSucIVA.Location.Y - 0.155f);
                        txtSucIVA.Location = new System.Drawing.PointF(txtSucIVA.Location.X, txtSucIVA.Location.Y - 0.155f);
                        textBox24.Location = new System.Drawing.PointF(textBox24.Location.X, textBox24.Location.Y - 0.155f);
                    }

                    // The ISR retenido row is moved by the discount and IEPS counts, the same as
                    // the IVA row.
                    for (int li_i = 0; li_i < li_contadorlblIVA; li_i++)
                    {
                        lblSucISRRet.Location = new System.Drawing.PointF(lblSucISRRet.Location.X, lblSucISRRet.Location.Y - 0.155f);
                        txtSucISRRet.Location = new System.Drawing.PointF(txtSucISRRet.Location.X, txtSucISRRet.Location.Y - 0.155f);
                        
                    }

                    for (int li_i = 0; li_i < li_contadorlblIVARet; li_i++)
                    {
                        lblSucIVARet.Location = new System.Drawing.PointF(lblSucIVARet.Location.X, lblSucIVARet.Location.Y - 0.155f);
                        txtSucIVARet.Location = new System.Drawing.PointF(txtSucIVARet.Location.X, txtSucIVARet.Location.Y - 0.155f);
                        
                    }

                    // The base height is set fresh on each call, before the per-row reductions
                    // below.
                    if (lb_validarsiesUnDato)
                    {
                        this.footerSucursal.Height = 1.1f;
                }
                    else
                    {
                        this.footerSucursal.Height = 1;

                }

                    // The loop runs once for each hidden row among the discount, IEPS, ISR
                    // retenido and IVA retenido rows, so at most four times. Each pass removes
                    // 0.12 from the height and lifts the bottom block by 0.155. For example, with
                    // data shown and all four rows hidden, the height is 1.1 - 4 × 0.12 = 0.62.
                    for (int li_i = 0; li_i < li_contadorlblISRRet; li_i++)
                    {
                        this.footerSucursal.Height = this.footerSucursal.Height - 0.12f;
                            lblSucExento.Location = new System.Drawing.PointF(lblSucExento.Location.X, lblSucExento.Location.Y - 0.155f);
                            txtSucExento.Location = new System.Drawing.PointF(txtSucExento.Location.X, txtSucExento.Location.Y - 0.155f);
                            lblSucTasa0.Location = new System.Drawing.PointF(lblSucTasa0.Location.X, lblSucTasa0.Location.Y - 0.155f);
                            txtSucTasa0.Location = new System.Drawing.PointF(txtSucTasa0.Location.X, txtSucTasa0.Location.Y - 0.155f);
                            lblSucGravadoIVA.Location = new System.Drawing.PointF(lblSucGravadoIVA.Location.X, lblSucGravadoIVA.Location.Y - 0.155f);
                            txtSucGravado.Location = new System.Drawing.PointF(txtSucGravado.Location.X, txtSucGravado.Location.Y - 0.155f);
                            lblSucIEPSesp.Location = new System.Drawing.PointF(lblSucIEPSesp.Location.X, lblSucIEPSesp.Location.Y - 0.155f);
                            txtSucIEPSesp.Location = new System.Drawing.PointF(txtSucIEPSesp.Location.X, txtSucIEPSesp.Location.Y - 0.155f);
                            lblSucTotalGlobal.Location = new System.Drawing.PointF(lblSucTotalGlobal.Location.X, lblSucTotalGlobal.Location.Y - 0.155f);
                            txtSucTotalGlobal.Location = new System.Drawing.PointF(txtSucTotalGlobal.Location.X, txtSucTotalGlobal.Location.Y - 0.155f);
                            textBox25.Location = new System.Drawing.PointF(textBox25.Location.X, textBox25.Location.Y - 0.155f);

                        
                    }

                    //este bloque comparar los totales por cada footer, para evitar mostrarlos duplicados.
                    if (this._parametros[3] != "Ninguno")
                    {
                        // Each level joins the same twelve amounts in the same order, so two
                        // levels match only when every shown text is identical character for
                        // character. The "0" written into hidden fields is part of these strings.
                        string textosPiePaginaResumenArticulos = this.txtArtExento.Text + this.txtArtTasa0.Text + this.txtArtGravado.Text + this.txtArtIEPSesp.Text + this.txtSubTotalGlobalArt.Text + this.txtArtDescGlobal.Text + this.txtArtIEPS.Text + this.txtArtIVA.Text + this.txtArtISRRet.Text + this.txtArtIVARet.Text + this.txtArtTotalGlobal.Text + this.txtRegistrosArt.Text;
                        string textosPiePaginaResumenTrabajador = this.txtTraExento.Text + this.txtTraTasa0.Text + this.txtTraGravado.Text + this.txtTraIEPSesp.Text + this.txtSubTotalGlobalTra.Text + this.txtTraDescGlobal.Text + this.txtTraIEPS.Text + this.txtTraIVA.Text + this.txtTraISRRet.Text + this.txtTraIVARet.Text + this.txtTraTotalGlobal.Text + this.txtRegistrosTra.Text;
                        string textosPiePaginaResumenVendedor = this.txtVenExento.Text + this.txtVenTasa0.Text + this.txtVenGravado.Text + this.txtVenIEPSesp.Text + this.txtSubTotalGlobalVen.Text + this.txtVenDescGlobal.Text + this.txtVenIEPS.Text + this.txtVenIVA.Text + this.txtVenISRRet.Text + this.txtVenIVARet.Text + this.txtVenTotalGlobal.Text + this.txtRegistrosVen.Text;
                        string textosPiePaginaResumenCliente = this.txtCliExento.Text + this.txtCliTasa0.Text + this.txtCliGravado.Text + this.txtCliIEPSesp.Text + this.txtSubTotalGlobalCli.Text + this.txtCliDescGlobal.Text + this.txtCliIEPS.Text + this.txtCliIVA.Text + this.txtCliISRRet.Text + this.txtCliIVARet.Text + this.txtCliTotalGlobal.Text + this.txtRegistrosCli.Text;
                        string textosPiePaginaResumenFecha = this.txtFecExento.Text + this.txtFecTasa0.Text + this.txtFecGravado.Text + this.txtFecIEPSesp.Text + this.txtSubTotalGlobalFec.Text + this.txtFecDescGlobal.Text + this.txtFecIEPS.Text + this.txtFecIVA.Text + this.txtFecISRRet.Text + this.txtFecIVARet.Text + this.txtFecTotalGlobal.Text + this.txtRegistrosFec.Text;
                        string textosPiePaginaResumenDocumento = this.txtDocExento.Text + this.txtDocTasa0.Text + this.txtDocGravado.Text + this.txtDocIEPSesp.Text + this.txtSubTotalGlobalDoc.Text + this.txtDocDescGlobal.Text + this.txtDocIEPS.Text + this.txtDocIVA.Text + this.txtDocISRRet.Text + this.txtDocIVARet.Text + this.txtDocTotalGlobal.Text + this.txtRegistrosDoc.Text;
                        string textosPiePaginaResumenSucursal = this.txtSucExento.Text + this.txtSucTasa0.Text + this.txtSucGravado.Text + this.txtSucIEPSesp.Text + this.txtSubTotalGlobalSuc.Text + this.txtSucDescGlobal.Text + this.txtSucIEPS.Text + this.txtSucIVA.Text + this.txtSucISRRet.Text + this.txtSucIVARet.Text + this.txtSucTotalGlobal.Text + this.txtRegistrosSuc.Text;


                        // The condition is true when at least one visible group footer has exactly
                        // the branch string. For example, if the cliente footer is visible and
                        // shows the same twelve texts as the branch, the branch footer is dropped
                        // as a repeat. Footers that are not visible never cause a match.
                        if (!(
                                    (!(this.groupFooterArticulo.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenArticulos))   //articulos
                                 && (!(this.groupFooterVendedor.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenVendedor))   //vendedor
                                     && (!(this.groupFooterCliente.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenCliente)) //cliente
                                    && (!(this.groupFooterFecha.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenFecha))  //fecha
                                     && (!(this.groupFooterDocumento.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenDocumento))  //documento
                                     && (!(this.groupFooterTrabajador.Visible == true) || (textosPiePaginaResumenSucursal != textosPiePaginaResumenTrabajador))  //trabajador
                                ))
                        {
                            // Hiding the footer here also skips the reset below, so the slot-1
                            // accumulators keep their values.
                            this.footerSucursal.Visible = false;
                        }

                    }

                                
                if (this.footerSucursal.Visible == true)
                {
                // Clears every slot-1 sum, existence flag, computed tax amount and rate so the
                // next branch accumulates from zero. This runs only after all the values above
                // have been written into the controls.
                this.TotalesExentoIva[li_tipo] = 0;
                this.TotalesTasa0[li_tipo] = 0;
                this.TotalesGravadoIva[li_tipo] = 0;
                this.TotalesIEPS[li_tipo] = 0;
                this.TotalesImpuestoLocal[li_tipo] = 0;
                this.TotalesISRRetenido[li_tipo] = 0;
                this.TotalesIVARetenido[li_tipo] = 0;
                this.TotalExistExentoIva[li_tipo] = false;
                this.TotalExistTasa0[li_tipo] = false;
                this.TotalExistGravadoIva[li_tipo] = false;
                this.TotalExistEIEPS[li_tipo] = false;
                this.TotalExistImpuestoLocal[li_tipo] = false;
                this.TotalExistISRRetenido[li_tipo] = false;
                this.TotalExistIVARetenido[li_tipo] = false;
                this.TotalesPorcGravadoIva[li_tipo]=0;
                this.TotalesPorcIEPS[li_tipo]=0;
                this.TotalesPorcImpuestoLocal[li_tipo]=0;
                this.TotalesPorcISRRetenido[li_tipo]=0;
                this.TotalesPorcIVARetenido[li_tipo]=0;
                this.PorcentageGravadoIva[li_tipo]=0;
                this.PorcentageIEPS[li_tipo]=0;
                this.PorcentageImpuestoLocal[li_tipo]=0;
                this.PorcentageISRRetenido[li_tipo]=0;
                this.PorcentageIVARetenido[li_tipo] = 0;
            }

            // decimal.Parse throws FormatException if the bound total text is not a number in the
            // current culture. A negative total is painted red.
            if (decimal.Parse(txtSucTotalGlobal.Text) < 0)
            {
                this.txtSucTotalGlobal.ForeColor = Color.Red;
            }
            else
                {
                this.txtSucTotalGlobal.ForeColor = Color.Black;
            }

            // The branch subtotal gets the same red or black colouring, with the same parsing
            // requirement.
            if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0)
            {
                this.txtSubTotalGlobalSuc.ForeColor = Color.Red;
            }
            else
                {
                    this.txtSubTotalGlobalSuc.ForeColor = Color.Black;
            }

        }
    }
    }
}
