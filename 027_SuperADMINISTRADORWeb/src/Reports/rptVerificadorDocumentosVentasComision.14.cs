/*
 * Lays out and fills the per-client footer of the sales commission document report when
 * ActiveReports formats it, reading running totals that other handlers accumulate in shared arrays
 * at slot 7. For each tax type it shows or hides the label and value, formats amounts as
 * "#,##0.00" and paints negatives red. Each hidden line adds to layout counters, and those
 * counters later move the remaining controls up and shrink the footer. When the first report
 * parameter is "2" and the footer would repeat the folio footer exactly, it is suppressed. Finally
 * the slot 7 accumulators are cleared so the next client starts from zero.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
    {
        #region Detalle Nivel 2
        /// <summary>
        /// Runs once per client group as the footer is formatted, so it sees the totals summed for
        /// the client just finished. All work is skipped unless both the client header and footer
        /// are visible.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            #region Creacion de Variables Para Posicionamiento de Control
            // Each counter records how many rows above a given control were hidden, and later
            // loops move that control up by 0.123 per count. Only var_DescuentoGlobal,
            // var_TotalTasa0Gravado, var_TotalIVARETVisible, var_TotalISRRETVisible and
            // var_TotalISRGravado drive a loop.
            int var_DescuentoGlobal = 0;
            int var_TotalTasa0Gravado = 0;
            int var_TotalExentoGravado = 0;
            int var_TotalIVA = 0;
            int var_TotalIEPSGravado = 0;
            int var_TotalISRGravado = 0;
            int var_TotalIVARETVisible = 0;
            int var_TotalISRRETVisible = 0;
            // Set true when an exento, tasa 0 or distinct gravado line is shown, which selects the
            // taller 0.9 footer height instead of 0.8.
            bool var_DescripcionesCliente = false;
            #endregion

            if (this.groupFooterCliente.Visible && this.groupHeaderCliente.Visible)
            {

                // With no global discount the discount row is hidden, so every counter gains one
                // and all controls below that row move up one step.
                if (TotalExistDescuentoGlobal[7] == true)
                {
                    this.lblCliDescGlobal.Visible = true;
                    // The label takes its percentage from slot 8, not from the client slot 7 used
                    // by the other totals.
                    this.lblCliDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8] + "%:";
                }
                else
                {
                    var_DescuentoGlobal = var_DescuentoGlobal + 1;
                    var_TotalExentoGravado = var_TotalExentoGravado + 1;
                    var_TotalTasa0Gravado = var_TotalTasa0Gravado + 1;
                    var_TotalIEPSGravado = var_TotalIEPSGravado + 1;
                    var_TotalIVA = var_TotalIVA + 1;
                    var_TotalISRGravado = var_TotalISRGravado + 1;
                    var_TotalIVARETVisible = var_TotalIVARETVisible + 1;
                    var_TotalISRRETVisible = var_TotalISRRETVisible + 1;
                    this.lblCliDescGlobal.Visible = false;
                    this.txtCliDescGlobal.Visible = false;
                }

                // The exento and tasa 0 rows only mark the footer as having descriptions and do
                // not add to any counter when hidden.
                if (TotalExistExentoIva[7] == true)
                {
                    var_DescripcionesCliente = true;
                    this.lblCliExento.Visible = true;
                    this.txtCliExento.Visible = true;
                    this.txtCliExento.Text = TotalesExentoIva[7].ToString("#,##0.00");

                    // This colour check reads txtDocExento, not the client exento box filled just
                    // above.
                    if (Decimal.Parse(this.txtDocExento.Text) < 0)
                    {
                        this.txtDocExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtDocExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Writing "0" keeps the text parseable for the later decimal.Parse calls even
                    // when the control is hidden.
                    this.txtCliExento.Text = "0";
                    this.txtCliExento.Visible = false;
                    this.lblCliExento.Visible = false;
                }
                if (TotalExistTasa0[7] == true)
                {
                    var_DescripcionesCliente = true;
                    this.lblCliTasa0.Visible = true;
                    this.txtCliTasa0.Visible = true;
                    this.txtCliTasa0.Text = TotalesTasa0[7].ToString("#,##0.00");

                    if (decimal.Parse(this.txtCliTasa0.Text) < 0)
                    {
                        this.txtCliTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.lblCliTasa0.Visible = false;
                    this.txtCliTasa0.Text = "0";
                    this.txtCliTasa0.Visible = false;
                }

                // The IVA label uses slot 10 of PorcentageGravadoIva for its rate, while the
                // amounts come from slot 7.
                if (TotalExistGravadoIva[7] == true)
                {

                    this.lblCliGravadoIVA.Visible = true;
                    this.lblCliIVA.Visible = true;
                    this.txtCliGravado.Visible = true;
                    this.lblCliIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.0") + "%:";
                    this.txtCliGravado.Text = TotalesGravadoIva[7].ToString("#,##0.00");

                    // Compares the formatted strings: if the gravado base equals the client
                    // subtotal text, the row would repeat the subtotal, so it is hidden and does
                    // not count as a description.
                    if (this.txtSubTotalGlobalCli.Text == this.txtCliGravado.Text)
                    {
                        this.txtCliGravado.Visible = false;
                        this.lblCliGravadoIVA.Visible = false;
                    }
                    else
                    {
                        var_DescripcionesCliente = true;
                    }

                    // The IVA amount is filled whether or not the gravado row was hidden by the
                    // subtotal comparison.
                    this.txtCliIVA.Text = TotalesPorcGravadoIva[7].ToString("#,##0.00");

                    if (Decimal.Parse(this.txtCliIVA.Text) < 0)
                    {
                        this.txtCliIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    this.txtCliIVA.Text = "0";
                    this.txtCliGravado.Text = "0";
                    this.lblCliIVA.Visible = false;
                    this.txtCliIVA.Visible = false;
                }

                // The eight leading spaces are part of the value, so the zero checks below compare
                // against "        0.00" rather than "0.00".
                this.txtTotVendedorCli.Text = "        " + TotalSumaVendedor[7].ToString("#,##0.00");
                this.txtTotTrabajadorCli.Text = "        " + TotalSumaTrabajador[7].ToString("#,##0.00");
                this.txtPorcVendedorCli.Text = PorcentageSumaVendedor[7].ToString("0.0");
                this.txtPorcTrabajadorCli.Text = PorcentageSumaTrabajador[7].ToString("0.0");
                // Zero percentages and zero commission totals are blanked rather than shown. For
                // example, a client with no seller commission gets "0.0" from
                // PorcentageSumaVendedor[7], which becomes an empty string.
                if (this.txtPorcVendedorCli.Text == "0.0")
                {
                    this.txtPorcVendedorCli.Text = "";
                }
                if (this.txtPorcTrabajadorCli.Text == "0.0")
                {
                    this.txtPorcTrabajadorCli.Text = "";
                }
                if (this.txtTotVendedorCli.Text == "        0.00")
                {
                    this.txtTotVendedorCli.Text = "";
                }
                if (this.txtTotTrabajadorCli.Text == "        0.00" || this.txtTotTrabajadorCli.Text == null)
                {
                    this.txtTotTrabajadorCli.Text = "";
                }
                // When IEPS exists, the special gas/diesel IEPS row appears only for a nonzero
                // TotalIepsGasDisel[7].
                if (TotalExistEIEPS[7] == true)
                {

                    this.lblCliIEPS.Visible = true;

                    if (TotalIepsGasDisel[7] != 0)
                    {
                        this.txtCliIEPSesp.Text = TotalIepsGasDisel[7].ToString("#,##0.00");
                    }
                    else
                    {

                        this.lblCliIEPSesp.Visible = false;
                        this.txtCliIEPSesp.Visible = false;
                    }

                    // If the IEPS amount is zero, txtCliIEPS keeps whatever text it already had,
                    // and the final colour check parses that text.
                    if (TotalesPorcIEPS[7] != 0)
                    {
                        this.txtCliIEPS.Text = TotalesPorcIEPS[7].ToString("#,##0.00");

                        if (decimal.Parse(this.txtCliIEPS.Text) < 0)
                        {
                            this.txtCliIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            this.txtCliIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // No IEPS row: all counters except var_DescuentoGlobal grow, so the IEPS
                    // controls themselves are not moved by this branch.
                    var_TotalTasa0Gravado = var_TotalTasa0Gravado + 1;
                    var_TotalExentoGravado = var_TotalExentoGravado + 1;
                    var_TotalIVA = var_TotalIVA + 1;
                    var_TotalIEPSGravado = var_TotalIEPSGravado + 1;
                    var_TotalISRGravado = var_TotalISRGravado + 1;
                    var_TotalIVARETVisible = var_TotalIVARETVisible + 1;
                    var_TotalISRRETVisible = var_TotalISRRETVisible + 1;
                    this.txtCliIEPS.Text = "0";
                    this.lblCliIEPS.Visible = false;
                    this.txtCliIEPS.Visible = false;
                    this.lblCliIEPSesp.Visible = false;
                    this.txtCliIEPSesp.Visible = false;
                }

                // ISR retenido is shown with its rate in the label, and the rate is concatenated
                // without a format string.
                if (TotalExistISRRetenido[7] == true)
                {

                    this.lblCliISRRet.Visible = true;
                    this.lblCliISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[7] + "%:";
                    this.txtCliISRRet.Text = TotalesPorcISRRetenido[7].ToString("#,##0.00");

                    if (Decimal.Parse(this.txtCliISRRet.Text) < 0)
                    {
                        this.txtCliISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Without ISR retenido, the IVA retenido row and the rows moved by
                    // var_TotalISRGravado each move up one step.
                    var_TotalISRRETVisible = var_TotalISRRETVisible + 1;
                    var_TotalISRGravado = var_TotalISRGravado + 1;
                    this.txtCliISRRet.Text = "0";
                    this.lblCliISRRet.Visible = false;
                    this.txtCliISRRet.Visible = false;
                }

                // Unlike the ISR branch, this branch does not set the label visible. It only fills
                // texts and shows the rate formatted "#,##0.00".
                if (TotalExistIVARetenido[7] == true)
                {
                    this.lblCliIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[7].ToString("#,##0.00") + "%:";
                    this.txtCliIVARet.Text = TotalesPorcIVARetenido[7].ToString("#,##0.00");

                    if (Decimal.Parse(this.txtCliIVARet.Text) < 0)
                    {
                        this.txtCliIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing IVA retenido only adds to var_TotalISRGravado, which shrinks the
                    // footer and moves the lower block.
                    var_TotalISRGravado = var_TotalISRGravado + 1;
                    this.txtCliIVARet.Text = "0";
                    this.lblCliIVARet.Visible = false;
                    this.txtCliIVARet.Visible = false;
                }

                // Each loop moves one label/value pair up by 0.123 per hidden row counted above
                // it. Worked case: no discount, no IEPS, both retentions present gives
                // var_DescuentoGlobal 1 and var_TotalTasa0Gravado 2, so IEPS rises 0.123 and IVA
                // rises 0.246.
                for (int i = 0; i < var_DescuentoGlobal; i++)
                {
                    this.lblCliIEPS.Location = new System.Drawing.PointF(this.lblCliIEPS.Location.X, this.lblCliIEPS.Location.Y - (float)0.123);
                    this.txtCliIEPS.Location = new System.Drawing.PointF(this.txtCliIEPS.Location.X, this.txtCliIEPS.Location.Y - (float)0.123);
                }
                for (int i = 0; i < var_TotalTasa0Gravado; i++)
                {
                    this.lblCliIVA.Location = new System.Drawing.PointF(this.lblCliIVA.Location.X, this.lblCliIVA.Location.Y - (float)0.123);
                    this.txtCliIVA.Location = new System.Drawing.PointF(this.txtCliIVA.Location.X, this.txtCliIVA.Location.Y - (float)0.123);
                }
                // Moves the ISR retenido pair by var_TotalIVARETVisible, which only the discount
                // and IEPS branches increase.
                for (int i = 0; i < var_TotalIVARETVisible; i++)
                {
                    this.lblCliISRRet.Location = new System.Drawing.PointF(this.lblCliISRRet.Location.X, this.lblCliISRRet.Location.Y - (float)0.123);
                    this.txtCliISRRet.Location = new System.Drawing.PointF(this.txtCliISRRet.Location.X, this.txtCliISRRet.Location.Y - (float)0.123);
                }
                // Moves the IVA retenido pair by var_TotalISRRETVisible, which counts a hidden
                // discount, IEPS or ISR retenido row.
                for (int i = 0; i < var_TotalISRRETVisible; i++)
                {
                    this.lblCliIVARet.Location = new System.Drawing.PointF(this.lblCliIVARet.Location.X, this.lblCliIVARet.Location.Y - (float)0.123);
                    this.txtCliIVARet.Location = new System.Drawing.PointF(this.txtCliIVARet.Location.X, this.txtCliIVARet.Location.Y - (float)0.123);
                }

                //Medida general Para Clientes
                if (var_DescripcionesCliente == true)
                {
                    // Base height before the shrinking loop below subtracts 0.12 per count.
                    this.groupFooterCliente.Height = (float)0.9;
                }
                else
                {
                    this.groupFooterCliente.Height = (float)0.8;
                }
                //Resta de Medidas
                for (int i = 0; i < var_TotalISRGravado; i++)
                {
                    // Worked case: descriptions shown and var_TotalISRGravado = 2 gives a height
                    // of 0.9 - 0.24 = 0.66. The exento, tasa 0, gravado, special IEPS and total
                    // controls each rise 0.246.
                    this.groupFooterCliente.Height = this.groupFooterCliente.Height - (float)0.12;
                    this.lblCliExento.Location = new System.Drawing.PointF(this.lblCliExento.Location.X, this.lblCliExento.Location.Y - (float)0.123);
                    this.txtCliExento.Location = new System.Drawing.PointF(this.txtCliExento.Location.X, this.txtCliExento.Location.Y - (float)0.123);
                    this.lblCliTasa0.Location = new System.Drawing.PointF(this.lblCliTasa0.Location.X, this.lblCliTasa0.Location.Y - (float)0.123);
                    this.txtCliTasa0.Location = new System.Drawing.PointF(this.txtCliTasa0.Location.X, this.txtCliTasa0.Location.Y - (float)0.123);
                    this.lblCliGravadoIVA.Location = new System.Drawing.PointF(this.lblCliGravadoIVA.Location.X, this.lblCliGravadoIVA.Location.Y - (float)0.123);
                    this.txtCliGravado.Location = new System.Drawing.PointF(this.txtCliGravado.Location.X, this.txtCliGravado.Location.Y - (float)0.123);
                    this.lblCliIEPSesp.Location = new System.Drawing.PointF(this.lblCliIEPSesp.Location.X, this.lblCliIEPSesp.Location.Y - (float)0.123);
                    this.txtCliIEPSesp.Location = new System.Drawing.PointF(this.txtCliIEPSesp.Location.X, this.txtCliIEPSesp.Location.Y - (float)0.123);
                    this.lblCliTotalGlobal.Location = new System.Drawing.PointF(this.lblCliTotalGlobal.Location.X, this.lblCliTotalGlobal.Location.Y - (float)0.123);
                    this.txtCliTotalGlobal.Location = new System.Drawing.PointF(this.txtCliTotalGlobal.Location.X, this.txtCliTotalGlobal.Location.Y - (float)0.123);
                }


                // With first parameter "2", a client footer whose every value and label text
                // matches the folio footer is hidden, so identical totals are not printed twice.
                if (this._parametros[0] == "2")
                {
                    // Both strings join the same sixteen controls in the same order. Values are
                    // concatenated with no separator, so the test compares only the combined text.
                    string ValoresCliente = this.txtCliExento.Text + this.txtCliTasa0.Text + this.txtCliGravado.Text + this.txtCliIEPSesp.Text + this.txtSubTotalGlobalCli.Text + this.txtCliDescGlobal.Text + this.txtCliIEPS.Text + this.txtCliIVA.Text + this.txtCliISRRet.Text + this.txtCliIVARet.Text + this.txtCliTotalGlobal.Text + this.txtRegistrosCli.Text + this.txtCantidadCli.Text + this.lblCliDescGlobal.Text + this.lblCliISRRet.Text + this.lblCliIVARet.Text;
                    string ValoresFolio = this.txtFolExento.Text + this.txtFolTasa0.Text + this.txtFolGravado.Text + this.txtFolIEPSesp.Text + this.txtSubTotalGlobalFol.Text + this.txtFolDescGlobal.Text + this.txtFolIEPS.Text + this.txtFolIVA.Text + this.txtFolISRRet.Text + this.txtFolIVARet.Text + this.txtFolTotalGlobal.Text + this.txtRegistrosFol.Text + this.txtCantidadFol.Text + this.lblFolDescGlobal.Text + this.lblFolISRRet.Text + this.lblFolIVARet.Text;

                    if (this.groupFooterFolio.Visible == true && ValoresCliente == ValoresFolio)
                    {
                        this.groupFooterCliente.Visible = false;
                    }
                }

                // Runs after the comparison above, so the duplicate test used the record count
                // text left from the previous client. The counter is always reset, whether or not
                // the footer stays visible.
                this.txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;

                // Slot 7 sums, flags, percentages and commission totals are cleared only when the
                // footer stays visible. When it was suppressed as a duplicate, the accumulated
                // values carry into the next client group.
                if (this.groupFooterCliente.Visible == true)
                {
                    this.TotalesExentoIva[7] = 0;
                    this.TotalesTasa0[7] = 0;
                    this.TotalesGravadoIva[7] = 0;
                    this.TotalesIEPS[7] = 0;
                    this.TotalesImpuestoLocal[7] = 0;
                    this.TotalesISRRetenido[7] = 0;
                    this.TotalesIVARetenido[7] = 0;

                    this.TotalExistExentoIva[7] = false;
                    this.TotalExistTasa0[7] = false;
                    this.TotalExistGravadoIva[7] = false;
                    this.TotalExistEIEPS[7] = false;
                    this.TotalExistImpuestoLocal[7] = false;
                    this.TotalExistISRRetenido[7] = false;
                    this.TotalExistIVARetenido[7] = false;

                    this.TotalesPorcGravadoIva[7] = 0;
                    this.TotalesPorcIEPS[7] = 0;
                    this.TotalesPorcImpuestoLocal[7] = 0;
                    this.TotalesPorcISRRetenido[7] = 0;
                    this.TotalesPorcIVARetenido[7] = 0;

                    this.PorcentageGravadoIva[7] = 0;
                    this.PorcentageIEPS[7] = 0;
                    this.PorcentageImpuestoLocal[7] = 0;
                    this.PorcentageISRRetenido[7] = 0;
                    this.PorcentageIVARetenido[7] = 0;
                    this.TotalIepsGasDisel[7] = 0;

                    this.TotalSumaVendedor[7] = 0;
                    this.TotalSumaTrabajador[7] = 0;

                    this.PorcentageSumaVendedor[7] = 0;
                    this.PorcentageSumaTrabajador[7] = 0;
                }

                // The total and subtotal texts are parsed with decimal.Parse, which accepts the
                // group separators produced by "#,##0.00" and throws on any non-numeric text.
                if (decimal.Parse(this.txtCliTotalGlobal.Text) < 0)
                {
                    this.txtCliTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtCliTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }

                if (decimal.Parse(this.txtSubTotalGlobalCli.Text) < 0)
                {
                    this.txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalCli.ForeColor = System.Drawing.Color.Black;
                }
                // Recolours the tax amounts after layout. Because the hidden-row branches write
                // "0" into these boxes, their texts parse and show in black.
                if (this.txtCliIVA.Text != null)
                {
                    if (decimal.Parse(this.txtCliIVA.Text) < 0)
                    {
                        this.txtCliIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }

                if (this.txtCliIEPS.Text != null)
                {
                    if (decimal.Parse(this.txtCliIEPS.Text) < 0)
                    {
                        this.txtCliIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliIEPS.ForeColor = System.Drawing.Color.Black;
                    }
                }

                if (this.txtCliISRRet.Text != null)
                {
                    if (decimal.Parse(this.txtCliISRRet.Text) < 0)
                    {
                        this.txtCliISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }

                if (this.txtCliIVARet.Text != null)
                {
                    if (decimal.Parse(this.txtCliIVARet.Text) < 0)
                    {
                        this.txtCliIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.txtCliIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }
        #endregion
    }
}
