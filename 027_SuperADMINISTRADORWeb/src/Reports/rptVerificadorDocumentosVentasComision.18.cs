/*
 * Lays out the general-totals footer of a sales report, reading the general-level accumulators
 * kept at index 10 of arrays shared across this partial class. Each tax or discount row is shown
 * only when the accumulated data has that tax, and a hidden row's gap is closed by moving the rows
 * below it up and shrinking the section. When a grouping is chosen, the footer is hidden if its
 * totals exactly repeat a visible lower-level group footer. Otherwise the index-10 accumulators
 * are cleared so the next general group starts from zero, and negative amounts are drawn in red.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasComision.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs when ActiveReports formats footerEncabezados, before the section is rendered, so
        /// the visibility, text, positions and height set here apply to the copy being printed.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // Each counter holds how many rows above a given row were hidden; each count later
            // moves that row up 0.123. For example, with no global discount, no IEPS, ISR present
            // and IVA retained absent, the counts are IEPS 1, IVA 2, ISR 2, IVA retained 2 and the
            // lower block 3.
            int FormatEncontrado = 0;
            int FormatEncontradoIepsRet = 0;
            // Set when exempt, zero-rate or IEPS data exist, or when the taxed amount differs from
            // the folio subtotal; it chooses a base footer height of 0.9 instead of 0.8.
            bool FormatEncontradoAlgunaInfo = false;
            int FormatEncontradoIva = 0;
            int FormatEncontradoISRRet = 0;
            int FormatEncontradoIVARet = 0;
            string grupoArticulo, grupoTrabajador, grupoVendedor, grupoCliente, grupoFecha, grupoDocumento, grupoSucursal, grupoEmpresa, grupoGeneral;

            // The show/hide block runs only when groupEncabezados is visible. If it is not, every
            // counter stays zero, nothing moves and the height is 0.8.
            if (groupEncabezados.Visible == true || groupEncabezados.Visible == true)
            {
                // When there is no global discount, that row is hidden and every row below it
                // moves up one step, so all five counters grow.
                if (TotalExistDescuentoGlobal[10] == true)
                {
                    lblGenDescGlobal.Visible = true;
                    // The percentage uses default ToString formatting, so it is not rounded to a
                    // fixed number of decimals.
                    lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString() + "%:";
                }
                else
                {
                    FormatEncontrado += 1;
                    FormatEncontradoIva += 1;
                    FormatEncontradoISRRet += 1;
                    FormatEncontradoIVARet += 1;
                    FormatEncontradoIepsRet += 1;
                    lblGenDescGlobal.Visible = false;
                    txtGenDescGlobal.Visible = false;
                }
                // Exempt amounts do not shift other rows. They only mark that the footer carries
                // extra information.
                if (TotalExistExentoIva[10] == true)
                {
                    FormatEncontradoAlgunaInfo = true;
                    lblGenExento.Visible = true;
                    txtGenExento.Visible = true;
                    txtGenExento.Text = TotalesExentoIva[10].ToString("#,##0.00");
                    // Reads back the text just formatted with "#,##0.00" to decide the color.
                    // decimal.Parse accepts the group separators under the current culture.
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
                    // A hidden row still gets the text "0", so the concatenated comparison further
                    // down sees a fixed value for it.
                    txtGenExento.Text = "0";
                    txtGenExento.Visible = false;
                    lblGenExento.Visible = false;
                }


                // Zero-rate total, handled like the exempt row.
                if (TotalExistTasa0[10] == true)
                {
                    FormatEncontradoAlgunaInfo = true;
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

                // Taxed row. The label shows the IVA rate with one decimal and the text box shows
                // the accumulated taxed base.
                if (TotalExistGravadoIva[10] == true)
                {
                    lblGenGravadoIVA.Visible = true;
                    lblGenIVA.Visible = true;
                    txtGenGravado.Visible = true;
                    lblGenIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.0") + "%:";
                    txtGenGravado.Text = TotalesGravadoIva[10].ToString("#,##0.00");
                    // When the folio subtotal text equals the folio taxed text, the folio taxed
                    // row repeats the subtotal and is hidden. Only a difference counts as extra
                    // information.
                    if (txtSubTotalGlobalFol.Text == txtFolGravado.Text)
                    {
                        txtFolGravado.Visible = false;
                        lblFolGravadoIVA.Visible = false;
                    }
                    else
                    {
                        FormatEncontradoAlgunaInfo = true;
                    }
                    // The IVA amount is the accumulated tax, kept separately from the taxed base
                    // shown above.
                    txtGenIVA.Text = TotalesPorcGravadoIva[10].ToString("#,##0.00");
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
                    // With no taxed amount, only the IVA label and amount are hidden. The taxed
                    // base box keeps its visibility but is set to "0".
                    txtGenIVA.Text = "0";
                    txtGenGravado.Text = "0";
                    lblGenIVA.Visible = false;
                    txtGenIVA.Visible = false;
                }
                // The amounts are padded with eight spaces. The zero checks below compare against
                // that exact padded string, so changing the padding or format also needs those
                // checks changed.
                txtTotVendedorGen.Text = "        " + TotalSumaVendedor[10].ToString("#,##0.00");
                txtTotTrabajadorGen.Text = "        " + TotalSumaTrabajador[10].ToString("#,##0.00");
                txtPorcVendedorGen.Text = PorcentageSumaVendedor[10].ToString("0.0");
                txtPorcTrabajadorGen.Text = PorcentageSumaTrabajador[10].ToString("0.0");
                // A zero percentage or total is blanked instead of printed. For example, 0
                // formatted with "0.0" gives "0.0", which becomes "".
                if (txtPorcVendedorGen.Text == "0.0")
                {
                    txtPorcVendedorGen.Text = "";
                }
                if (txtPorcTrabajadorGen.Text == "0.0")
                {
                    txtPorcTrabajadorGen.Text = "";
                }
                if (txtTotVendedorGen.Text == "        0.00")
                {
                    txtTotVendedorGen.Text = "";
                }
                if (txtTotTrabajadorGen.Text == "        0.00")
                {
                    txtTotTrabajadorGen.Text = "";
                }

                // IEPS row. When it is absent, the IVA, ISR, IVA retained and lower-block counters
                // each grow by one, but the IEPS row's own counter does not.
                if (TotalExistEIEPS[10] == true)
                {
                    FormatEncontradoAlgunaInfo = true;
                    lblGenIEPS.Visible = true;
                    // The special IEPS amount is written only when nonzero. Otherwise its label
                    // and box are hidden, and no counter changes.
                    if (TotalIepsGasDisel[10] != 0)
                    {
                        txtGenIEPSesp.Text = TotalIepsGasDisel[10].ToString("#,##0.00");
                    }
                    else
                    {
                        lblGenIEPSesp.Visible = false;
                        txtGenIEPSesp.Visible = false;
                    }
                    // The IEPS amount text is replaced only when the accumulated value is nonzero.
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
                    FormatEncontradoIva += 1;
                    FormatEncontradoISRRet += 1;
                    FormatEncontradoIVARet += 1;
                    FormatEncontradoIepsRet += 1;

                    txtGenIEPS.Text = "0";
                    lblGenIEPS.Visible = false;
                    txtGenIEPS.Visible = false;
                }
                // ISR retained row. When it is absent, only the IVA retained row and the lower
                // block move up.
                if (TotalExistISRRetenido[10] == true)
                {
                    lblGenISRRet.Visible = true;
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
                    FormatEncontradoIVARet += 1;
                    FormatEncontradoIepsRet += 1;
                    txtGenISRRet.Text = "0";
                    lblGenISRRet.Visible = false;
                    txtGenISRRet.Visible = false;
                }

                // IVA retained row. When it is absent, only the lower block moves up.
                if (TotalExistIVARetenido[10] == true)
                {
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
                    FormatEncontradoIepsRet += 1;
                    txtGenIVARet.Text = "0";
                    lblGenIVARet.Visible = false;
                    txtGenIVARet.Visible = false;
                }
            }

            // Applies the shifts. Each row moves 0.123 up for every hidden row counted above it.
            for (int i = 0; i < FormatEncontrado; i++)
            {
                lblGenIEPS.Location = new PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - .123f);
                txtGenIEPS.Location = new PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - .123f);
            }

            for (int i = 0; i < FormatEncontradoIva; i++)
            {
                lblGenIVA.Location = new PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - .123f);
                txtGenIVA.Location = new PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - .123f);
            }
            for (int i = 0; i < FormatEncontradoISRRet; i++)
            {
                lblGenISRRet.Location = new PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - .123f);
                txtGenISRRet.Location = new PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - .123f);
            }
            for (int i = 0; i < FormatEncontradoIVARet; i++)
            {
                lblGenIVARet.Location = new PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - .123f);
                txtGenIVARet.Location = new PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - .123f);
            }

            // Base height before removing hidden rows.
            if (FormatEncontradoAlgunaInfo == true)
            {
                footerEncabezados.Height = .9f;
            }
            else
            {
                footerEncabezados.Height = .8f;
            }
            // Each hidden row above the lower block shrinks the section by 0.12 and moves the
            // exempt, zero-rate, taxed, special IEPS and total rows up 0.123. From a base of 0.8
            // with three hidden rows, the height becomes 0.44.
            for (int i = 0; i < FormatEncontradoIepsRet; i++)
            {
                footerEncabezados.Height = footerEncabezados.Height - 0.12f;
                lblGenExento.Location = new PointF(lblGenExento.Location.X, lblGenExento.Location.Y - .123f);
                txtGenExento.Location = new PointF(txtGenExento.Location.X, txtGenExento.Location.Y - .123f);
                lblGenTasa0.Location = new PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - .123f);
                txtGenTasa0.Location = new PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - .123f);
                lblGenGravadoIVA.Location = new PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - .123f);
                txtGenGravado.Location = new PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - .123f);
                lblGenIEPSesp.Location = new PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - .123f);
                txtGenIEPSesp.Location = new PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - .123f);
                lblGenTotalGlobal.Location = new PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - .123f);
                txtGenTotalGlobal.Location = new PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - .123f);
            }

            // Shows the general record count, then resets it so the next general group counts from
            // zero.
            txtRegistrosGen.Text = contArticulo[10].ToString();
            contArticulo[10] = 0;

            // Duplicate suppression runs only when a grouping is selected.
            if (_parametros[3] != "Ninguno")
            {
                // Each string joins all total texts of one group footer in a fixed order. Two
                // footers match only when every text is identical.
                grupoArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                grupoTrabajador = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text;
                grupoVendedor = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text;
                grupoCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                grupoFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                grupoDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                grupoSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                grupoEmpresa = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                grupoGeneral = txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text + txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text;

                // Hides the general footer when any visible lower-level footer shows exactly the
                // same totals and count. Because && binds tighter than ||, the company clause is
                // just one more alternative.
                if (((groupFooterArticulo.Visible == true && grupoGeneral == grupoArticulo) || (groupFooterTrabajador.Visible == true && grupoGeneral == grupoTrabajador) || (groupFooterVendedor.Visible == true && grupoGeneral == grupoVendedor) || (groupFooterCliente.Visible == true && grupoGeneral == grupoCliente) || (groupFooterFecha.Visible == true && grupoGeneral == grupoFecha) || (groupFooterDocumento.Visible == true && grupoGeneral == grupoDocumento) || (footerSucursal.Visible == true && grupoGeneral == grupoSucursal) || (footerEmpresa.Visible == true) && (grupoGeneral == grupoEmpresa)) == true)
                {
                    footerEncabezados.Visible = false;
                }
            }
            // Accumulators are cleared only while the footer is still visible. When it was hidden
            // as a duplicate, the index-10 values stay as they are.
            if (footerEncabezados.Visible == true)
            {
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
                TotalSumaVendedor[10] = 0;
                TotalSumaTrabajador[10] = 0;
                PorcentageSumaVendedor[10] = 0;
                PorcentageSumaTrabajador[10] = 0;
            }

            // An empty text is skipped, because decimal.Parse throws a FormatException on "".
            if (txtGenTotalGlobal.Text != "")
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
            // The subtotal is colored the same way as the total, red when negative.
            if (txtSubTotalGlobalGen.Text != "")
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
    }
}
