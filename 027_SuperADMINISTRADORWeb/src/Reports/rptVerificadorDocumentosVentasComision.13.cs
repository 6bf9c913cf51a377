/*
 * Lays out the per-vendor group footer of an ActiveReports sales-document commission report. The
 * work is driven by slot 8 of a set of parallel arrays: tax amounts, presence flags, tax rates,
 * seller and worker sums, and an item count. When the footer formats, each tax row is shown or
 * hidden from its presence flag, and negative amounts are coloured red. Counters record how many
 * rows above each control were hidden, and the survivors are moved up to close the gaps while the
 * footer shrinks. When parameter 0 is "2", the footer is hidden if its text matches the folio
 * footer's text. Slot 8 is then cleared for the next vendor.
 */
#region " imports "
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Only when this header and the vendor footer are both visible does the Format handler do
		/// anything.
		/// </summary>
		private GroupHeader groupHeaderVendedor;
		private GroupFooter groupFooterVendedor;
		/// <summary>
		/// Vendor footer controls: lbl* controls hold captions and txt* controls hold amounts. The
		/// handler rewrites their Text, Visible, ForeColor and Location.
		/// </summary>
		private TextBox txtVenIVA;
		private TextBox lblVenIVA;
		private TextBox txtVenIEPS;
		private TextBox txtVenISRRet;
		private TextBox lblVenIEPS;
		private TextBox lblVenISRRet;
		private TextBox txtVenIVARet;
		private TextBox lblVenIVARet;
		private TextBox lblVenTotalGlobal;
		private TextBox txtVenTotalGlobal;
		private TextBox txtRegistrosVen;
		private TextBox txtSubTotalGlobalVen;
		private TextBox lblVenDescGlobal;
		private TextBox txtVenDescGlobal;
		private TextBox lblVenExento;
		private TextBox txtVenExento;
		private TextBox txtVenTasa0;
		private TextBox txtVenGravado;
		private TextBox lblVenIEPSesp;
		private TextBox txtVenIEPSesp;
		/// <summary>
		/// The folio footer and its txt/lbl controls are only read here, to build the string
		/// compared against the vendor footer.
		/// </summary>
		private GroupFooter groupFooterFolio;
		private TextBox txtCantidadVen;
		private TextBox txtFolIVA;
		private TextBox txtFolIEPS;
		private TextBox txtFolISRRet;
		private TextBox lblFolISRRet;
		private TextBox txtFolIVARet;
		private TextBox lblFolIVARet;
		private TextBox txtFolTotalGlobal;
		private TextBox txtRegistrosFol;
		private TextBox txtSubTotalGlobalFol;
		private TextBox lblFolDescGlobal;
		private TextBox txtFolDescGlobal;
		private TextBox txtFolExento;
		private TextBox txtFolTasa0;
		private TextBox txtFolGravado;
		private TextBox txtFolIEPSesp;
		private TextBox txtCantidadFol;
		private TextBox lblVenTasa0;
		private TextBox lblVenGravadoIVA;
		/// <summary>
		/// Seller and worker sums and percentages; these are blanked rather than hidden when zero.
		/// </summary>
		private TextBox txtTotVendedorVen;
		private TextBox txtTotTrabajadorVen;
		private TextBox txtPorcVendedorVen;
		private TextBox txtPorcTrabajadorVen;

		/// <summary>
		/// Only element 0 is read in this file; the value "2" turns on duplicate-footer
		/// suppression.
		/// </summary>
		private string[] _parametros;
		/// <summary>
		/// Accumulated base amounts per tax kind; the vendor footer reads and clears slot 8.
		/// </summary>
		private decimal[] TotalesExentoIva;
		private decimal[] TotalesTasa0;
		private decimal[] TotalesGravadoIva;
		private decimal[] TotalesIEPS;
		private decimal[] TotalesImpuestoLocal;
		private decimal[] TotalesISRRetenido;
		private decimal[] TotalesIVARetenido;
		private decimal[] TotalIepsGasDisel;
		/// <summary>
		/// Presence flags decide whether each tax row is shown at all, independent of whether its
		/// amount is zero.
		/// </summary>
		private Boolean[] TotalExistExentoIva;
		private Boolean[] TotalExistTasa0;
		private Boolean[] TotalExistGravadoIva;
		private Boolean[] TotalExistEIEPS;
		private Boolean[] TotalExistImpuestoLocal;
		private Boolean[] TotalExistISRRetenido;
		private Boolean[] TotalExistIVARetenido;
		private Boolean[] TotalExistDescuentoGlobal;
		/// <summary>
		/// Tax amounts shown in the value boxes, as opposed to the base amounts above.
		/// </summary>
		private decimal[] TotalesPorcGravadoIva;
		private decimal[] TotalesPorcIEPS;
		private decimal[] TotalesPorcImpuestoLocal;
		private decimal[] TotalesPorcISRRetenido;
		private decimal[] TotalesPorcIVARetenido;
		/// <summary>
		/// Tax rates printed inside the row captions.
		/// </summary>
		private decimal[] PorcentageGravadoIva;
		private decimal[] PorcentageIEPS;
		private decimal[] PorcentageImpuestoLocal;
		private decimal[] PorcentageISRRetenido;
		private decimal[] PorcentageIVARetenido;
		private decimal[] PorcentageDescuentoGlobal;
		private decimal[] TotalSumaVendedor;
		private decimal[] TotalSumaTrabajador;
		private decimal[] PorcentageSumaVendedor;
		private decimal[] PorcentageSumaTrabajador;
		/// <summary>
		/// Document or item count for the group; the footer shows slot 8 and then zeroes it.
		/// </summary>
		private Int32[] contArticulo;

		/// <summary>
		/// Each missing row bumps the counters of the rows placed below it, and each count later
		/// lifts a control by .123. The exento counter also shrinks the footer by .12 per count.
		/// </summary>
		private void groupFooterVendedor_Format(object sender, EventArgs e)
		{
            // Example trace: no global discount and no IEPS, with both retentions present. That
            // leaves contLblIEPS=1, contLblIVA=2, contLblISRRetenido=2, contLblIVARetenido=2 and
            // contLblExento=2.
            Int32 contLblIEPS = 0;
            Int32 contLblIVA = 0;
            Int32 contLblExento = 0;
            Int32 contLblIVARetenido = 0;
            Int32 contLblISRRetenido = 0;
			// Set when exento, tasa 0, a gravado that differs from the subtotal, or IEPS is shown;
			// it picks a base footer height of 0.9 instead of 0.8.
			Boolean exist_i = false;

            // If either section is hidden, nothing below runs, including the reset of slot 8.
            if (groupFooterVendedor.Visible == true && groupHeaderVendedor.Visible == true)
            {
                // The discount row sits above every other movable row, so its absence increments
                // all five counters.
                if (TotalExistDescuentoGlobal[8] == true)
                {
                    lblVenDescGlobal.Visible = true;
                    // The rate is concatenated with decimal's default ToString, which keeps the
                    // stored scale, so 5.50 prints as "5.50".
                    lblVenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8] + "%:";
                }
                else
                {
                    contLblExento++;
                    contLblIEPS++;
                    contLblIVA++;
                    contLblISRRetenido++;
                    contLblIVARetenido++;
                    lblVenDescGlobal.Visible = false;
                    txtVenDescGlobal.Visible = false;
                }

                // Exento and tasa 0 only set visibility and colour; they add to no counter because
                // nothing movable sits above them in this order.
                if (TotalExistExentoIva[8] == true)
                {
                    exist_i = true;
                    lblVenExento.Visible = true;
                    txtVenExento.Visible = true;
                    txtVenExento.Text = TotalesExentoIva[8].ToString("#,##0.00");
                    // The formatted text is parsed back to test the sign. The default number style
                    // accepts the group separators the format wrote, so "-1,250.00" becomes -1250
                    // and the text turns red.
                    if (decimal.Parse(txtVenExento.Text) < 0)
                    {
                        txtVenExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Hidden rows still get "0" as text, because these texts feed the duplicate
                    // comparison string later on.
                    txtVenExento.Text = "0";
                    txtVenExento.Visible = false;
                    lblVenExento.Visible = false;
                }

                if (TotalExistTasa0[8] == true)
                {
                    exist_i = true;
                    lblVenTasa0.Visible = true;
                    txtVenTasa0.Visible = true;
                    txtVenTasa0.Text = TotalesTasa0[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenTasa0.Text) < 0)
                    {
                        txtVenTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    lblVenTasa0.Visible = false;
                    txtVenTasa0.Text = "0";
                    txtVenTasa0.Visible = false;
                }

                // The IVA caption shows the rate with one decimal, so a rate of 16 prints as
                // "I.V.A. 16.0%:".
                if (TotalExistGravadoIva[8] == true)
                {
                    lblVenGravadoIVA.Visible = true;
                    lblVenIVA.Visible = true;
                    txtVenGravado.Visible = true;
                    lblVenIVA.Text = "I.V.A. " + PorcentageGravadoIva[8].ToString("0.0") + "%:";
                    txtVenGravado.Text = TotalesGravadoIva[8].ToString("#,##0.00");
                    // A gravado equal to the subtotal would repeat the subtotal, so its row is
                    // hidden. This hiding does not raise exist_i and moves no other row.
                    if (txtSubTotalGlobalVen.Text == txtVenGravado.Text)
                    {
                        txtVenGravado.Visible = false;
                        lblVenGravadoIVA.Visible = false;
                    }
                    else
                    {
                        exist_i = true;
                    }

                    // The IVA value is the tax amount, not the gravado base shown above it.
                    txtVenIVA.Text = TotalesPorcGravadoIva[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenIVA.Text) < 0)
                    {
                        txtVenIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Without IVA, the IVA caption, the IVA value and the gravado caption are
                    // hidden, but txtVenGravado keeps its visibility and only gets the text "0".
                    txtVenIVA.Text = "0";
                    txtVenGravado.Text = "0";
                    lblVenIVA.Visible = false;
                    txtVenIVA.Visible = false;
                    lblVenGravadoIVA.Visible = false;
                }
				///// La parte donde se realiza la suma del vendedor y trabajador
				txtTotVendedorVen.Text = "        " + TotalSumaVendedor[8].ToString("#,##0.00");
				// Both sums carry eight leading spaces, and the zero tests below compare against
				// that exact padded string. Changing the padding means changing both places.
				txtTotTrabajadorVen.Text = "        " + TotalSumaTrabajador[8].ToString("#,##0.00");
				// Percentages use one decimal, so a zero rate yields "0.0", which is then blanked.
				txtPorcVendedorVen.Text = PorcentageSumaVendedor[8].ToString("0.0");
				txtPorcTrabajadorVen.Text = PorcentageSumaTrabajador[8].ToString("0.0");

				// Zero sums and rates are shown as empty text instead of being hidden, so the
				// layout does not move.
				if (txtPorcVendedorVen.Text == "0.0")
				{
					txtPorcVendedorVen.Text = "";
				}

				if (txtPorcTrabajadorVen.Text == "0.0")
				{
					txtPorcTrabajadorVen.Text = "";
				}

				if (txtTotVendedorVen.Text == "        0.00")
				{
					txtTotVendedorVen.Text = "";
				}

				if (txtTotTrabajadorVen.Text == "        0.00")
				{
					txtTotTrabajadorVen.Text = "";
				}

                // Missing IEPS lifts the IVA, both retention rows and the exento block, but not
                // its own counter, which only the discount case raises.
                if (TotalExistEIEPS[8] == true)
                {
                    exist_i = true;
                    lblVenIEPS.Visible = true;
                    // The special IEPS row appears only for a non-zero amount; its visibility is
                    // never set to true here.
                    if (TotalIepsGasDisel[8] != 0)
                    {
                        txtVenIEPSesp.Text = TotalIepsGasDisel[8].ToString("#,##0.00");
                    }
                    else
                    {
                        lblVenIEPSesp.Visible = false;
                        txtVenIEPSesp.Visible = false;
                    }

                    // With a zero IEPS tax amount, the previous text of txtVenIEPS is left
                    // untouched.
                    if (TotalesPorcIEPS[8] != 0)
                    {
                        txtVenIEPS.Text = TotalesPorcIEPS[8].ToString("#,##0.00");
                        if (decimal.Parse(txtVenIEPS.Text) < 0)
                        {
                            txtVenIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtVenIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // IEPS absent, so the rows below it move up one step.
                    contLblExento++;
                    contLblIVA++;
                    contLblISRRetenido++;
                    contLblIVARetenido++;
                    txtVenIEPS.Text = "0";
                    lblVenIEPS.Visible = false;
                    txtVenIEPS.Visible = false;
                }

                // The rate is concatenated with default decimal formatting; the retention amount
                // uses group separators and two decimals.
                if (TotalExistISRRetenido[8] == true)
                {
                    lblVenISRRet.Visible = true;
                    lblVenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[8] + "%";
                    txtVenISRRet.Text = TotalesPorcISRRetenido[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenISRRet.Text) < 0)
                    {
                        txtVenISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Missing ISR retention lifts the IVA retention row and the exento block.
                    contLblIVARetenido++;
                    contLblExento++;
                    txtVenISRRet.Text = "0";
                    lblVenISRRet.Visible = false;
                    txtVenISRRet.Visible = false;
                }

                // Only the caption text and value are set here; the Visible properties are left as
                // they are when the retention exists.
                if (TotalExistIVARetenido[8] == true)
                {
                    lblVenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[8] + "%:";
                    txtVenIVARet.Text = TotalesPorcIVARetenido[8].ToString("#,##0.00");
                    if (decimal.Parse(txtVenIVARet.Text) < 0)
                    {
                        txtVenIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Missing IVA retention lifts only the exento block, which is the last group
                    // of rows.
                    contLblExento++;
                    txtVenIVARet.Text = "0";
                    lblVenIVARet.Visible = false;
                    txtVenIVARet.Visible = false;
                }

                //Asignación de valores al pie del vendedor
                txtRegistrosVen.Text = contArticulo[8].ToString();
                // The count is cleared right after display so the next vendor starts from zero.
                // This happens even if the footer is later hidden as a duplicate.
                contArticulo[8] = 0;

                // Each loop lifts one label/value pair by .123 per hidden row above it; with the
                // example counts, the IVA pair rises .246.
                Int32 contPos = 0;
                for (; contPos < contLblIEPS; contPos++)
                {
                    lblVenIEPS.Location = new System.Drawing.PointF(lblVenIEPS.Location.X, lblVenIEPS.Location.Y - .123F);
                    txtVenIEPS.Location = new System.Drawing.PointF(txtVenIEPS.Location.X, txtVenIEPS.Location.Y - .123F);
                }

                contPos = 0;
                for (; contPos < contLblIVA; contPos++)
                {
                    lblVenIVA.Location = new System.Drawing.PointF(lblVenIVA.Location.X, lblVenIVA.Location.Y - .123F);
                    txtVenIVA.Location = new System.Drawing.PointF(txtVenIVA.Location.X, txtVenIVA.Location.Y - .123F);
                }

                contPos = 0;
                for (; contPos < contLblISRRetenido; contPos++)
                {
                    lblVenISRRet.Location = new System.Drawing.PointF(lblVenISRRet.Location.X, lblVenISRRet.Location.Y - .123F);
                    txtVenISRRet.Location = new System.Drawing.PointF(txtVenISRRet.Location.X, txtVenISRRet.Location.Y - .123F);
                }

                contPos = 0;
                for (; contPos < contLblIVARetenido; contPos++)
                {
                    lblVenIVARet.Location = new System.Drawing.PointF(lblVenIVARet.Location.X, lblVenIVARet.Location.Y - .123F);
                    txtVenIVARet.Location = new System.Drawing.PointF(txtVenIVARet.Location.X, txtVenIVARet.Location.Y - .123F);
                }

                // The base height is chosen before the shrinking loop subtracts from it.
                if (exist_i == true)
                {
                    groupFooterVendedor.Height = 0.9F;
                }
                else
                {
                    groupFooterVendedor.Height = 0.8F;
                }

                // Each step removes .12 of height and lifts the lower block, from exento down to
                // the global total, by .123. With exist_i true and contLblExento=2, the height
                // becomes 0.9 - 0.24 = 0.66. At most four steps are possible, giving 0.42.
                contPos = 0;
                for (; contPos < contLblExento; contPos++)
                {
                    groupFooterVendedor.Height = groupFooterVendedor.Height - .12F;
                    lblVenExento.Location = new System.Drawing.PointF(lblVenExento.Location.X, lblVenExento.Location.Y - .123F);
                    txtVenExento.Location = new System.Drawing.PointF(txtVenExento.Location.X, txtVenExento.Location.Y - .123F);
                    lblVenTasa0.Location = new System.Drawing.PointF(lblVenTasa0.Location.X, lblVenTasa0.Location.Y - .123F);
                    txtVenTasa0.Location = new System.Drawing.PointF(txtVenTasa0.Location.X, txtVenTasa0.Location.Y - .123F);
                    lblVenGravadoIVA.Location = new System.Drawing.PointF(lblVenGravadoIVA.Location.X, lblVenGravadoIVA.Location.Y - .123F);
                    txtVenGravado.Location = new System.Drawing.PointF(txtVenGravado.Location.X, txtVenGravado.Location.Y - .123F);
                    lblVenIEPSesp.Location = new System.Drawing.PointF(lblVenIEPSesp.Location.X, lblVenIEPSesp.Location.Y - .123F);
                    txtVenIEPSesp.Location = new System.Drawing.PointF(txtVenIEPSesp.Location.X, txtVenIEPSesp.Location.Y - .123F);
                    lblVenTotalGlobal.Location = new System.Drawing.PointF(lblVenTotalGlobal.Location.X, lblVenTotalGlobal.Location.Y - .123F);
                    txtVenTotalGlobal.Location = new System.Drawing.PointF(txtVenTotalGlobal.Location.X, txtVenTotalGlobal.Location.Y - .123F);
                }

				// Under parameter "2", a vendor footer identical to the folio footer just printed
				// is suppressed.
				if (_parametros[0] == "2")
				{
					String datos_folio;
					String datos_vendedor;

					// All amounts, the count and the variable captions are joined without
					// separators; only exact text equality is tested.
					datos_vendedor = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text +
						txtSubTotalGlobalVen.Text + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text +
						txtVenIVARet.Text + txtVenTotalGlobal.Text + txtRegistrosVen.Text + txtCantidadVen.Text + lblVenDescGlobal.Text +
						lblVenISRRet.Text + lblVenIVARet.Text;

					datos_folio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text +
						txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text +
						txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text +
						lblFolISRRet.Text + lblFolIVARet.Text;

					// The comparison counts only while the folio footer itself is visible.
					if (groupFooterFolio.Visible == true && datos_vendedor == datos_folio)
					{
						groupFooterVendedor.Visible = false;
					}
				}

                // Slot 8 is cleared only when the footer stays visible; a footer hidden as a
                // duplicate leaves its values in place. The global discount flag, the discount
                // rate and the IEPS gas/diesel total are not among the values cleared here.
                if (groupFooterVendedor.Visible == true)
                {
                    TotalesExentoIva[8] = 0;
                    TotalesTasa0[8] = 0;
                    TotalesGravadoIva[8] = 0;
                    TotalesIEPS[8] = 0;
                    TotalesImpuestoLocal[8] = 0;
                    TotalesISRRetenido[8] = 0;
                    TotalesIVARetenido[8] = 0;
                    TotalExistExentoIva[8] = false;
                    TotalExistTasa0[8] = false;
                    TotalExistGravadoIva[8] = false;
                    TotalExistEIEPS[8] = false;
                    TotalExistImpuestoLocal[8] = false;
                    TotalExistISRRetenido[8] = false;
                    TotalExistIVARetenido[8] = false;
                    TotalesPorcGravadoIva[8] = 0;
                    TotalesPorcIEPS[8] = 0;
                    TotalesPorcImpuestoLocal[8] = 0;
                    TotalesPorcISRRetenido[8] = 0;
                    TotalesPorcIVARetenido[8] = 0;
                    PorcentageGravadoIva[8] = 0;
                    PorcentageIEPS[8] = 0;
                    PorcentageImpuestoLocal[8] = 0;
                    PorcentageISRRetenido[8] = 0;
                    PorcentageIVARetenido[8] = 0;
					TotalSumaVendedor[8] = 0;
					TotalSumaTrabajador[8] = 0;
					PorcentageSumaVendedor[8] = 0;
					PorcentageSumaTrabajador[8] = 0;
                }

                //Formateo de numeros negativos en rojo
                if (txtVenTotalGlobal.Text != null && txtVenTotalGlobal.Text != "")
                    if (decimal.Parse(txtVenTotalGlobal.Text) < 0)
                    {
                        // Total and subtotal are not assigned in this handler; their colour
                        // follows whatever text they hold when the footer formats.
                        txtVenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }

                // Empty text is skipped because decimal.Parse throws FormatException on it. Each
                // else pairs with the inner if, so empty text leaves the colour unchanged.
                if (txtSubTotalGlobalVen.Text != null && txtSubTotalGlobalVen.Text != "")
                    if (decimal.Parse(txtSubTotalGlobalVen.Text) < 0)
                    {
                        txtSubTotalGlobalVen.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalVen.ForeColor = System.Drawing.Color.Black;
                    }

                // The tax values are checked again here. Hidden rows hold "0" and turn black,
                // while an IEPS text left from earlier is coloured by its own sign.
                if (txtVenIVA.Text != null && txtVenIVA.Text != "")
                    if (decimal.Parse(txtVenIVA.Text) < 0)
                    {
                        txtVenIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenIVA.ForeColor = System.Drawing.Color.Black;
                    }

                if (txtVenIEPS.Text != null && txtVenIEPS.Text != "")
                    if (decimal.Parse(txtVenIEPS.Text) < 0)
                    {
                        txtVenIEPS.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenIEPS.ForeColor = System.Drawing.Color.Black;
                    }

                if (txtVenISRRet.Text != null && txtVenISRRet.Text != "")
                    if (decimal.Parse(txtVenISRRet.Text) < 0)
                    {
                        txtVenISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenISRRet.ForeColor = System.Drawing.Color.Black;
                    }

                if (txtVenIVARet.Text != null && txtVenIVARet.Text != "")
                    if (decimal.Parse(txtVenIVARet.Text) < 0)
                    {
                        txtVenIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtVenIVARet.ForeColor = System.Drawing.Color.Black;
                    }
            }
		}
	}
}
