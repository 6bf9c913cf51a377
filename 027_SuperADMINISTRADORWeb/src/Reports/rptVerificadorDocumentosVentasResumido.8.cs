/*
 * Lays out the branch group footer of a summarized sales-document report each time it is
 * formatted. A single handler reads the branch slot (index 1) of shared total arrays and their
 * existence flags. It fills and shows or hides each tax row, and counts how many rows above each
 * block went missing. Those counts then pull lower controls upward and shrink the footer. The
 * footer is then hidden if its combined text equals that of another visible group footer; if it is
 * still shown, slot 1 of every array is cleared. Negative amounts are painted red throughout.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using log4net;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasResumido.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasResumido : ActiveReport
    {
        #region Eventos de Reporte
        /// <summary>
        /// Runs as the footer's Format event, so positions, heights and visibility set here apply
        /// to this rendering. Every counter declared below ends up as the number of optional rows
        /// hidden above some block of controls. One unit of a counter moves that block up 0.155
        /// report units.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            //Definición de las variables que se utilizarán para calcular los totales.
            int MaxArti = 0, MaxTrab = 0, MaxVend = 0, MaxCliente = 0, MaxFecha = 0, MaxSuc = 0;
            // All counters start at zero on each call and only grow in the else branches below.
            // Each one drives exactly one of the shift loops further down.
            int MinDoc = 0, MinSuc = 0;

            // Set when the exento, tasa 0 or IEPS row is shown, or when the gravado row is shown
            // because it differs from the subtotal. It selects a footer height of 1.1 instead of
            // 1.0.
            bool itemsNoDefault = false;
            /*Se valida si la sección está en visible porque a veces no se realizan todos los cálculos                    
            y eso ocasiona el error System.OverFlow porque se dividen dos decimales de valor "0"          
            y también se valida si se muestran datos, en caso contrario, no se realizan los cálculos
            , no se ejecuta el código y simplemente se oculta la sección.*/

            if (footerSucursal.Visible && groupSucursal.Visible)
            {
                //Se calcula el descuento global de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistDescuentoGlobal[1])
                {
                    // Index 1 is the branch slot in every shared array used here. The percentage
                    // is printed as stored; for example, 5 gives "Descuento Global 5%:".
                    lblSucDescGlobal.Visible = true;
                    lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[1] + "%:";
                }
                else
                {
                    // With no global discount, one row is missing above every lower block, so each
                    // counter gets one unit. The discount label, its field and textBox94 are then
                    // hidden together.
                    MaxArti = MaxArti + 1;
                    MaxTrab = MaxTrab + 1;
                    MaxVend = MaxVend + 1;
                    MaxCliente = MaxCliente + 1;
                    MaxFecha = MaxFecha + 1;
                    MinSuc = MinSuc + 1;
                    MinDoc = MinDoc + 1;
                    MaxSuc = MaxSuc + 1;

                    lblSucDescGlobal.Visible = false;
                    txtSucDescGlobal.Visible = false;
                    textBox94.Visible = false;
                }
                //Se calcula los totales por Exento de IVA de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistExentoIva[1])
                {
                    itemsNoDefault = true;
                    lblSucExento.Visible = true;
                    txtSucExento.Visible = true;

                    // The amount is formatted with thousands separators and two decimals, then
                    // parsed back to pick the colour. For example, -1234.5 becomes "-1,234.50" and
                    // is drawn red.
                    txtSucExento.Text = TotalesExentoIva[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucExento.Text) < 0) { txtSucExento.ForeColor = Color.Red; }
                    else { txtSucExento.ForeColor = Color.Black; }
                }
                else
                {
                    // "0" is written into the hidden field so its text still adds a fixed value to
                    // the duplicate comparison near the end.
                    txtSucExento.Text = "0";
                    txtSucExento.Visible = false;
                    lblSucExento.Visible = false;
                }

                //Se calcula los totales por Tasa 0 de acuerdo el porcentaje indicado para Sucursales. 
                if (TotalExistTasa0[1])
                {
                    itemsNoDefault = true;
                    lblSucTasa0.Visible = true;
                    txtSucTasa0.Visible = true;

                    txtSucTasa0.Text = TotalesTasa0[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucTasa0.Text) < 0) { txtSucTasa0.ForeColor = Color.Red; }
                    else { txtSucTasa0.ForeColor = Color.Black; }
                }
                else
                {
                    lblSucTasa0.Visible = false;
                    txtSucTasa0.Text = "0";
                    txtSucTasa0.Visible = false;
                }

                //Se calcula los totales por Gravado I.V.A. y I.V.A. de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistGravadoIva[1])
                {
                    lblSucGravadoIVA.Visible = true;
                    lblSucIVA.Visible = true;
                    txtSucGravado.Visible = true;

                    // The percentage is printed with two decimals; for example, 16 gives "I.V.A.
                    // 16.00%:".
                    lblSucIVA.Text = "I.V.A. " + PorcentageGravadoIva[1].ToString("0.00") + "%:";

                    txtSucGravado.Text = TotalesGravadoIva[1].ToString("#,##0.00");
                    // Compares formatted texts, not numbers. When the gravado amount reads exactly
                    // like the branch subtotal, the row is hidden and does not count toward the
                    // taller footer.
                    if (txtSubTotalGlobalSuc.Text == txtSucGravado.Text)
                    {
                        txtSucGravado.Visible = false;
                        lblSucGravadoIVA.Visible = false;
                    }
                    else
                    {
                        itemsNoDefault = true;
                    }
                    txtSucIVA.Text = TotalesPorcGravadoIva[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIVA.Text) < 0) { txtSucIVA.ForeColor = Color.Red; }
                    else { txtSucIVA.ForeColor = Color.Black; }
                }
                else
                {
                    // Both fields get "0" so the duplicate comparison sees fixed text when this
                    // tax is absent.
                    txtSucIVA.Text = "0";
                    txtSucGravado.Text = "0";
                    lblSucIVA.Visible = false;
                    txtSucIVA.Visible = false;
                }

                //Se calcula los totales por IEPS de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistEIEPS[1])
                {
                    itemsNoDefault = true;
                    lblSucIEPS.Visible = true;
                    // The special IEPS row is filled only for a non-zero amount; otherwise its
                    // label and field are hidden.
                    if (TotalIepsGasDisel[1] != 0)
                    {
                        txtSucIEPSesp.Text = TotalIepsGasDisel[1].ToString("#,##0.00");
                    }
                    else
                    {
                        lblSucIEPSesp.Visible = false;
                        txtSucIEPSesp.Visible = false;
                    }
                    // When the IEPS amount is zero, its field keeps whatever text and colour it
                    // already had.
                    if (TotalesPorcIEPS[1] != 0)
                    {
                        txtSucIEPS.Text = TotalesPorcIEPS[1].ToString("#,##0.00");
                        if (decimal.Parse(txtSucIEPS.Text) < 0) { txtSucIEPS.ForeColor = Color.Red; }
                        else { txtSucIEPS.ForeColor = Color.Black; }
                    }
                }
                else
                {
                    // A missing IEPS row counts for every block drawn below it. MaxArti is left
                    // out, so it only counts a missing discount row.
                    MinDoc = MinDoc + 1;
                    MinSuc = MinSuc + 1;
                    MaxTrab = MaxTrab + 1;
                    MaxVend = MaxVend + 1;
                    MaxCliente = MaxCliente + 1;
                    MaxFecha = MaxFecha + 1;
                    MaxSuc = MaxSuc + 1;

                    txtSucIEPS.Text = "0";
                    lblSucIEPS.Visible = false;
                    txtSucIEPS.Visible = false;
                    textBox96.Visible = false;
                }

                //Se calcula los totales por ISR Retenido de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistISRRetenido[1])
                {
                    lblSucISRRet.Visible = true;

                    // This percentage uses the default ToString, so it prints without forced
                    // decimals, unlike the I.V.A. label.
                    lblSucISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[1].ToString() + "%:";
                    txtSucISRRet.Text = TotalesPorcISRRetenido[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucISRRet.Text) < 0) { txtSucISRRet.ForeColor = Color.Red; }
                    else { txtSucISRRet.ForeColor = Color.Black; }
                }
                else
                {
                    // A missing ISR row affects only the IVA retention row (MinDoc) and the
                    // general block (MaxSuc).
                    MinDoc = MinDoc + 1;
                    MaxSuc = MaxSuc + 1;

                    txtSucISRRet.Text = "0";
                    lblSucISRRet.Visible = false;
                    txtSucISRRet.Visible = false;
                    textBox99.Visible = false;
                }

                //Se calcula los totales por IVA Retenido de acuerdo el porcentaje indicado para Sucursales.
                if (TotalExistIVARetenido[1])
                {
                    lblSucIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[1].ToString() + "%:";
                    txtSucIVARet.Text = TotalesPorcIVARetenido[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIVARet.Text) < 0) { txtSucIVARet.ForeColor = Color.Red; }
                    else { txtSucIVARet.ForeColor = Color.Black; }
                }
                else
                {
                    // Only the general block below is moved for a missing IVA retention row.
                    MaxSuc = MaxSuc + 1;
                    txtSucIVARet.Text = "0";
                    lblSucIVARet.Visible = false;
                    txtSucIVARet.Visible = false;
                    textBox100.Visible = false;
                }
                //Aquí se reordenan los controles de los totales de acuerdo a los registros existentes.
                for (int j = 0; j < MaxArti; j++)
                {
                    // The IEPS label and field rise by MaxArti units. For example, with no global
                    // discount MaxArti is 1, so they move up 0.155.
                    lblSucIEPS.Location = new System.Drawing.PointF(lblSucIEPS.Location.X, lblSucIEPS.Location.Y - 0.155F);
                    txtSucIEPS.Location = new System.Drawing.PointF(txtSucIEPS.Location.X, txtSucIEPS.Location.Y - 0.155F);
                }
                for (int j = 0; j < MaxTrab; j++)
                {
                    // The I.V.A. label, its field and textBox24 rise by MaxTrab. That counter
                    // counts a missing discount row and a missing IEPS row, so it can reach 2
                    // (0.31).
                    lblSucIVA.Location = new System.Drawing.PointF(lblSucIVA.Location.X, lblSucIVA.Location.Y - 0.155F);
                    txtSucIVA.Location = new System.Drawing.PointF(txtSucIVA.Location.X, txtSucIVA.Location.Y - 0.155F);
                    textBox24.Location = new System.Drawing.PointF(textBox24.Location.X, textBox24.Location.Y - 0.155F);
                }
                for (int j = 0; j < MinSuc; j++)
                {
                    // The ISR retention row rises by MinSuc, which counts a missing discount row
                    // and a missing IEPS row.
                    lblSucISRRet.Location = new System.Drawing.PointF(lblSucISRRet.Location.X, lblSucISRRet.Location.Y - 0.155F);
                    txtSucISRRet.Location = new System.Drawing.PointF(txtSucISRRet.Location.X, txtSucISRRet.Location.Y - 0.155F);
                }
                for (int j = 0; j < MinDoc; j++)
                {
                    // The IVA retention row rises by MinDoc. That counter also counts a missing
                    // ISR row, so it can reach 3 (0.465).
                    lblSucIVARet.Location = new System.Drawing.PointF(lblSucIVARet.Location.X, lblSucIVARet.Location.Y - 0.155F);
                    txtSucIVARet.Location = new System.Drawing.PointF(txtSucIVARet.Location.X, txtSucIVARet.Location.Y - 0.155F);
                }

                //aumenta el tamaño dinámicamente al footer general
                if (itemsNoDefault)
                {
                    // The base height is set before the shrink loop, which subtracts from it.
                    footerSucursal.Height = 1.1F;
                }
                else
                {
                    footerSucursal.Height = 1.0F;
                }

                //Y también se reordenan de acuerdo a los registros existentes.
                for (int j = 0; j < MaxSuc; j++)
                {
                    // Worked case: no discount and no IEPS, both retentions shown, and no other
                    // row setting itemsNoDefault. That gives MaxSuc 2, so the height ends at 1.0 -
                    // 2 × 0.12 = 0.76, and each control below rises 0.31.
                    footerSucursal.Height = footerSucursal.Height - 0.12F;

                    lblSucExento.Location = new System.Drawing.PointF(lblSucExento.Location.X, lblSucExento.Location.Y - 0.155F);
                    txtSucExento.Location = new System.Drawing.PointF(txtSucExento.Location.X, txtSucExento.Location.Y - 0.155F);
                    lblSucTasa0.Location = new System.Drawing.PointF(lblSucTasa0.Location.X, lblSucTasa0.Location.Y - 0.155F);
                    txtSucTasa0.Location = new System.Drawing.PointF(txtSucTasa0.Location.X, txtSucTasa0.Location.Y - 0.155F);
                    lblSucGravadoIVA.Location = new System.Drawing.PointF(lblSucGravadoIVA.Location.X, lblSucGravadoIVA.Location.Y - 0.155F);
                    txtSucGravado.Location = new System.Drawing.PointF(txtSucGravado.Location.X, txtSucGravado.Location.Y - 0.155F);
                    lblSucIEPSesp.Location = new System.Drawing.PointF(lblSucIEPSesp.Location.X, lblSucIEPSesp.Location.Y - 0.155F);
                    txtSucIEPSesp.Location = new System.Drawing.PointF(txtSucIEPSesp.Location.X, txtSucIEPSesp.Location.Y - 0.155F);
                    lblSucTotalGlobal.Location = new System.Drawing.PointF(lblSucTotalGlobal.Location.X, lblSucTotalGlobal.Location.Y - 0.155F);
                    txtSucTotalGlobal.Location = new System.Drawing.PointF(txtSucTotalGlobal.Location.X, txtSucTotalGlobal.Location.Y - 0.155F);
                    textBox25.Location = new System.Drawing.PointF(textBox25.Location.X, textBox25.Location.Y - 0.155F);
                }

                //Este código se utiliza para ocultar la fila cuando sus totales coinciden con los de otro grupo visible.
                if (_parametros[3] != "Ninguno")
                {
                    // Each group's string joins its twelve field texts in the same order. Equal
                    // strings therefore mean the visible amounts and the record count read alike.
                    string xArti = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;

                    string xTrab = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text;

                    string xVend = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text;

                    string xCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;

                    string xFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;

                    string xDoc = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;

                    string xSuc = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;

                    // The branch footer is hidden when its string equals that of any visible
                    // article, vendor, client, date, document or worker footer.
                    if ((groupFooterArticulo.Visible && xSuc == xArti) || (groupFooterVendedor.Visible && xSuc == xVend) || (groupFooterCliente.Visible && xSuc == xCliente) ||
                        (groupFooterFecha.Visible && xSuc == xFecha) || (groupFooterDocumento.Visible && xSuc == xDoc) || (groupFooterTrabajador.Visible && xSuc == xTrab))
                    {
                        footerSucursal.Visible = false;
                    }
                }

                if (footerSucursal.Visible)
                {
                    // Reached only if the footer is still visible. It clears the totals, flags,
                    // calculated amounts and percentages in slot 1. When the footer was hidden as
                    // a duplicate, these values are left as they were.
                    TotalesExentoIva[1] = 0;
                    TotalesTasa0[1] = 0;
                    TotalesGravadoIva[1] = 0;
                    TotalesIEPS[1] = 0;
                    TotalesImpuestoLocal[1] = 0;
                    TotalesISRRetenido[1] = 0;
                    TotalesIVARetenido[1] = 0;

                    TotalExistExentoIva[1] = false;
                    TotalExistTasa0[1] = false;
                    TotalExistGravadoIva[1] = false;
                    TotalExistEIEPS[1] = false;
                    TotalExistImpuestoLocal[1] = false;
                    TotalExistISRRetenido[1] = false;
                    TotalExistIVARetenido[1] = false;

                    TotalesPorcGravadoIva[1] = 0;
                    TotalesPorcIEPS[1] = 0;
                    TotalesPorcImpuestoLocal[1] = 0;
                    TotalesPorcISRRetenido[1] = 0;
                    TotalesPorcIVARetenido[1] = 0;

                    PorcentageGravadoIva[1] = 0;
                    PorcentageIEPS[1] = 0;
                    PorcentageImpuestoLocal[1] = 0;
                    PorcentageISRRetenido[1] = 0;
                    PorcentageIVARetenido[1] = 0;
                }
                //Esto muesta los números en color rojo si son valores negativos en los campos de total y subtotal.
                if (decimal.Parse(txtSucTotalGlobal.Text) < 0) { txtSucTotalGlobal.ForeColor = Color.Red; }
                else { txtSucTotalGlobal.ForeColor = Color.Black; }

                // Like the total just above, the subtotal text is parsed and coloured even when
                // the footer has just been hidden.
                if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0) { txtSubTotalGlobalSuc.ForeColor = Color.Red; }
                else { txtSubTotalGlobalSuc.ForeColor = Color.Black; }
            }
        }
        #endregion

    }
}
