/*
 * Format handlers for a report's invoice group and folio group footer. The footer reads the folio
 * totals held in slot 4 of the class's total and flag arrays and writes them into labels and text
 * boxes. It hides each tax row that does not apply and moves the rows below it up to close the
 * gap. After display it clears slot 4, so that slot must hold the current folio's sums before this
 * footer formats and starts from zero for the next folio.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentasComision.
	/// </summary>
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Shows textBox1 only when its text has something besides whitespace; a blank or
        /// space-only value hides it.
        /// </summary>
        private void groupFactura_Format(object sender, System.EventArgs e)
        {
            if (textBox1.Text.Trim() != "")
            {
                textBox1.Visible = true;
            }
            else
            {
                textBox1.Visible = false;
            }
        }

		private void groupFooterFolio_Format(object sender, System.EventArgs e)
		{
			
			// Each counter holds how many hidden rows sit above that tax line, so the line can be
			// lifted by that many row heights. TotalPosiciones counts every hidden row; it shrinks
			// the footer and lifts the rows listed in the last loop.
			int CantidadPosicionesIEPS = 0;
			int CantidadPosicionesIVA = 0;
			int CantidadPosicionesISRRet = 0;			
			int CantidadPosicionesIVARet = 0;
			int TotalPosiciones = 0;
			
			bool ExistImpuestoFolio = false;
			
			// Nothing is filled, moved or reset unless both the folio header and footer are
			// visible.
			if (groupFooterFolio.Visible == true && groupHeaderFolio.Visible == true)
			{
				if (TotalExistDescuentoGlobal[4] == true)
				{
					lblFolDescGlobal.Visible = true;
					lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[4].ToString() + "%:";
				}
				else
				{
					// With no global discount, the empty discount row sits above every tax line,
					// so all four counters and the total grow by one.
					CantidadPosicionesIEPS = CantidadPosicionesIEPS + 1;
					CantidadPosicionesIVA = CantidadPosicionesIVA + 1;
					CantidadPosicionesISRRet = CantidadPosicionesISRRet + 1;			
					CantidadPosicionesIVARet = CantidadPosicionesIVARet + 1;
					TotalPosiciones = TotalPosiciones + 1;
					
					lblFolDescGlobal.Visible = false;
					txtFolDescGlobal.Visible = false;
				}
				
				if (TotalExistExentoIva[4] == true)
				{	
					ExistImpuestoFolio = true;
					lblFolExento.Visible = true;
					txtFolExento.Visible = true;
					
					txtFolExento.Text = TotalesExentoIva[4].ToString("#,##0.00");
					
					// The sign is read back from the formatted text, so colouring follows the
					// rounded two-decimal value; negatives show in red.
					if (Decimal.Parse(txtFolExento.Text) < new decimal(0))
					{
						txtFolExento.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtFolExento.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					txtFolExento.Text = "0";
					txtFolExento.Visible = false;
					lblFolExento.Visible = false;
				}
				
				if (TotalExistTasa0[4] == true)
				{
					ExistImpuestoFolio = true;
					lblFolTasa0.Visible = true;
					txtFolTasa0.Visible = true;
					
					txtFolTasa0.Text = TotalesTasa0[4].ToString("#,##0.00");
					
					if (Decimal.Parse(txtFolTasa0.Text) < new decimal(0))
					{
						txtFolTasa0.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtFolTasa0.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					lblFolTasa0.Visible = false;
					txtFolTasa0.Text = "0";
					txtFolTasa0.Visible = false;
				}
				
				if (TotalExistGravadoIva[4] == true)
				{
					lblFolGravadoIVA.Visible = true;
					
					lblFolIVA.Visible = true;
					txtFolGravado.Visible = true;
					
					lblFolIVA.Text = "I.V.A. " + PorcentageGravadoIva[4].ToString("0.0") + "%:";
					txtFolGravado.Text =  TotalesGravadoIva[4].ToString("#,##0.00");
					
					// Compares the formatted strings, so a taxed base equal to the subtotal, such
					// as "1,000.00" and "1,000.00", hides the base row as a repeat. In that case
					// this block does not set ExistImpuestoFolio.
					if (txtSubTotalGlobalFol.Text == txtFolGravado.Text)
					{
						txtFolGravado.Visible = false;
						lblFolGravadoIVA.Visible = false;
					}
					else
					{
						ExistImpuestoFolio = true;
					}
										
					txtFolIVA.Text = TotalesPorcGravadoIva[4].ToString("#,##0.00");
					
					if (Decimal.Parse(txtFolIVA.Text) < new decimal(0))
					{
						txtFolIVA.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtFolIVA.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					txtFolIVA.Text = "0";
					txtFolGravado.Text = "0";
					
					lblFolIVA.Visible = false;
					txtFolIVA.Visible = false;
					lblFolGravadoIVA.Visible = false;
				}
				
				
								
					// The eight leading spaces are part of the value and must match the "
					// 0.00" checks below, or zero totals would no longer be blanked.
					txtTotVendedorFol.Text = "        " + TotalSumaVendedor[4].ToString("#,##0.00");
					txtTotTrabajadorFol.Text = "        " + TotalSumaTrabajador[4].ToString("#,##0.00");
					
					// Share of the subtotal as a percentage: 150 over a subtotal of "1,000.00"
					// gives 15.0. When the sum is zero, the text box keeps whatever text it
					// already had.
					if (TotalSumaVendedor[4] != new decimal(0))
						txtPorcVendedorFol.Text = (TotalSumaVendedor[4] / Decimal.Parse(txtSubTotalGlobalFol.Text) * 100).ToString("0.0");
					
					if (TotalSumaTrabajador[4] != new decimal(0))
						txtPorcTrabajadorFol.Text = (TotalSumaTrabajador[4] / Decimal.Parse(txtSubTotalGlobalFol.Text) * 100).ToString("0.0");
				
					
					// A percentage that rounds to 0.0 is shown as empty rather than as zero.
					if (txtPorcVendedorFol.Text == "0.0")
					{
						txtPorcVendedorFol.Text = "";
					}
					
					if (txtPorcTrabajadorFol.Text == "0.0" || txtPorcTrabajadorFol.Text == null)
					{
						txtPorcTrabajadorFol.Text = "";
					}
					
					// Zero commission totals are blanked, matched against the same padded format
					// written above.
					if (txtTotVendedorFol.Text == "        0.00")
					{
						txtTotVendedorFol.Text = "";
					}
					
					if (txtTotTrabajadorFol.Text == "        0.00")
					{
						txtTotTrabajadorFol.Text = "";
					}
					
				if (TotalExistEIEPS[4] == true)
				{
					ExistImpuestoFolio = true;
					lblFolIEPS.Visible = true;
					
					// The special IEPS row shows only for a nonzero amount. Otherwise its label
					// and value are hidden, but no row count changes.
					if (TotalIepsGasDisel[4] != new decimal(0))
					{
						txtFolIEPSesp.Text = TotalIepsGasDisel[4].ToString("#,##0.00");
					}
					else
					{
						lblFolIEPSesp.Visible = false;
						txtFolIEPSesp.Visible = false;
					}
					
					if (TotalesPorcIEPS[4] != new decimal(0))
					{
						txtFolIEPS.Text = TotalesPorcIEPS[4].ToString("#,##0.00");
                        if (Decimal.Parse(txtFolIEPS.Text) < new decimal(0))
                        {
                            txtFolIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtFolIEPS.ForeColor = System.Drawing.Color.Black;
                        }
					}
				}
				else
				{
					// A missing IEPS row frees a slot above the IVA, ISR retained and IVA retained
					// lines, but not above IEPS itself.
					CantidadPosicionesIVA = CantidadPosicionesIVA + 1;
					CantidadPosicionesISRRet = CantidadPosicionesISRRet + 1;			
					CantidadPosicionesIVARet = CantidadPosicionesIVARet + 1;
					TotalPosiciones = TotalPosiciones + 1;
					
					txtFolIEPS.Text = "0";
					lblFolIEPS.Visible = false;
					txtFolIEPS.Visible = false;
				}
				
				if (TotalExistISRRetenido[4] == true)
				{
					lblFolISRRet.Visible = true;
					lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[4].ToString() + "%:";
					
					txtFolISRRet.Text = TotalesPorcISRRetenido[4].ToString("#,##0.00");
					
					if (Decimal.Parse(txtFolISRRet.Text) < new decimal(0))
					{
						txtFolISRRet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtFolISRRet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// A missing ISR retained row only lifts the IVA retained line below it.
					CantidadPosicionesIVARet = CantidadPosicionesIVARet + 1;
					TotalPosiciones = TotalPosiciones + 1;			
					
					txtFolISRRet.Text = "0";
					lblFolISRRet.Visible = false;
					txtFolISRRet.Visible = false;
				}
				
				if (TotalExistIVARetenido[4] == true)
				{
					lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[4].ToString() + "%:";
					
					txtFolIVARet.Text = TotalesPorcIVARetenido[4].ToString("#,##0.00");
					
					if (Decimal.Parse(txtFolIVARet.Text) < new decimal(0))
					{
						txtFolIVARet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtFolIVARet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// IVA retained is the last tax line, so its absence only adds to the total
					// that shrinks the footer.
					TotalPosiciones = TotalPosiciones + 1;						
					
					txtFolIVARet.Text = "0";
					lblFolIVARet.Visible = false;
					txtFolIVARet.Visible = false;
				}
				
				
				
				// es el ajuste de los impuestos del footer de grupo por si existe o no
				for (int Contador = 0; Contador < CantidadPosicionesIEPS ; Contador++)
				{
					// Each pass moves the control up 0.123 from where it stands now, so the shift
					// is relative to its current Location, not to its designed position.
					lblFolIEPS.Location = new System.Drawing.PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.123F);
					txtFolIEPS.Location = new System.Drawing.PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.123F);
				}
				
				for (int Contador = 0; Contador < CantidadPosicionesIVA ; Contador++)
				{
					lblFolIVA.Location = new System.Drawing.PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.123F);
					txtFolIVA.Location = new System.Drawing.PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.123F);
				}
				
				for (int Contador = 0; Contador < CantidadPosicionesISRRet ; Contador++)
				{
					lblFolISRRet.Location = new System.Drawing.PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.123F);
					txtFolISRRet.Location = new System.Drawing.PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.123F);
				}
				
				for (int Contador = 0; Contador < CantidadPosicionesIVARet ; Contador++)
				{
					lblFolIVARet.Location = new System.Drawing.PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.123F);
					txtFolIVARet.Location = new System.Drawing.PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.123F);
				}
				
				// Base height is 0.9 when any tax amount is shown and 0.8 otherwise, before
				// subtracting space for hidden rows.
				if (ExistImpuestoFolio == true)
				{
					groupFooterFolio.Height = 0.9F;
				}
				else
				{
					groupFooterFolio.Height = 0.8F;
				}
				// Example: with no discount and no IEPS, TotalPosiciones is 2, so a 0.9 footer
				// ends at 0.66 and the exempt, rate 0, base, special IEPS and total rows each rise
				// 0.246.
				for (int Contador = 0; Contador < TotalPosiciones ; Contador++)
				{
					groupFooterFolio.Height = groupFooterFolio.Height - 0.12F;					
					
					lblFolExento.Location = new System.Drawing.PointF(lblFolExento.Location.X, lblFolExento.Location.Y - 0.123F);
					txtFolExento.Location = new System.Drawing.PointF(txtFolExento.Location.X, txtFolExento.Location.Y - 0.123F);

					lblFolTasa0.Location = new System.Drawing.PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - 0.123F);
					txtFolTasa0.Location = new System.Drawing.PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - 0.123F);
							
					lblFolGravadoIVA.Location = new System.Drawing.PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - 0.123F);
					txtFolGravado.Location = new System.Drawing.PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - 0.123F);
					
					lblFolIEPSesp.Location = new System.Drawing.PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - 0.123F);
					txtFolIEPSesp.Location = new System.Drawing.PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - 0.123F);
					
					lblFolTotalGlobal.Location = new System.Drawing.PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.123F);
					txtFolTotalGlobal.Location = new System.Drawing.PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.123F);
				}
				
				
				// Clears every slot-4 accumulator, flag and rate after the values are written
				// above, so the next folio's totals do not include this one's.
				if (groupFooterFolio.Visible == true)
				{				
					TotalesExentoIva[4] = 0;
					TotalesTasa0[4] = 0;
					TotalesGravadoIva[4] = 0;
					TotalesIEPS[4] = 0;
					TotalesImpuestoLocal[4] = 0;
					TotalesISRRetenido[4] = 0;
					TotalesIVARetenido[4] = 0;
					
					TotalExistExentoIva[4] = false;
					TotalExistTasa0[4] = false;
					TotalExistGravadoIva[4] = false;
					TotalExistEIEPS[4] = false;
					TotalExistImpuestoLocal[4] = false;
					TotalExistISRRetenido[4] = false;
					TotalExistIVARetenido[4] = false;

					TotalesPorcGravadoIva[4] = 0;
					TotalesPorcIEPS[4] = 0;
					TotalesPorcImpuestoLocal[4] = 0;
					TotalesPorcISRRetenido[4] = 0;
					TotalesPorcIVARetenido[4] = 0;
						
					PorcentageGravadoIva[4] = 0;
					PorcentageIEPS[4] = 0;
					PorcentageImpuestoLocal [4]= 0;
					PorcentageISRRetenido[4] = 0;
					PorcentageIVARetenido[4] = 0;
					
					TotalSumaVendedor[4] = 0;
					TotalSumaTrabajador[4] = 0;
					
					PorcentageSumaVendedor[4] = 0;
					PorcentageSumaTrabajador[4] = 0;
				}
				
				// Total and subtotal are parsed from their current text, so both must hold a valid
				// number when this footer formats, or Decimal.Parse throws.
				if (Decimal.Parse(txtFolTotalGlobal.Text) < new decimal(0))
				{
					txtFolTotalGlobal.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					txtFolTotalGlobal.ForeColor = System.Drawing.Color.Black;
				}
				
				if (Decimal.Parse(txtSubTotalGlobalFol.Text) < new decimal(0))
				{
					txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Black;
				}
				
			}
		}

	}
}
