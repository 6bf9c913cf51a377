/*
 * Formats the footer of the per-user group in a resumed sales verification report built on
 * ActiveReports. When that group's header and footer are both visible, it fills each tax row from
 * the values in slot 13 of the report's total arrays, and it shows or hides each label and value
 * pair. It colors negative amounts red and moves lower controls up to close the gaps left by
 * hidden rows. It then compares the footer's combined text with the folio footer and the payments
 * footer to hide a duplicate, and clears slot 13 when the credit/cash footer is visible.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System;
	
	/// <summary>
	/// IntelliSense and code completion only partially works with event
	/// handlers. If IntelliSense does not work for an event handler's
	/// parameters, temporarily remove the event handler and add it back
	/// after all parameter types are known.
	/// </summary>
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
	    /// <summary>
	    /// Layout depends on counters that record how many hidden rows sit above a given control.
	    /// Later loops move that control up 0.155 for each count, so each else branch must
	    /// increment exactly the counters of the rows below the row it hides.
	    /// </summary>
	    private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
	    {
	        // Example: with no global discount and no IEPS, ocultarIVASubTotal reaches 2, so the
	        // IVA label and value move up 2 × 0.155 = 0.31.
	        int ocultarIEPSSubTotal = 0;
	        int ocultarIVASubTotal = 0;
	        int ocultarISRSubTotal = 0;
	        int ocultarIVARetSubTotal = 0;
	        int ocultarExento = 0;
	        int ocultarTasa0 = 0;
            int ocultarIEPSTotal = 0;
            // Set true when the exempt, zero-rate, IEPS or differing taxed-base row is shown. It
            // picks a base footer height of 1.1 instead of 1.0.
            bool MostrarNuevoTotalFooter = false;

	        // If either band is hidden, nothing in this footer is filled, moved or reset.
	        if (this.groupHeaderUsuarioElabora.Visible && this.groupFooterUsuarioElabora.Visible)
	        {
                // A 5 percent discount produces the label "Descuento Global 5.00%:". The discount
                // value box is not made visible here, so it keeps whatever visibility it already
                // has.
                if (TotalExistDescuentoGlobal[13])
                {
                    lblUsuDescGlobal.Visible = true;
                    lblUsuDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[13].ToString("#,##0.00") + "%:";
                    
                }
                else
                {

                    // Hiding the discount row shifts every row below it, so all seven counters go
                    // up by one.
                    ocultarIEPSSubTotal++;
                    ocultarIVASubTotal++;
                    ocultarISRSubTotal++;
                    ocultarIVARetSubTotal++;
                    ocultarTasa0++;
                    ocultarExento++;
                    ocultarIEPSTotal++;

                    

                    lblUsuDescGlobal.Visible = false;
                    txtUsuDescGlobal.Visible = false;
                    textBox174.Visible = false;


                }
					

					 // The exempt row is shown only when slot 13 records an exempt amount.
					 // Otherwise its text becomes "0" and both controls are hidden.
					 if(this.TotalExistExentoIva[13])
					{
                        MostrarNuevoTotalFooter = true;
						this.lblUsuExento.Visible=true;
						this.txtUsuExento.Visible = true;
						this.txtUsuExento.Text = this.TotalesExentoIva[13].ToString("#,##0.00");
							// The sign test parses the already formatted text back to a decimal
							// under the current culture, which accepts the group separators that
							// "#,##0.00" inserts.
							if(decimal.Parse(this.txtUsuExento.Text)<0)
							{
							 this.txtUsuExento.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuExento.ForeColor = System.Drawing.Color.Black;
							}
					}
					else
					{
						this.txtUsuExento.Text = "0";
						this.txtUsuExento.Visible = false;
						this.lblUsuExento.Visible=false;
					
					}
						
					if(this.TotalExistTasa0[13])
					{
					 MostrarNuevoTotalFooter=true;
					 this.lblUsuTasa0.Visible=true;
					 this.txtUsuTasa0.Visible = true;
					  this.txtUsuTasa0.Text = this.TotalesTasa0[13].ToString("#,##0.00");
							if(decimal.Parse(this.txtUsuTasa0.Text)<0)
							{
							 this.txtUsuTasa0.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuTasa0.ForeColor = System.Drawing.Color.Black;
							}
					}
					else
					{
					 this.lblUsuTasa0.Visible=false;
					 this.txtUsuTasa0.Text = "0";
					 this.txtUsuTasa0.Visible = false;
					}	
						
					// The IVA label formats the rate with "0.00", so a rate of 16 gives "I.V.A.
					// 16.00%:".
					if(this.TotalExistGravadoIva[13])
					{
					 this.lblUsuGravadoIVA.Visible=true;
					 this.lblUsuIVA.Visible=true;
					 this.txtUsuGravado.Visible = true;
					this.lblUsuIVA.Text="I.V.A. "+this.PorcentageGravadoIva[13].ToString("0.00")+"%:";
					this.txtUsuGravado.Text = this.TotalesGravadoIva[13].ToString("#,##0.00");
						// The formatted strings are compared, not the numbers. When the taxed base
						// prints exactly like the subtotal, the base row is hidden and does not
						// count toward the taller footer height.
						if(this.txtSubTotalGlobalUsu.Text == this.txtUsuGravado.Text )
						{
						 this.txtUsuGravado.Visible = false;
						 this.lblUsuGravadoIVA.Visible = false;
						}
						else
						{
                            MostrarNuevoTotalFooter = true;
						}
						
					this.txtUsuIVA.Text = this.TotalesPorcGravadoIva[13].ToString("#,##0.00");

						if(decimal.Parse(this.txtUsuIVA.Text)<0)
						{
						 this.txtUsuIVA.ForeColor = System.Drawing.Color.Red;
						}
						else
						{
						 this.txtUsuIVA.ForeColor = System.Drawing.Color.Black;
						}
					}
					else
					{
					 // The hidden IVA row increments no counter, so the rows below it keep their
					 // positions.
					 this.txtUsuIVA.Text = "0";
					 this.txtUsuGravado.Text="0";
					 this.lblUsuIVA.Visible=false;
					 this.txtUsuIVA.Visible = false;
					this.lblUsuGravadoIVA.Visible=false;
					} 
			
					// When IEPS exists, the label is always shown. The special IEPS amount and the
					// IEPS value are filled only when their totals are nonzero.
					if(this.TotalExistEIEPS[13])
					{
					 MostrarNuevoTotalFooter=true;
					 
					 this.lblUsuIEPS.Visible=true;
                        // When this total is zero, the special IEPS label and box are hidden
                        // instead of showing zero.
                        if (this.TotalIepsGasDisel[13] != 0)
                        {
                         this.txtUsuIEPSesp.Text = this.TotalIepsGasDisel[13].ToString("#,##0.00");
                        }
                        else
                        {
                        this.lblUsuIEPSesp.Visible=false; 
                        this.txtUsuIEPSesp.Visible = false;
                        }

                        // When the IEPS total is zero, txtUsuIEPS keeps its previous text, and its
                        // visibility is not set in this branch.
                        if (this.TotalesPorcIEPS[13] != 0)
                        {
						 this.txtUsuIEPS.Text = this.TotalesPorcIEPS[13].ToString("#,##0.00");
						
							if(decimal.Parse(this.txtUsuIEPS.Text)<0)
							{
							 this.txtUsuIEPS.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuIEPS.ForeColor = System.Drawing.Color.Black;
							}
						}
					}
					else
					{
				
						// The IEPS row is the one being removed, so ocultarIEPSSubTotal is left
						// alone and only the counters for rows below IEPS go up.
						ocultarIVASubTotal++;
						ocultarISRSubTotal++;
						ocultarIVARetSubTotal++;
						ocultarTasa0++;
						ocultarExento++;
						ocultarIEPSTotal++;
						this.txtUsuIEPS.Text = "0";
						this.lblUsuIEPS.Visible=false;
						this.txtUsuIEPS.Visible = false;
                        this.textBox175.Visible = false;
					}	
				
					// The ISR percentage uses a plain ToString() with no format, so it prints with
					// as many decimals as the value carries.
					if(this.TotalExistISRRetenido[13])
					{					
						 this.lblUsuISRRet.Visible=true;
						 this.lblUsuISRRet.Text="ISR Retenido "+this.PorcentageISRRetenido[13].ToString()+"%:";
						 this.txtUsuISRRet.Text = this.TotalesPorcISRRetenido[13].ToString("#,##0.00");
							if(decimal.Parse(this.txtUsuISRRet.Text)<0)
							{
							 this.txtUsuISRRet.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuISRRet.ForeColor = System.Drawing.Color.Black;
							}
					}
					else
					{
						// A missing ISR retention moves up the IVA retention row and the bottom
						// block.
						ocultarIVARetSubTotal++;
						ocultarIEPSTotal++;
						this.txtUsuISRRet.Text = "0";
						this.lblUsuISRRet.Visible=false;
						this.txtUsuISRRet.Visible = false;
                        this.textBox176.Visible = false;
					}
					
					// Unlike the ISR branch, this branch does not set the IVA retention label
					// visible. It relies on the label's existing visibility.
					if(this.TotalExistIVARetenido[13])
					{
						 this.lblUsuIVARet.Text="IVA Retenido "+this.PorcentageIVARetenido[13].ToString()+"%:";
						 this.txtUsuIVARet.Text = this.TotalesPorcIVARetenido[13].ToString("#,##0.00");
							if(decimal.Parse(this.txtUsuIVARet.Text)<0)
							{
							 this.txtUsuIVARet.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuIVARet.ForeColor = System.Drawing.Color.Black;
							}
					}
					else
					{
						// Only the bottom block sits below IVA retention, so only ocultarIEPSTotal
						// goes up.
						ocultarIEPSTotal++;
						this.txtUsuIVARet.Text = "0";
						this.lblUsuIVARet.Visible=false;
						this.txtUsuIVARet.Visible = false;
                        this.textBox177.Visible = false;
					}
			
			
				// The count is shown first and then slot 13 is zeroed, so the next group starts
				// counting from zero.
				this.txtRegistrosUsu.Text= this.contArticulo[13].ToString();
			    this.contArticulo[13] =0;

					 // Each loop subtracts from the control's current position rather than from a
					 // fixed origin, so the moves made by successive loops add up.
					 for(int i = 0; i<ocultarIEPSSubTotal;i++)
					   {
					  
							this.lblUsuIEPS.Location = new System.Drawing.PointF(this.lblUsuIEPS.Location.X, this.lblUsuIEPS.Location.Y-0.155f);
							this.txtUsuIEPS.Location = new System.Drawing.PointF(this.txtUsuIEPS.Location.X, this.txtUsuIEPS.Location.Y-0.155f);
					  
					   }
					 for(int i = 0; i<ocultarIVASubTotal;i++)
					   {
					  
							this.lblUsuIVA.Location = new System.Drawing.PointF(this.lblUsuIVA.Location.X, this.lblUsuIVA.Location.Y-0.155f);
							this.txtUsuIVA.Location = new System.Drawing.PointF(this.txtUsuIVA.Location.X, this.txtUsuIVA.Location.Y-0.155f);
							this.textBox172.Location = new System.Drawing.PointF(this.textBox172.Location.X, this.textBox172.Location.Y-0.155f);
					  
					   }
					 for(int i = 0; i<ocultarISRSubTotal;i++)
					   {
					  
							this.lblUsuISRRet.Location = new System.Drawing.PointF(this.lblUsuISRRet.Location.X, this.lblUsuISRRet.Location.Y-0.155f);
							this.txtUsuISRRet.Location = new System.Drawing.PointF(this.txtUsuISRRet.Location.X, this.txtUsuISRRet.Location.Y-0.155f);
					  
					   } 
					for(int i = 0; i<ocultarIVARetSubTotal;i++)
					   {
					  
							this.lblUsuIVARet.Location = new System.Drawing.PointF(this.lblUsuIVARet.Location.X, this.lblUsuIVARet.Location.Y-0.155f);
							this.txtUsuIVARet.Location = new System.Drawing.PointF(this.txtUsuIVARet.Location.X, this.txtUsuIVARet.Location.Y-0.155f);
					  
					   } 
                           // The base height must be set before the loop below, because that loop
                           // subtracts from whatever height is in place.
                           if (MostrarNuevoTotalFooter)
                           {
                               this.groupFooterUsuarioElabora.Height = 1.1f;
                           }
                           else
                           {
                               this.groupFooterUsuarioElabora.Height = 1.0f; 
                           }

					 // Each hidden row takes 0.12 off the height and moves the bottom block up
					 // 0.155. Example: with no discount, IEPS, ISR or IVA retention, the count is
					 // 4, so a 1.0 footer becomes 0.52 and the block rises 0.62.
					 for(int i = 0; i<ocultarIEPSTotal;i++)
					   {
                           this.groupFooterUsuarioElabora.Height = this.groupFooterUsuarioElabora.Height - 0.12f; 
					  
                            this.lblUsuExento.Location = new System.Drawing.PointF(this.lblUsuExento.Location.X, this.lblUsuExento.Location.Y - 0.155f);
                            this.txtUsuExento.Location = new System.Drawing.PointF(this.txtUsuExento.Location.X, this.txtUsuExento.Location.Y - 0.155f);
                            
						   this.lblUsuTasa0.Location = new System.Drawing.PointF(this.lblUsuTasa0.Location.X, this.lblUsuTasa0.Location.Y-0.155f);
							this.txtUsuTasa0.Location = new System.Drawing.PointF(this.txtUsuTasa0.Location.X, this.txtUsuTasa0.Location.Y-0.155f);


							this.lblUsuGravadoIVA.Location = new System.Drawing.PointF(this.lblUsuGravadoIVA.Location.X, this.lblUsuGravadoIVA.Location.Y - 0.155f);
							this.txtUsuGravado.Location = new System.Drawing.PointF(this.txtUsuGravado.Location.X, this.txtUsuGravado.Location.Y - 0.155f);
                            
						    this.lblUsuIEPSesp.Location = new System.Drawing.PointF(this.lblUsuIEPSesp.Location.X, this.lblUsuIEPSesp.Location.Y-0.155f);
							this.txtUsuIEPSesp.Location = new System.Drawing.PointF(this.txtUsuIEPSesp.Location.X, this.txtUsuIEPSesp.Location.Y-0.155f);

						    this.lblUsuTotalGlobal.Location = new System.Drawing.PointF(this.lblUsuTotalGlobal.Location.X, this.lblUsuTotalGlobal.Location.Y-0.155f);
							this.txtUsuTotalGlobal.Location = new System.Drawing.PointF(this.txtUsuTotalGlobal.Location.X, this.txtUsuTotalGlobal.Location.Y-0.155f);
                            this.textBox173.Location = new System.Drawing.PointF(this.textBox173.Location.X, this.textBox173.Location.Y - 0.155f);

					  
					   }
                       // All of this footer's displayed values and labels are joined into one
                       // string so it can be compared whole against the other group footers.
                       string totalFooterUsuarioVentaElabora = txtUsuExento.Text + txtUsuTasa0.Text + txtUsuGravado.Text + txtUsuIEPSesp.Text
                           + txtSubTotalGlobalUsu.Text + txtUsuDescGlobal.Text + txtUsuIEPS.Text + txtUsuIVA.Text + txtUsuISRRet.Text + txtUsuIVARet.Text + txtUsuTotalGlobal.Text
                           + txtRegistrosUsu.Text + txtCantidadUsu.Text + lblUsuDescGlobal.Text + lblUsuISRRet.Text + lblUsuIVARet.Text;

                       string totalFooterVentaPagadas = txtPagExento.Text + txtPagTasa0.Text + txtPagGravado.Text + txtPagIEPSesp.Text
                           + txtSubTotalGlobalPag.Text + txtPagDescGlobal.Text + txtPagIEPS.Text + txtPagIVA.Text + txtPagISRRet.Text + txtPagIVARet.Text + txtPagTotalGlobal.Text
                           + txtRegistrosPag.Text + txtCantidadPag.Text + lblPagDescGlobal.Text + lblPagISRRet.Text + lblPagIVARet.Text;

                       string totalFooterVentaFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text
                           + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text
                           + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                       // If the visible folio footer or credit/cash footer shows identical text,
                       // this footer is hidden so the same totals do not print twice.
                       if ((this.groupFooterFolio.Visible && totalFooterUsuarioVentaElabora == totalFooterVentaFolio) || (this.groupFooterCrediContado.Visible && totalFooterVentaPagadas == totalFooterUsuarioVentaElabora))
                       {
                           this.groupFooterUsuarioElabora.Visible = false;
                       }

                       // The slot 13 totals, flags and percentages are cleared only while the
                       // credit/cash footer is visible. Otherwise they carry into the next format
                       // of this footer.
                       if (groupFooterCrediContado.Visible == true)
                       {
                           this.TotalesExentoIva[13] = 0;
                           this.TotalesTasa0[13] = 0;
                           this.TotalesGravadoIva[13] = 0;
                           this.TotalesIEPS[13] = 0;
                           this.TotalesImpuestoLocal[13] = 0;
                           this.TotalesISRRetenido[13] = 0;
                           this.TotalesIVARetenido[13] = 0;
                           this.TotalExistExentoIva[13] = false;
                           this.TotalExistTasa0[13] = false;
                           this.TotalExistGravadoIva[13] = false;
                           this.TotalExistEIEPS[13] = false;
                           this.TotalExistImpuestoLocal[13] = false;
                           this.TotalExistISRRetenido[13] = false;
                           this.TotalExistIVARetenido[13] = false;
                           this.TotalesPorcGravadoIva[13] = 0;
                           this.TotalesPorcIEPS[13] = 0;
                           this.TotalesPorcImpuestoLocal[13] = 0;
                           this.TotalesPorcISRRetenido[13] = 0;
                           this.TotalesPorcIVARetenido[13] = 0;
                           this.PorcentageGravadoIva[13] = 0;
                           this.PorcentageIEPS[13] = 0;
                           this.PorcentageImpuestoLocal[13] = 0;
                           this.PorcentageISRRetenido[13] = 0;
                           this.PorcentageIVARetenido[13] = 0;
                       }
						
						// A null check does not cover empty or non-numeric text. decimal.Parse
						// throws a FormatException for either.
						if(this.txtUsuTotalGlobal.Text!=null)
						{
							if(decimal.Parse(this.txtUsuTotalGlobal.Text)<0)
							{
							 this.txtUsuTotalGlobal.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtUsuTotalGlobal.ForeColor = System.Drawing.Color.Black;
							}
						}
						if(this.txtSubTotalGlobalUsu.Text!=null)
						{
							if(decimal.Parse(this.txtSubTotalGlobalUsu.Text)<0)
							{
							 this.txtSubTotalGlobalUsu.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
							 this.txtSubTotalGlobalUsu.ForeColor = System.Drawing.Color.Black;
							}
						}
	        }



	    }

        /// <summary>
        /// This report-start handler has an empty body, so nothing runs here when the report
        /// starts.
        /// </summary>
        private void rptVerificadorDocumentosVentas_ReportStart(object sender, EventArgs e)
        {
        }
    }
}
