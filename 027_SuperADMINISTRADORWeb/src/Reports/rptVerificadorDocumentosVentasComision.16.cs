/*
 * Formats the branch-level footer of a sales document verification and commission report just
 * before it is printed. It reads slot 1 of the class's accumulator arrays, which hold the totals
 * collected for the current branch. From those it shows or hides each tax line: global discount,
 * exempt, zero rate, taxed VAT, IEPS, ISR withheld and VAT withheld. It writes the amounts,
 * colours negative values red, and moves lines up so hidden rows leave no gaps, shrinking the
 * footer to match. When another visible group footer shows exactly the same totals, the branch
 * footer is hidden. Otherwise slot 1 is cleared so the next branch starts from zero.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Xml.XPath;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using Spring.Context;
using NHibernate.Criterion;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasComision.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs in the ActiveReports Format event of the branch footer, so every change it makes to
        /// visibility, text, position or height applies to the section about to be rendered.
        /// </summary>
        private void footerSucursal_Format(object sender, System.EventArgs e)
        {
            // Each Posicion counter is the number of hidden rows above that tax line, and the line
            // is later moved up 0.123 per count. For example, with no global discount and no IEPS:
            // PosicionIEPS = 1, PosicionIVA = PosicionISRRet = PosicionIVARet = 2.
            int PosicionIEPS = 0;            
            int PosicionIVA = 0;
            int PosicionISRRet = 0;
            int PosicionIVARet = 0;
            // PosicionesCorridas counts the hidden rows among discount, IEPS, ISR withheld and VAT
            // withheld. Each one shrinks the footer by 0.12 and moves the exempt, zero-rate,
            // taxed, special IEPS and total rows up by 0.123.
            int PosicionesCorridas = 0;
            // Set when the exempt, zero-rate, separate taxed or IEPS line is shown, which selects
            // the taller 0.9 base height instead of 0.8.
            bool colocarAltura1 = false;

            // The footer is only laid out when both the branch header and the branch footer are
            // visible. Otherwise nothing here runs, including the reset of slot 1.
            if (this.footerSucursal.Visible == true && this.groupSucursal.Visible == true)
            {
                // Index 1 in every accumulator array is the branch level that this footer reports.
                if (TotalExistDescuentoGlobal[1] == true)
                {
                    lblSucDescGlobal.Visible = true;
                    // The percentage uses the default ToString format, unlike the VAT label, which
                    // uses one decimal place.
                    lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[1].ToString() + "%:";
                }
                else
                {
                    // With no discount row, every tax line below it moves up one row and the
                    // footer loses one row of height.
                    PosicionIEPS = PosicionIEPS + 1;                    
                    PosicionIVA = PosicionIVA + 1;
                    PosicionISRRet = PosicionISRRet + 1;
                    PosicionIVARet = PosicionIVARet + 1;
                    PosicionesCorridas = PosicionesCorridas + 1;
                    lblSucDescGlobal.Visible = false;
                    txtSucDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[1] == true)
                {
                    colocarAltura1 = true;
                    lblSucExento.Visible = true;
                    txtSucExento.Visible = true;
                    txtSucExento.Text = TotalesExentoIva[1].ToString("#,##0.00");
                    // Parses back the text just formatted with "#,##0.00". decimal.Parse's default
                    // number style accepts the group separators, so for example "-1,234.50" parses
                    // to a negative value and turns red.
                    if (decimal.Parse(txtSucExento.Text) < 0)
                    {
                        txtSucExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Hidden amounts are set to "0" so that the concatenated comparison strings
                    // built further down hold a fixed value for lines that are not shown.
                    txtSucExento.Text = "0";
                    txtSucExento.Visible = false;
                    lblSucExento.Visible = false;
                }
                if (TotalExistTasa0[1] == true)
                {
                    colocarAltura1 = true;
                    lblSucTasa0.Visible = true;
                    txtSucTasa0.Visible = true;
                    txtSucTasa0.Text = TotalesTasa0[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucTasa0.Text) < 0)
                    {
                        txtSucTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    lblSucTasa0.Visible = false;
                    txtSucTasa0.Text = "0";
                    txtSucTasa0.Visible = false;
                }
                if (TotalExistGravadoIva[1] == true)
                {
                    lblSucGravadoIVA.Visible = true;
                    lblSucIVA.Visible = true;
                    txtSucGravado.Visible = true;
                    // Shows the VAT rate with one decimal; for example, 16 becomes "I.V.A.
                    // 16.0%:".
                    lblSucIVA.Text = "I.V.A. " + PorcentageGravadoIva[1].ToString("0.0") + "%:";
                    txtSucGravado.Text = TotalesGravadoIva[1].ToString("#,##0.00");
                    // When the taxed base equals the branch subtotal, the separate taxed line
                    // repeats the subtotal, so it is hidden. In that case it does not count toward
                    // the taller footer height.
                    if (txtSubTotalGlobalSuc.Text == txtSucGravado.Text)
                    {
                        txtSucGravado.Visible = false;
                        lblSucGravadoIVA.Visible = false;
                    }
                    else
                    {
                        colocarAltura1 = true;
                    }
                    // The VAT amount comes from TotalesPorcGravadoIva, the tax computed on the
                    // base, not from the base itself.
                    txtSucIVA.Text = TotalesPorcGravadoIva[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIVA.Text) < 0)
                    {
                        txtSucIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no taxed VAT, both the VAT amount and the taxed base are set to "0" for
                    // the comparison strings, and only the VAT label and amount are hidden.
                    txtSucIVA.Text = "0";
                    txtSucGravado.Text = "0";
                    lblSucIVA.Visible = false;
                    txtSucIVA.Visible = false;
                }
                // Commission totals are padded with eight leading spaces. The zero checks below
                // compare against the same padded text, so the padding and the format must stay in
                // step with them.
                txtTotVendedorSuc.Text = "        " + TotalSumaVendedor[1].ToString("#,##0.00");
                txtTotTrabajadorSuc.Text = "        " + TotalSumaTrabajador[1].ToString("#,##0.00");
                txtPorcVendedorSuc.Text = PorcentageSumaVendedor[1].ToString("0.0");
                txtPorcTrabajadorSuc.Text = PorcentageSumaTrabajador[1].ToString("0.0");
                // A zero percentage or a zero commission total is shown as blank rather than 0.0
                // or 0.00.
                if (txtPorcVendedorSuc.Text == "0.0")
                {
                    txtPorcVendedorSuc.Text = "";
                }
                if (txtPorcTrabajadorSuc.Text == "0.0")
                {
                    txtPorcTrabajadorSuc.Text = "";
                }
                if (txtTotVendedorSuc.Text == "        0.00")
                {
                    txtTotVendedorSuc.Text = "";
                }
                if (txtTotTrabajadorSuc.Text == "        0.00")
                {
                    txtTotTrabajadorSuc.Text = "";
                }
                if (TotalExistEIEPS[1] == true)
                {
                    colocarAltura1 = true;
                    lblSucIEPS.Visible = true;
                    // The special IEPS line for gasoline or diesel appears only when that total is
                    // nonzero.
                    if (TotalIepsGasDisel[1] != 0)
                    {
                        txtSucIEPSesp.Text = TotalIepsGasDisel[1].ToString("#,##0.00");
                    }
                    else
                    {
                        lblSucIEPSesp.Visible = false;
                        txtSucIEPSesp.Visible = false;
                    }
                    // When the IEPS total is zero, the IEPS amount text is not written here and
                    // keeps its current value.
                    if (TotalesPorcIEPS[1] != 0)
                    {
                        txtSucIEPS.Text = TotalesPorcIEPS[1].ToString("#,##0.00");
                        if (decimal.Parse(txtSucIEPS.Text) < 0)
                        {
                            txtSucIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtSucIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // With no IEPS row, the VAT, ISR withheld and VAT withheld lines move up one
                    // row, and the count used to shrink the footer grows by one.
                    PosicionIVA = PosicionIVA + 1;
                    PosicionISRRet = PosicionISRRet + 1;
                    PosicionIVARet = PosicionIVARet + 1;
                    PosicionesCorridas = PosicionesCorridas + 1;
                    txtSucIEPS.Text = "0";
                    lblSucIEPS.Visible = false;
                    txtSucIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[1] == true)
                {
                    lblSucISRRet.Visible = true;
                    // The withholding percentage uses the default ToString format in the label.
                    lblSucISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[1].ToString() + "%:";
                    txtSucISRRet.Text = TotalesPorcISRRetenido[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucISRRet.Text) < 0)
                    {
                        txtSucISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // With no ISR withheld row, only the VAT withheld line sits below it and moves
                    // up.
                    PosicionIVARet = PosicionIVARet + 1;
                    PosicionesCorridas = PosicionesCorridas + 1;
                    txtSucISRRet.Text = "0";
                    lblSucISRRet.Visible = false;
                    txtSucISRRet.Visible = false;
                }
                if (TotalExistIVARetenido[1] == true)
                {
                    // The VAT withheld label text is set here, but its visibility is not changed
                    // in this branch.
                    lblSucIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[1].ToString() + "%:";
                    txtSucIVARet.Text = TotalesPorcIVARetenido[1].ToString("#,##0.00");
                    if (decimal.Parse(txtSucIVARet.Text) < 0)
                    {
                        txtSucIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSucIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // VAT withheld is the last tax line, so hiding it moves no other tax line. It
                    // only adds to the footer shrink count.
                    PosicionesCorridas = PosicionesCorridas + 1;
                    txtSucIVARet.Text = "0";
                    lblSucIVARet.Visible = false;
                    txtSucIVARet.Visible = false;
                }
                // Each hidden row above a line moves it up 0.123 by building a new PointF that
                // keeps the same X, since Location is a value whose Y is replaced as a whole.
                for (int i = 0; i < PosicionIEPS; ++i)
                {
                    lblSucIEPS.Location = new System.Drawing.PointF(lblSucIEPS.Location.X, lblSucIEPS.Location.Y - 0.123f);
                    txtSucIEPS.Location = new System.Drawing.PointF(txtSucIEPS.Location.X, txtSucIEPS.Location.Y - 0.123f);
                }
                for (int i = 0; i < PosicionIVA; ++i)
                {
                    lblSucIVA.Location = new System.Drawing.PointF(lblSucIVA.Location.X, lblSucIVA.Location.Y - 0.123f);
                    txtSucIVA.Location = new System.Drawing.PointF(txtSucIVA.Location.X, txtSucIVA.Location.Y - 0.123f);
                }
                for (int i = 0; i < PosicionISRRet; ++i)
                {
                    lblSucISRRet.Location = new System.Drawing.PointF(lblSucISRRet.Location.X, lblSucISRRet.Location.Y - 0.123f);
                    txtSucISRRet.Location = new System.Drawing.PointF(txtSucISRRet.Location.X, txtSucISRRet.Location.Y - 0.123f);
                }
                for (int i = 0; i < PosicionIVARet; ++i)
                {
                    lblSucIVARet.Location = new System.Drawing.PointF(lblSucIVARet.Location.X, lblSucIVARet.Location.Y - 0.123f);
                    txtSucIVARet.Location = new System.Drawing.PointF(txtSucIVARet.Location.X, txtSucIVARet.Location.Y - 0.123f);
                }
                // The base height is chosen before the shrink loop, which then subtracts 0.12 for
                // each hidden row. For example, 0.9 − 2 × 0.12 = 0.66.
                if (colocarAltura1)
                {
                    this.footerSucursal.Height = 0.9f;
                }
                else
                {
                    this.footerSucursal.Height = 0.8f;
                }
                // Moves the exempt, zero-rate, taxed, special IEPS and total rows up once for
                // every hidden row counted in PosicionesCorridas.
                for (int i = 0; i < PosicionesCorridas; ++i)
                {
                    this.footerSucursal.Height = this.footerSucursal.Height - 0.12f;
                    lblSucExento.Location = new System.Drawing.PointF(lblSucExento.Location.X, lblSucExento.Location.Y - 0.123f);
                    txtSucExento.Location = new System.Drawing.PointF(txtSucExento.Location.X, txtSucExento.Location.Y - 0.123f);
                    lblSucTasa0.Location = new System.Drawing.PointF(lblSucTasa0.Location.X, lblSucTasa0.Location.Y - 0.123f);
                    txtSucTasa0.Location = new System.Drawing.PointF(txtSucTasa0.Location.X, txtSucTasa0.Location.Y - 0.123f);
                    lblSucGravadoIVA.Location = new System.Drawing.PointF(lblSucGravadoIVA.Location.X, lblSucGravadoIVA.Location.Y - 0.123f);
                    txtSucGravado.Location = new System.Drawing.PointF(txtSucGravado.Location.X, txtSucGravado.Location.Y - 0.123f);
                    lblSucIEPSesp.Location = new System.Drawing.PointF(lblSucIEPSesp.Location.X, lblSucIEPSesp.Location.Y - 0.123f);
                    txtSucIEPSesp.Location = new System.Drawing.PointF(txtSucIEPSesp.Location.X, txtSucIEPSesp.Location.Y - 0.123f);
                    lblSucTotalGlobal.Location = new System.Drawing.PointF(lblSucTotalGlobal.Location.X, lblSucTotalGlobal.Location.Y - 0.123f);
                    txtSucTotalGlobal.Location = new System.Drawing.PointF(txtSucTotalGlobal.Location.X, txtSucTotalGlobal.Location.Y - 0.123f);
                }
                // The duplicate check against other group footers is skipped when the fourth
                // report parameter is "Ninguno".
                if (_parametros[3] != "Ninguno")
                {

                    //Elimina el Footer de Sucursal cuando la informacion de los TOTALES (Articulo-Cliente-etc y Sucursal) es igual
                    string miInfoArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text
                                         + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text
                                         + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text
                                         + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;

                    // Each string joins every displayed total of one group footer, together with
                    // its record count, without separators. Equal strings mean the two footers
                    // show the same figures.
                    string miInfoTrabajador = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text
                                     + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text
                                     + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text
                                     + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text;

                    string miInfoVendedor = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text
                                     + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text
                                     + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text
                                     + txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text;

                    // The client footer is compared the same way as the item, worker and seller
                    // footers.
                    string miInfoCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text
                                    + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text
                                    + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text
                                    + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;

                    string miInfoFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text
                                   + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text
                                   + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text
                                   + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;

                    string miInfoDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text
                                  + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text
                                  + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text
                                  + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;

                    // The branch string is built from the values written above, including the "0"
                    // placeholders set for hidden lines.
                    string miInfoSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text
                                   + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text
                                   + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text
                                   + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;

                    // The branch footer is hidden if any visible lower group footer has an
                    // identical string.
                    if (
                        (groupFooterArticulo.Visible == true && miInfoSucursal == miInfoArticulo) ||
                        (groupFooterVendedor.Visible == true && miInfoSucursal == miInfoVendedor) ||
                        (groupFooterCliente.Visible == true && miInfoSucursal == miInfoCliente) ||
                        (groupFooterFecha.Visible == true && miInfoSucursal == miInfoFecha) ||
                        (groupFooterDocumento.Visible == true && miInfoSucursal == miInfoDocumento) ||                        
                        (groupFooterTrabajador.Visible == true && miInfoSucursal == miInfoTrabajador))                    
                        
                    {
                        // Hiding the footer here also skips the reset below, so slot 1 is not
                        // cleared by this call when the footer is suppressed.
                        this.footerSucursal.Visible = false;
                    }
                }

                // ==== Inicializacion para la proxima sucursal
                if (this.footerSucursal.Visible == true)
                {
                    
                    // Clears the branch-level totals, existence flags, computed taxes, rates and
                    // commission sums so the next branch accumulates from zero. The global
                    // discount flag and percentage, and the special IEPS total, are not among the
                    // values cleared here.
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
                    TotalSumaVendedor[1] = 0;
                    TotalSumaTrabajador[1] = 0;
                    PorcentageSumaVendedor[1] = 0;
                    PorcentageSumaTrabajador[1] = 0;                    
                }

                ///Total
                if (decimal.Parse(txtSucTotalGlobal.Text) < 0)
                {
                    // Parses the displayed branch total, so that text must be a valid decimal when
                    // this runs. A negative total is shown in red.
                    txtSucTotalGlobal.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSucTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }

                ///SubTotal
                if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0)
                {
                    // The branch subtotal is coloured the same way and must also hold parseable
                    // decimal text.
                    txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
    }
}
