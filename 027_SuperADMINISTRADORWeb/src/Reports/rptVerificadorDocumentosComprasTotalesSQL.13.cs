/*
 * Formats the Sucursal totals footer before it is rendered, using slot 1 of the shared total and
 * flag arrays. It shows or hides the global discount, IEPS, ISR withheld and IVA withheld rows,
 * and counts how many rows above each control were hidden. It then moves the lower controls up and
 * shrinks the footer to match. Next it hides the footer when its combined totals read the same as
 * a visible inner group footer, and optionally forces a page break after it. It clears the slot-1
 * accumulators for the next Sucursal, colours negative amounts red, and collapses the count and
 * subtotal fields when the Sucursal has a single record.
 */
#pragma warning disable 1591

using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasTotalesSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
	{
        private void footerSucursal_Format(object sender, System.EventArgs e)
        {
	        // Each counter holds how many hidden rows lie above a control, and each one moves that
	        // control up 0.155. For example, with no discount, no IEPS and no IVA withheld,
	        // iMoveIVA and iMoveISR end at 2 and iMoveImpReg at 3. The total row then moves up
	        // 0.465 and the footer shrinks from 1.06 to 0.70.
	        int iMove = 0, iMoveIVA = 0, iMoveIEPS = 0, iMoveIETU = 0, iMoveImp = 0, iMoveISR = 0, iMoveIVAR = 0, iMoveImpReg = 0;
            bool iExistsIEPS = false;

            // The kilos total fields follow _mostrarTotalesKilos on every call, whatever else is
            // shown.
            textBox125.Visible = _mostrarTotalesKilos;
            textBox126.Visible = _mostrarTotalesKilos;

            // The discount row is the topmost optional row, so hiding it adds one to every counter
            // below.
            if (TotalExistDescuentoGlobal[1])
		    {
			    lblSucDescGlobal.Visible = true;
                lblSucDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[1].ToString("0.00") + "%:";
		    }
		    else
            {
		        iMove             = iMove + 1;
                iMoveIVA          = iMoveIVA + 1;
		        iMoveIEPS         = iMoveIEPS + 1;
		        iMoveIETU         = iMoveIETU + 1;
		        iMoveImp          = iMoveImp + 1;
		        iMoveISR          = iMoveISR + 1;
		        iMoveIVAR         = iMoveIVAR + 1;
		        iMoveImpReg       = iMoveImpReg + 1;
			    lblSucDescGlobal.Visible = false;
			    txtSucDescGlobal.Visible = false;
		    }

	        // The IEPS text is written only when slot 1 holds a non-zero amount; a zero amount
	        // leaves whatever text the box already has.
	        if (TotalExistEIEPS[1])
	        {
                iExistsIEPS       = true;
		        lblSucIEPS.Visible = true;
		        if ( TotalesPorcIEPS[1] != 0.0M )
		        {
		            txtSucIEPS.Text   = TotalesPorcIEPS[1].ToString("#,##0.00");
			        // The formatted text is parsed back to a decimal so the colour follows the
			        // value exactly as it is displayed.
			        if ( decimal.Parse(txtSucIEPS.Text) < 0 )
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
		        // IEPS is hidden, so every row from IVA down moves up one. iMove is untouched
		        // because it only positions the IEPS row itself. The text is set to "0" so it
		        // takes part in the string comparison further down.
		        iMoveIVA          = iMoveIVA + 1;
		        iMoveIEPS         = iMoveIEPS + 1;
		        iMoveIETU         = iMoveIETU + 1;
		        iMoveImp          = iMoveImp + 1;
		        iMoveISR          = iMoveISR + 1;
		        iMoveIVAR         = iMoveIVAR + 1;
		        iMoveImpReg       = iMoveImpReg + 1;
		        txtSucIEPS.Text    = "0";
		        lblSucIEPS.Visible = false;
		        txtSucIEPS.Visible = false;
	        }

	        // The percentage uses the default decimal ToString, while the amount is shown with
	        // thousands separators and two decimals.
	        if (TotalExistISRRetenido[1])
	        {
		        lblSucISRRet.Visible= true;
				lblSucISRRet.Text= "ISR Retenido " + PorcentageISRRetenido[1].ToString() + "%:";
                txtSucISRRet.Text = TotalesPorcISRRetenido[1].ToString("#,##0.00");
				if ( decimal.Parse(txtSucISRRet.Text) < 0.0M )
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
		        // Hiding ISR withheld shifts only the IVA withheld row and the total row. The IVA
		        // row is not counted here, so it stays in place.
		        iMoveIVAR        = iMoveIVAR + 1;
		        iMoveImpReg      = iMoveImpReg + 1;
		        txtSucISRRet.Text= "0";
		        lblSucISRRet.Visible = false;
		        txtSucISRRet.Visible = false;
	        }

	        if (TotalExistIVARetenido[1])
	        {
				lblSucIVARet.Text="IVA Retenido " + PorcentageIVARetenido[1].ToString() + "%:";
                txtSucIVARet.Text = TotalesPorcIVARetenido[1].ToString("#,##0.00");
				if ( decimal.Parse(txtSucIVARet.Text) < 0.0M )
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
		        // IVA withheld is the last optional row, so hiding it moves only the grand total
		        // row and shrinks the footer.
		        iMoveImpReg      = iMoveImpReg + 1;
		        txtSucIVARet.Text= "0";
		        lblSucIVARet.Visible = false;
		        txtSucIVARet.Visible = false;
	        }
	
	        // Each loop applies its counter as repeated 0.155 steps. This is the same as
	        // subtracting counter × 0.155 once.
	        for(int iMoveVar = 0; iMoveVar < iMove; iMoveVar++ )
            {
	            lblSucIEPS.Top	= lblSucIEPS.Top - 0.155f;
	            txtSucIEPS.Top	= txtSucIEPS.Top - 0.155f;
            }

	        for(int iMoveVar = 0; iMoveVar < iMoveIVA; iMoveVar++ )
	        {
	            lblSucIVA.Top	= lblSucIVA.Top - 0.155f;
	            txtSucIVA.Top	= txtSucIVA.Top - 0.155f;
	        }

	        for(int iMoveVar = 0; iMoveVar < iMoveISR; iMoveVar++ )
	        {
	            lblSucISRRet.Top	= lblSucISRRet.Top - 0.155f;
	            txtSucISRRet.Top	= txtSucISRRet.Top - 0.155f;
	        }

	        for(int iMoveVar = 0; iMoveVar < iMoveIVAR ; iMoveVar++ )
	        {
	            lblSucIVARet.Top	= lblSucIVARet.Top - 0.155f;
	            txtSucIVARet.Top	= txtSucIVARet.Top - 0.155f;
	        }
        	
            // The starting height is larger when the IEPS row is shown. It is set fresh on every
            // call, before the per-row reductions.
            if (iExistsIEPS)
            {
                footerSucursal.Height = 1.16f;
            }
            else
            {
                footerSucursal.Height = 1.06f;
            }

	        // The footer loses 0.12 of height per hidden row, while the total row moves up 0.155.
	        for(int iMoveVar = 0; iMoveVar < iMoveImpReg ; iMoveVar++ )
	        {
	            footerSucursal.Height = footerSucursal.Height - 0.12f;
	            lblSucTotalGlobal.Top	= lblSucTotalGlobal.Top - 0.155f;
	            txtSucTotalGlobal.Top	= txtSucTotalGlobal.Top - 0.155f;
	        }

	        // Both strings stay empty when _parametros[3] is "Ninguno". The single-record checks
	        // below then treat them as equal.
	        String sTotalSucursal="", sTotalDocumento="";

            #region A Nivel Detalle

            // The field texts of each level are joined, with no separator, into one string used to
            // compare the two levels. If the Sucursal totals read exactly like those of any
            // visible inner group footer, the Sucursal footer is hidden so the same block is not
            // printed twice.
            if(_parametros[3] != "Ninguno")
            {
	            String sTxtArticulo = txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
	            String sTxtComprador = txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text;
	            String sTxtCliente = txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
	            String sTxtFecha = txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
	            sTotalDocumento = txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                sTotalSucursal = txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;

                if (((groupFooterArticulo.Visible && sTotalSucursal == sTxtArticulo) ||
                    (groupFooterCliente.Visible && sTotalSucursal == sTxtCliente) ||
                    (groupFooterFecha.Visible && sTotalSucursal == sTxtFecha) ||
                    (groupFooterDocumento.Visible && sTotalSucursal == sTotalDocumento) ||
                    (groupFooterComprador.Visible && sTotalSucursal == sTxtComprador)) == true)
                {
                    footerSucursal.Visible = false;
                };
            }

            #endregion

            #region A nivel Sucursal

            // This is an exact string comparison, so only the lowercase text "true" adds the page
            // break after the footer.
            if( _parametros[7] == "true")
            {
                footerSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }

            // The slot-1 accumulators are cleared only when the footer stays visible. A footer
            // hidden by the match above keeps its sums in these arrays.
            if ( footerSucursal.Visible == true )
            {
                TotalesExentoIva[1]             = 0.0M;
                TotalesTasa0[1]                 = 0.0M;
                TotalesGravadoIva[1]            = 0.0M;
                TotalesIEPS[1]                  = 0.0M;
                TotalesImpuestoLocal[1]         = 0.0M;
                TotalesISRRetenido[1]           = 0.0M;
                TotalesIVARetenido[1]           = 0.0M;
                TotalExistExentoIva[1]          = false;
                TotalExistTasa0[1]              = false;
                TotalExistGravadoIva[1]         = false;
                TotalExistEIEPS[1]              = false;
                TotalExistImpuestoLocal[1]      = false;
                TotalExistISRRetenido[1]        = false;
                TotalExistIVARetenido[1]        = false;
                TotalesPorcGravadoIva[1]        = 0.0M;
                TotalesPorcIEPS[1]              = 0.0M;
                TotalesPorcImpuestoLocal[1]     = 0.0M;
                TotalesPorcISRRetenido[1]       = 0.0M;
                TotalesPorcIVARetenido[1]       = 0.0M;
                PorcentageGravadoIva[1]         = 0.0M;
                PorcentageIEPS[1]               = 0.0M;
                PorcentageImpuestoLocal[1]      = 0.0M;
                PorcentageISRRetenido[1]        = 0.0M;
                PorcentageIVARetenido[1]        = 0.0M;
            }

            #endregion

            #region Numeros rojos

            // decimal.Parse throws if the total text is not a number, for example when it is
            // empty.
            if (decimal.Parse(txtSucTotalGlobal.Text) < 0)
            {
                txtSucTotalGlobal.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtSucTotalGlobal.ForeColor = System.Drawing.Color.Black;
            }

            if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0)
            {
                txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtSubTotalGlobalSuc.ForeColor = System.Drawing.Color.Black;
            }

            #endregion

            #region Totales del Reporte pregunta si solo hay 1 solo se vería repetido entonces se oculta

            // With exactly one record, the count and subtotal fields would only repeat the detail,
            // so they are hidden. Every total row then moves up one more 0.155 step, and the
            // footer loses 0.14.
            if (txtRegistrosSuc.Text == "1")
            {
                textBox50.Visible = false;
                textBox49.Visible = false;
                textBox391.Visible = false;
                textBox93.Visible = false;
                txtComprobantesSuc.Visible = false;
                textBox417.Visible = false;
                txtRegistrosSuc.Visible = false;
                textBox133.Visible = false;
                txtSubTotalGlobalSuc.Visible = false;

                // This also hides the group when both strings are empty, which is the "Ninguno"
                // case.
                if (sTotalSucursal == sTotalDocumento)
                {
                    groupSucursal.Visible = false;
                }

                lblSucDescGlobal.Top                = lblSucDescGlobal.Top - 0.155f;
                txtSucDescGlobal.Top                = txtSucDescGlobal.Top - 0.155f;
                lblSucIEPS.Top                      = lblSucIEPS.Top - 0.155f;
                txtSucIEPS.Top                      = txtSucIEPS.Top - 0.155f;
                lblSucIVA.Top                       = lblSucIVA.Top - 0.155f;
                txtSucIVA.Top                       = txtSucIVA.Top - 0.155f;
                lblSucISRRet.Top                    = lblSucISRRet.Top - 0.155f;
                txtSucISRRet.Top                    = txtSucISRRet.Top - 0.155f;
                lblSucIVARet.Top                    = lblSucIVARet.Top - 0.155f;
                txtSucIVARet.Top                    = txtSucIVARet.Top - 0.155f;
                footerSucursal.Height               = footerSucursal.Height - 0.14f;
                lblSucTotalGlobal.Top               = lblSucTotalGlobal.Top - 0.155f;
                txtSucTotalGlobal.Top               = txtSucTotalGlobal.Top - 0.155f;
            }
            else
            {
                textBox50.Visible = true;
                textBox49.Visible = true;
                textBox391.Visible = true;
                textBox93.Visible = true;
                txtComprobantesSuc.Visible = true;
                textBox417.Visible = true;
                txtRegistrosSuc.Visible = true;
                textBox133.Visible = true;
                txtSubTotalGlobalSuc.Visible = true;
            }

            // The Sucursal group is shown again whenever the two strings differ. This undoes a
            // hide set on an earlier call, because the Visible value carries over to the next
            // Sucursal.
            if (sTotalSucursal != sTotalDocumento)
            {
                groupSucursal.Visible = true;
            }

            #endregion
	    }
    }
}
