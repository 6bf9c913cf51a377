/*
 * Formats the general-totals footer and a few other report sections by setting the visibility,
 * text, colour and position of controls from running totals kept at index 10 of the class's
 * arrays. footerEncabezados_Format reads that slot's flags and sums, hides absent tax rows, counts
 * how many hidden rows sit above each remaining row, and slides those rows up in 0.135 steps while
 * shrinking the section. It then copies and resets the record counter, hides the footer when its
 * texts repeat a visible sucursal or empresa footer, and clears the slot's accumulators only when
 * the footer stays shown. The other handlers switch kilo-total and detail boxes on flags the class
 * holds.
 */
using System;
using System.Drawing;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCompraVehiculoDestino : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs when the general footer is formatted, after the index-10 accumulators have been
        /// filled for the group that is ending. Each tax row is either filled or hidden, and every
        /// hidden row adds to the counters that later move the rows below it.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // Each counter holds how many hidden rows sit above one row: maxEncGen for IEPS,
            // maxDetGen for IVA, maxBotGen for ISR retenido, maxIVARetGen for IVA retenido, and
            // maxTotalGen for exento, tasa 0, gravado, IEPS especial and total global, which move
            // together with the section height.
            int maxEncGen = 0, maxDetGen = 0, maxBotGen = 0;
            int maxIVARetGen = 0, maxTotalGen = 0;
            bool isMoneda = false;

            // The kilo-total boxes follow the same flag here as in the group header and
            // groupFooter2.
            textBox129.Visible = _mostrarTotalesKilos;
            textBox131.Visible = _mostrarTotalesKilos;

            //******************** Suma de los totales Generales *****************

            if (groupEncabezados.Visible == true && groupEncabezados.Visible == true)
            {
                //Sumatoria del Descuento Global
                if (TotalExistDescuentoGlobal[10] == true)
                {
                    // The label carries the discount percentage with two decimals, e.g. 5 gives
                    // "Descuento Global 5.00%:".
                    lblGenDescGlobal.Visible = true;
                    lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString("0.00") + "%:";
                }
                else
                {
                    // A missing discount row frees one slot above every later row, so all five
                    // counters rise. For example, with no discount and no IEPS, maxDetGen ends at
                    // 2 and the IVA row moves up 0.27.
                    maxEncGen++;
                    maxDetGen++;
                    maxBotGen++;
                    maxIVARetGen++;
                    maxTotalGen++;
                    lblGenDescGlobal.Visible = false;
                    txtGenDescGlobal.Visible = false;
                }

                //Sumatoria del EXENTO DE I.V.A.
                if (TotalExistExentoIva[10] == true)
                {
                    isMoneda = true;
                    lblGenExento.Visible = true;
                    txtGenExento.Visible = true;
                    // The amount is formatted with thousands separators and then parsed back;
                    // decimal.Parse accepts group separators by default, so "-1,234.50" reads as
                    // negative and turns red.
                    txtGenExento.Text = TotalesExentoIva[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenExento.Text) < 0)
                    {
                        txtGenExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // "0" keeps the text parseable and makes it match the other footers' "0" in
                    // the duplicate check further down.
                    txtGenExento.Text = "0";
                    txtGenExento.Visible = false;
                    lblGenExento.Visible = false;
                }

                //Sumatoria del TASA 0 (CERO)
                if (TotalExistTasa0[10] == true)
                {
                    isMoneda = true;
                    lblGenTasa0.Visible = true;
                    txtGenTasa0.Visible = true;
                    txtGenTasa0.Text = TotalesTasa0[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenTasa0.Text) < 0)
                    {
                        txtGenTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblGenTasa0.Visible = false;
                    txtGenTasa0.Text = "0";
                    txtGenTasa0.Visible = false;
                }

                //Sumatoria del I.V.A.
                if (TotalExistGravadoIva[10] == true)
                {
                    lblGenGravadoIVA.Visible = true;
                    lblGenIVA.Visible = true;
                    txtGenGravado.Visible = true;
                    // The IVA label shows the rate with two decimals, while the gravado box takes
                    // the taxed base amount.
                    lblGenIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtGenGravado.Text = TotalesGravadoIva[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVA.Text) < 0)
                    {
                        txtGenIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenIVA.ForeColor = Color.Black;
                    }

                }
                else
                {
                    // Both the IVA and gravado boxes get "0" so the duplicate check below compares
                    // fixed text when there is no IVA.
                    txtGenIVA.Text = "0";
                    txtGenGravado.Text = "0";
                    lblGenIVA.Visible = false;
                    txtGenIVA.Visible = false;
                }

                //Sumatoria del I.E.P.S.
                if (TotalExistEIEPS[10] == true)
                {
                    isMoneda = true;
                    lblGenIEPS.Visible = true;
                    // The special IEPS line appears only for a non-zero gas/diesel total;
                    // otherwise its label and box are hidden.
                    if (TotalIepsGasDisel[10] != 0)
                    {
                        txtGenIEPSesp.Text = TotalIepsGasDisel[10].ToString("#,##0.00");
                    }
                    else
                    {
                        lblGenIEPSesp.Visible = false;
                        txtGenIEPSesp.Visible = false;
                    }
                    // With a zero IEPS percentage total, txtGenIEPS keeps whatever text it already
                    // had.
                    if (TotalesPorcIEPS[10] != 0)
                    {
                        txtGenIEPS.Text = TotalesPorcIEPS[10].ToString("#,##0.00");
                        if (decimal.Parse(txtGenIEPS.Text) < 0)
                        {
                            txtGenIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtGenIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // maxEncGen is not raised because it only moves the IEPS row itself; the rows
                    // below IEPS each move up one more slot.
                    maxDetGen++;
                    maxBotGen++;
                    maxIVARetGen++;
                    maxTotalGen++;
                    txtGenIEPS.Text = "0";
                    lblGenIEPS.Visible = false;
                    txtGenIEPS.Visible = false;
                }

                //Sumatoria del I.S.R. Retenido
                if (TotalExistISRRetenido[10] == true)
                {
                    lblGenISRRet.Visible = true;
                    // The ISR percentage uses ToString() with no format, so it prints the
                    // decimal's own digits rather than a fixed two places.
                    lblGenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[10].ToString() + "%:";
                    txtGenISRRet.Text = TotalesPorcISRRetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenISRRet.Text) < 0)
                    {
                        txtGenISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Only the IVA retenido row and the total-related rows sit below ISR retenido,
                    // so only their counters rise.
                    maxIVARetGen++;
                    maxTotalGen++;
                    txtGenISRRet.Text = "0";
                    lblGenISRRet.Visible = false;
                    txtGenISRRet.Visible = false;
                }

                //Sumatoria del I.V.A. Retenido
                if (TotalExistIVARetenido[10] == true)
                {
                    // Unlike the ISR branch, this branch makes no visibility changes for the IVA
                    // retenido label or box.
                    lblGenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[10].ToString() + "%:";
                    txtGenIVARet.Text = TotalesPorcIVARetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVARet.Text) < 0)
                    {
                        txtGenIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // IVA retenido is the last tax row, so its absence shifts only the
                    // total-related rows and the section height.
                    maxTotalGen++;
                    txtGenIVARet.Text = "0";
                    lblGenIVARet.Visible = false;
                    txtGenIVARet.Visible = false;
                }

                // Each loop moves its rows up 0.135 per hidden row counted above them. For
                // example, with maxIVARetGen = 2 the IVA retenido label and box rise by 0.27.
                for (int i = 0; i < maxEncGen; i++)
                {
                    lblGenIEPS.Location = new PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - (float)0.135);
                    txtGenIEPS.Location = new PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - (float)0.135);

                }
                for (int i = 0; i < maxDetGen; i++)
                {
                    lblGenIVA.Location = new PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - (float)0.135);
                    txtGenIVA.Location = new PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - (float)0.135);

                }
                for (int i = 0; i < maxBotGen; i++)
                {
                    lblGenISRRet.Location = new PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - (float)0.135);
                    txtGenISRRet.Location = new PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - (float)0.135);

                }
                for (int i = 0; i < maxIVARetGen; i++)
                {
                    lblGenIVARet.Location = new PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - (float)0.135);
                    txtGenIVARet.Location = new PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - (float)0.135);

                }

                if (isMoneda == true)
                {
                    // The height is set to the base of 1.14 before the shrink loop, so the
                    // reduction always starts from the same value.
                    footerEncabezados.Height = (float)1.14;
                }
                else
                {
                    footerEncabezados.Height = (float)1.14;
                }

                // Each counted row removes 0.135 from the section. With maxTotalGen = 3 the height
                // becomes 1.14 - 0.405 = 0.735, and the total-related rows rise by the same
                // amount.
                for (int i = 0; i < maxTotalGen; i++)
                {
                    footerEncabezados.Height = footerEncabezados.Height - (float)0.135;
                    lblGenExento.Location = new PointF(lblGenExento.Location.X, lblGenExento.Location.Y - (float)0.135);
                    txtGenExento.Location = new PointF(txtGenExento.Location.X, txtGenExento.Location.Y - (float)0.135);
                    lblGenTasa0.Location = new PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - (float)0.135);
                    txtGenTasa0.Location = new PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - (float)0.135);
                    lblGenGravadoIVA.Location = new PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - (float)0.135);
                    txtGenGravado.Location = new PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - (float)0.135);
                    lblGenIEPSesp.Location = new PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - (float)0.135);
                    txtGenIEPSesp.Location = new PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - (float)0.135);
                    lblGenTotalGlobal.Location = new PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - (float)0.135);
                    txtGenTotalGlobal.Location = new PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - (float)0.135);
                }

                //Reinicio el contador de Registros
                txtRegistrosGen.Text = contArticulo[10].ToString();
                // The counter is copied before it is zeroed, so the next group starts counting
                // from nothing while this footer still shows its own count.
                contArticulo[10] = 0;


                // The duplicate check runs only when _parametros[3] holds something other than
                // "Ninguno".
                if (_parametros[3] != "Ninguno")
                {
                    // Each string joins the texts of one footer's boxes into a single value, so
                    // footers with identical figures give identical strings.
                    string lblSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    string lblEmpresa = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                    string lblGeneral = txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text + txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text;

                    // The general footer is hidden when its figures repeat a visible sucursal or
                    // empresa footer, so the same totals do not print twice.
                    if ((footerSucursal.Visible && lblGeneral == lblSucursal) || (footerEmpresa.Visible && lblGeneral == lblEmpresa))
                    {
                        footerEncabezados.Visible = false;
                    }

                }

                //sumatoria de la moneda extranjera
                if (footerEncabezados.Visible)
                {
                    // The index-10 sums, flags and percentages are cleared only when the footer
                    // stays visible. When it was hidden as a duplicate, these values are left as
                    // they are.
                    TotalesExentoIva[10] = 0;
                    TotalesTasa0[10] = 0;
                    TotalesGravadoIva[10] = 0;
                    TotalesIEPS[10] = 0;
                    TotalesImpuestoLocal[10] = 0;
                    TotalesISRRetenido[10] = 0;
                    TotalesIVARetenido[10] = 0;

                    TotalExistExentoIva[10] = false;
                    TotalExistTasa0[10] = false;
                    TotalExistGravadoIva[10] = false;
                    TotalExistEIEPS[10] = false;
                    TotalExistImpuestoLocal[10] = false;
                    TotalExistISRRetenido[10] = false;
                    TotalExistIVARetenido[10] = false;

                    TotalesPorcGravadoIva[10] = 0;
                    TotalesPorcIEPS[10] = 0;
                    TotalesPorcImpuestoLocal[10] = 0;
                    TotalesPorcISRRetenido[10] = 0;
                    TotalesPorcIVARetenido[10] = 0;

                    PorcentageGravadoIva[10] = 0;
                    PorcentageIEPS[10] = 0;
                    PorcentageImpuestoLocal[10] = 0;
                    PorcentageISRRetenido[10] = 0;
                    PorcentageIVARetenido[10] = 0;
                }

                // The empty-text guard keeps decimal.Parse from throwing FormatException on a box
                // that was never filled.
                if (txtGenTotalGlobal.Text != "")
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                    {
                        txtGenTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = Color.Black;
                    }

                // This uses the same empty guard and sign colouring as the total above.
                if (txtSubTotalGlobalGen.Text != "")
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = Color.Black;
                    }

                // With exactly one record, the count, quantity and subtotal boxes are hidden, and
                // every amount row moves up 0.155 to close the gap they leave.
                if (txtRegistrosGen.Text == "1")
                {
                    textBox8.Visible = false;
                    textBox98.Visible = false;
                    txtComprobantesGen.Visible = false;
                    textBox37.Visible = false;
                    txtRegistrosGen.Visible = false;
                    textBox158.Visible = false;
                    txtCantidadGen.Visible = false;
                    txtSubTotalGlobalGen.Visible = false;
                    lblGenDescGlobal.Location = new PointF(lblGenDescGlobal.Location.X, lblGenDescGlobal.Location.Y - (float)0.155);
                    txtGenDescGlobal.Location = new PointF(txtGenDescGlobal.Location.X, txtGenDescGlobal.Location.Y - (float)0.155);
                    lblGenIEPS.Location = new PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - (float)0.155);
                    txtGenIEPS.Location = new PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - (float)0.155);
                    lblGenIVA.Location = new PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - (float)0.155);
                    txtGenIVA.Location = new PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - (float)0.155);
                    lblGenISRRet.Location = new PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - (float)0.155);
                    txtGenISRRet.Location = new PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - (float)0.155);
                    lblGenIVARet.Location = new PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - (float)0.155);
                    txtGenIVARet.Location = new PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - (float)0.155);
                    // The section shrinks by 0.14, slightly less than the 0.155 the rows move.
                    footerEncabezados.Height = footerEncabezados.Height - (float)0.14;
                    lblGenTotalGlobal.Location = new PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - (float)0.155);
                    txtGenTotalGlobal.Location = new PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - (float)0.155);
                    lblGenExento.Location = new PointF(lblGenExento.Location.X, lblGenExento.Location.Y - (float)0.155);
                    txtGenExento.Location = new PointF(txtGenExento.Location.X, txtGenExento.Location.Y - (float)0.155);
                    lblGenTasa0.Location = new PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - (float)0.155);
                    txtGenTasa0.Location = new PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - (float)0.155);
                    lblGenGravadoIVA.Location = new PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - (float)0.155);
                    txtGenGravado.Location = new PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - (float)0.155);
                    lblGenIEPSesp.Location = new PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - (float)0.155);
                    txtGenIEPSesp.Location = new PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - (float)0.155);
                }
                else
                {
                    // With any count other than "1", the same boxes are hidden but nothing is
                    // moved and the height is kept.
                    textBox8.Visible = false;
                    textBox98.Visible = false;
                    txtComprobantesGen.Visible = false;
                    textBox37.Visible = false;
                    txtRegistrosGen.Visible = false;
                    textBox158.Visible = false;
                    txtCantidadGen.Visible = false;
                    txtSubTotalGlobalGen.Visible = false;
                }
            }

        }

        private void groupSucursal_Format(object sender, EventArgs e)
        {

        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {

        }


        private void detail_AfterPrint(object sender, EventArgs e)
        {
            // textBox22 is shown only while detalleCrece is true, and it is updated after each
            // detail row prints.
            if (!detalleCrece)
            {
                this.textBox22.Visible = false;
            }
            else 
            {
                this.textBox22.Visible = true;
            }
        }


        private void groupSucursal_BeforePrint(object sender, EventArgs e)
        {
            
        }

        private void groupSucursal_AfterPrint(object sender, EventArgs e)
        {
        }


        private void groupEncabezados_Format(object sender, EventArgs e)
        {
            // The group header shows its kilo box under the same _mostrarTotalesKilos flag as the
            // general footer.
            this.textBox39.Visible = _mostrarTotalesKilos;
        }

        private void groupFooter2_Format(object sender, EventArgs e)
        {
            // Both kilo boxes in groupFooter2 follow _mostrarTotalesKilos, like the other
            // sections.
            this.textBox51.Visible = _mostrarTotalesKilos;
            this.textBox52.Visible = _mostrarTotalesKilos;
        }

        private void groupFooterVehiculo_Format(object sender, EventArgs e)
        {
            
        }

    }
}
