/*
 * Formats the per-document group footer of a sales verification report. It reads the totals, tax
 * amounts, rates and presence flags kept at index 2 of shared arrays, shows or hides each tax row,
 * and moves the lower rows up to close the gaps left by hidden rows. It also shrinks the band
 * height to match. When the first parameter is "2" and the folio footer shows exactly the same
 * text, the document footer is hidden. The index 2 accumulators are cleared only when the footer
 * stays visible, so every array here must be non-null and hold at least three elements.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Element 0 is compared with "2" to decide whether a document footer that duplicates the
        /// folio footer is suppressed.
        /// </summary>
        private string[] _parametros;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
		private DataDynamics.ActiveReports.TextBox txtDocIVA;
		private DataDynamics.ActiveReports.TextBox lblDocIVA;
		private DataDynamics.ActiveReports.TextBox txtDocIEPS;
		private DataDynamics.ActiveReports.TextBox txtDocISRRet;
		private DataDynamics.ActiveReports.TextBox lblDocIEPS;
		private DataDynamics.ActiveReports.TextBox lblDocISRRet;
		private DataDynamics.ActiveReports.TextBox txtDocIVARet;
		private DataDynamics.ActiveReports.TextBox lblDocIVARet;
		private DataDynamics.ActiveReports.TextBox lblDocTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtDocTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalDoc;
		private DataDynamics.ActiveReports.TextBox lblDocDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtDocDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtDocExento;
		private DataDynamics.ActiveReports.TextBox txtDocTasa0;
		private DataDynamics.ActiveReports.TextBox txtDocGravado;
		private DataDynamics.ActiveReports.TextBox lblDocIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtDocIEPSesp;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
		private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
		private DataDynamics.ActiveReports.TextBox txtCantidadDoc;
		private DataDynamics.ActiveReports.TextBox txtFolIVA;
		private DataDynamics.ActiveReports.TextBox txtFolIEPS;
		private DataDynamics.ActiveReports.TextBox txtFolISRRet;
		private DataDynamics.ActiveReports.TextBox lblFolISRRet;
		private DataDynamics.ActiveReports.TextBox txtFolIVARet;
		private DataDynamics.ActiveReports.TextBox lblFolIVARet;
		private DataDynamics.ActiveReports.TextBox txtFolTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosFol;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalFol;
		private DataDynamics.ActiveReports.TextBox lblFolDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtFolDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtFolExento;
		private DataDynamics.ActiveReports.TextBox txtFolTasa0;
		private DataDynamics.ActiveReports.TextBox txtFolGravado;
		private DataDynamics.ActiveReports.TextBox txtFolIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtCantidadFol;		
		private DataDynamics.ActiveReports.TextBox lblDocTasa0;
		private DataDynamics.ActiveReports.TextBox lblDocGravadoIVA;
		private DataDynamics.ActiveReports.TextBox lblDocExento;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox48;
		/// <summary>
		/// Running amounts per grouping level; this handler reads index 2 of each, and it clears
		/// all of them except TotalIepsGasDisel.
		/// </summary>
		decimal[] TotalesExentoIva, TotalesTasa0, TotalesGravadoIva, TotalesIEPS, TotalesImpuestoLocal, TotalesISRRetenido, TotalesIVARetenido, TotalIepsGasDisel;
		/// <summary>
		/// Presence flags that decide whether each footer row is shown. TotalExistDescuentoGlobal
		/// is read here but not cleared.
		/// </summary>
		bool[] TotalExistExentoIva, TotalExistTasa0, TotalExistGravadoIva, TotalExistEIEPS, TotalExistImpuestoLocal, TotalExistISRRetenido, TotalExistIVARetenido, TotalExistDescuentoGlobal;
		/// <summary>
		/// TotalesPorc* hold the tax amounts printed in the value boxes. Porcentage* hold the rates
		/// printed inside the row labels.
		/// </summary>
		decimal[] TotalesPorcGravadoIva, TotalesPorcIEPS, TotalesPorcImpuestoLocal, TotalesPorcISRRetenido, TotalesPorcIVARetenido, PorcentageGravadoIva, PorcentageIEPS, PorcentageImpuestoLocal, PorcentageISRRetenido, PorcentageIVARetenido, PorcentageDescuentoGlobal;
		/// <summary>
		/// Index 2 is the line count printed in txtRegistrosDoc; it is zeroed on every pass through
		/// this handler.
		/// </summary>
		int[] contArticulo;

		/// <summary>
		/// Counts hidden rows with h and the Reposicion counters, then uses them to slide the
		/// controls below each gap upward and to shrink the band.
		/// </summary>
		private void groupFooterDocumento_Format(object sender, System.EventArgs e)
		{
			int h = 0;
			int Reposicion = 0;
			int Reposicion1 = 0;
			int Reposicion2 = 0;
			int Reposicion3 = 0;
			int Reposicion4 = 0;
			int Reposicion5 = 0;
			int Reposicion6 = 0;

			bool HayImpuestos = false;

			// When either the document header or footer is hidden, nothing is formatted or reset.
			if (this.groupFooterDocumento.Visible && this.groupHeaderDocumento.Visible)
			{
				// The discount row sits above all shifted rows, so when it is absent, h and every
				// counter go up by one.
				if (TotalExistDescuentoGlobal[2])
				{
					lblDocDescGlobal.Visible = true;
					this.lblDocDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[2].ToString() + "%:";
				}
				else
				{
					h++;
					Reposicion++;
					Reposicion1++;
					Reposicion2++;
					Reposicion3++;
					Reposicion5++;
					Reposicion6++;
					Reposicion4++;

					lblDocDescGlobal.Visible = false;
					txtDocDescGlobal.Visible = false;
					textBox43.Visible = false;
				}
				if (TotalExistExentoIva[2])
				{
                    HayImpuestos = true;
					lblDocExento.Visible = true;
					txtDocExento.Visible = true;
					txtDocExento.Text = TotalesExentoIva[2].ToString("#,##0.00");

					// decimal.Parse uses NumberStyles.Number, which accepts the group separators
					// just inserted, so "-1,234.50" reads back as negative and the box turns red.
					if (Decimal.Parse(txtDocExento.Text) < 0)
					{
						txtDocExento.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtDocExento.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					txtDocExento.Text = "0";
					txtDocExento.Visible = false;
					lblDocExento.Visible = false;
				}
				if (TotalExistTasa0[2])
				{
                    HayImpuestos = true;
					lblDocTasa0.Visible = true;
					txtDocTasa0.Visible = true;
					txtDocTasa0.Text = TotalesTasa0[2].ToString("#,##0.00");
					if (Decimal.Parse(txtDocTasa0.Text) < 0)
					{
						txtDocTasa0.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtDocTasa0.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					lblDocTasa0.Visible = false;
					txtDocTasa0.Text = "0";
					txtDocTasa0.Visible = false;
				}
				// The rate uses "0.00", so a rate of 16 becomes the label "I.V.A. 16.00%:".
				if (TotalExistGravadoIva[2])
				{
					lblDocGravadoIVA.Visible = true;
					lblDocIVA.Visible = true;
					txtDocGravado.Visible = true;
					lblDocIVA.Text = "I.V.A. " + PorcentageGravadoIva[2].ToString("0.00") + "%:";
					txtDocGravado.Text = TotalesGravadoIva[2].ToString("#,##0.00");
					// A taxable base whose text equals the subtotal text is hidden and does not
					// set HayImpuestos. The IVA amount row stays visible.
					if (txtSubTotalGlobalDoc.Text == txtDocGravado.Text)
					{
						txtDocGravado.Visible = false;
						lblDocGravadoIVA.Visible = false;
					}
					else
					{
                        HayImpuestos = true;
					}
					txtDocIVA.Text = TotalesPorcGravadoIva[2].ToString("#,##0.00");
					if (Decimal.Parse(txtDocIVA.Text) < 0)
					{
						txtDocIVA.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtDocIVA.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					txtDocIVA.Text = "0";
					txtDocGravado.Text = "0";
					lblDocIVA.Visible = false;
					txtDocIVA.Visible = false;
					lblDocGravadoIVA.Visible = false;
				}
				// The gas/diesel IEPS row is hidden only when its amount is zero. When
				// TotalesPorcIEPS is zero, txtDocIEPS keeps whatever text it already had.
				if (TotalExistEIEPS[2])
				{
                    HayImpuestos = true;
					lblDocIEPS.Visible = true;
					if (TotalIepsGasDisel[2] != 0)
					{
						txtDocIEPSesp.Text = TotalIepsGasDisel[2].ToString("#,##0.00");
					}
					else
					{
						lblDocIEPSesp.Visible = false;
						txtDocIEPSesp.Visible = false;
					}
					if (TotalesPorcIEPS[2] != 0)
					{
						txtDocIEPS.Text = TotalesPorcIEPS[2].ToString("#,##0.00");
						if (Decimal.Parse(txtDocIEPS.Text) < 0)
						{
							txtDocIEPS.ForeColor = System.Drawing.Color.Red;
						}
						else
						{
							txtDocIEPS.ForeColor = System.Drawing.Color.Black;
						}
					}
				}
				else
				{
					// A missing IEPS row raises every counter except h, because h moves only the
					// IEPS row itself.
					Reposicion++;
					Reposicion1++;
					Reposicion2++;
					Reposicion3++;
					Reposicion5++;
					Reposicion6++;
					Reposicion4++;

					txtDocIEPS.Text = "0";
					lblDocIEPS.Visible = false;
					txtDocIEPS.Visible = false;
					textBox44.Visible = false;
				}
				// A missing ISR row raises only Reposicion6 and Reposicion4, which drive the IVA
				// retention row and the bottom block below it.
				if (TotalExistISRRetenido[2])
				{
					lblDocISRRet.Visible = true;
					this.lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString() + "%:";
					txtDocISRRet.Text = TotalesPorcISRRetenido[2].ToString("#,##0.00");
					if (Decimal.Parse(txtDocISRRet.Text) < 0)
					{
						txtDocISRRet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtDocISRRet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					Reposicion6++;
					Reposicion4++;

					txtDocISRRet.Text = "0";
					lblDocISRRet.Visible = false;
					txtDocISRRet.Visible = false;
					textBox47.Visible = false;
				}
				if (TotalExistIVARetenido[2])
				{
					this.lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";
					txtDocIVARet.Text = TotalesPorcIVARetenido[2].ToString("#,##0.00");
					if (Decimal.Parse(txtDocIVARet.Text) < 0)
					{
						txtDocIVARet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtDocIVARet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// Only the bottom block sits below the IVA retention row, so only Reposicion4
					// changes.
					Reposicion4++;

					txtDocIVARet.Text = "0";
					lblDocIVARet.Visible = false;
					txtDocIVARet.Visible = false;
					textBox48.Visible = false;
				}				
				// The count is printed and then zeroed unconditionally, unlike the other
				// accumulators, which are cleared only when the footer stays visible.
				txtRegistrosDoc.Text = contArticulo[2].ToString();
				contArticulo[2] = 0;
                // Each hidden row above a control moves it up 0.155. With no discount and no IEPS,
                // h is 1 and Reposicion is 2, so the IEPS row rises 0.155 and the IVA row rises
                // 0.31.
                for (int i = 0; i < h; i++)
                {
                    lblDocIEPS.Location = new System.Drawing.PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - 0.155f);
                    txtDocIEPS.Location = new System.Drawing.PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - 0.155f);
                    textBox44.Location = new System.Drawing.PointF(textBox44.Location.X, textBox44.Location.Y - 0.155f);
                }
                for (int i = 0; i < Reposicion; i++)
                {
                    lblDocIVA.Location = new System.Drawing.PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - 0.155f);
                    txtDocIVA.Location = new System.Drawing.PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - 0.155f);
                    textBox7.Location = new System.Drawing.PointF(textBox7.Location.X, textBox7.Location.Y - 0.155f);
                }
                // Reposicion5 is raised by a missing discount or IEPS row and moves the ISR
                // retention row.
                for (int i = 0; i < Reposicion5; i++)
                {
                    lblDocISRRet.Location = new System.Drawing.PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - 0.155f);
                    txtDocISRRet.Location = new System.Drawing.PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - 0.155f);
                    textBox47.Location = new System.Drawing.PointF(textBox47.Location.X, textBox47.Location.Y - 0.155f);
                }
                // Reposicion6 also counts a missing ISR row, so the IVA retention row closes up
                // under the rows above it.
                for (int i = 0; i < Reposicion6; i++)
                {
                    lblDocIVARet.Location = new System.Drawing.PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - 0.155f);
                    txtDocIVARet.Location = new System.Drawing.PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - 0.155f);
                    textBox48.Location = new System.Drawing.PointF(textBox48.Location.X, textBox48.Location.Y - 0.155f);
                }

                // The base height is 1.1 when an exempt, zero-rate or distinct taxable-base row is
                // shown, and 1 otherwise. The loop below then shrinks it.
                if (HayImpuestos)
				{
					groupFooterDocumento.Height = 1.100F;
				}
				else
				{
                    groupFooterDocumento.Height = 1F;
				}

				// Reposicion4 counts the hidden rows among discount, IEPS, ISR and IVA retention.
				// Each one lowers the band by 0.12 and lifts the bottom block by 0.155. With all
				// four hidden and HayImpuestos true, the height is 1.1 - 4 × 0.12 = 0.62.
				for (int i = 0; i < Reposicion4; i++)
				{
					groupFooterDocumento.Height = groupFooterDocumento.Height - 0.12f;
					lblDocExento.Location = new System.Drawing.PointF(lblDocExento.Location.X, lblDocExento.Location.Y - 0.155f);
					txtDocExento.Location = new System.Drawing.PointF(txtDocExento.Location.X, txtDocExento.Location.Y - 0.155f);
					lblDocTasa0.Location = new System.Drawing.PointF(lblDocTasa0.Location.X, lblDocTasa0.Location.Y - 0.155f);
					txtDocTasa0.Location = new System.Drawing.PointF(txtDocTasa0.Location.X, txtDocTasa0.Location.Y - 0.155f);
					lblDocGravadoIVA.Location = new System.Drawing.PointF(lblDocGravadoIVA.Location.X, lblDocGravadoIVA.Location.Y - 0.155f);
					txtDocGravado.Location = new System.Drawing.PointF(txtDocGravado.Location.X, txtDocGravado.Location.Y - 0.155f);
					lblDocIEPSesp.Location = new System.Drawing.PointF(lblDocIEPSesp.Location.X, lblDocIEPSesp.Location.Y - 0.155f);
					txtDocIEPSesp.Location = new System.Drawing.PointF(txtDocIEPSesp.Location.X, txtDocIEPSesp.Location.Y - 0.155f);
					lblDocTotalGlobal.Location = new System.Drawing.PointF(lblDocTotalGlobal.Location.X, lblDocTotalGlobal.Location.Y - 0.155f);
					txtDocTotalGlobal.Location = new System.Drawing.PointF(txtDocTotalGlobal.Location.X, txtDocTotalGlobal.Location.Y - 0.155f);
					textBox9.Location = new System.Drawing.PointF(textBox9.Location.X, textBox9.Location.Y - 0.155f);
				}
				if (_parametros[0] == "2")
				{
					// The document's values and labels are concatenated in a fixed order so that
					// the whole footer can be compared with the folio footer in one string
					// comparison.
					string stringDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text
						 + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text
						 + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text
						 + txtRegistrosDoc.Text + txtComprobantesDoc.Text + txtCantidadDoc.Text + lblDocDescGlobal.Text
						 + lblDocISRRet.Text + lblDocIVARet.Text;

					// This string has no counterpart for txtComprobantesDoc, so the two strings
					// match only when that box is empty on the document side.
					string stringFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text
						 + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text
						 + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text
						 + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text
						 + lblFolISRRet.Text + lblFolIVARet.Text;
					// Hiding the footer here also skips the reset below, so the index 2 totals
					// carry forward.
					if (this.groupFooterFolio.Visible && stringDocumento == stringFolio)
					{
						this.groupFooterDocumento.Visible = false;
					}
				}
				// Index 2 is cleared only for a footer that will print, ready for the next
				// document group.
				if (groupFooterDocumento.Visible)
				{
					TotalesExentoIva[2] = 0;
					TotalesTasa0[2] = 0;
					TotalesGravadoIva[2] = 0;
					TotalesIEPS[2] = 0;
					TotalesImpuestoLocal[2] = 0;
					TotalesISRRetenido[2] = 0;
					TotalesIVARetenido[2] = 0;
					TotalExistExentoIva[2] = false;
					TotalExistTasa0[2] = false;
					TotalExistGravadoIva[2] = false;
					TotalExistEIEPS[2] = false;
					TotalExistImpuestoLocal[2] = false;
					TotalExistISRRetenido[2] = false;
					TotalExistIVARetenido[2] = false;
					TotalesPorcGravadoIva[2] = 0;
					TotalesPorcIEPS[2] = 0;
					TotalesPorcImpuestoLocal[2] = 0;
					TotalesPorcISRRetenido[2] = 0;
					TotalesPorcIVARetenido[2] = 0;
					PorcentageGravadoIva[2] = 0;
					PorcentageIEPS[2] = 0;
					PorcentageImpuestoLocal[2] = 0;
					PorcentageISRRetenido[2] = 0;
					PorcentageIVARetenido[2] = 0;
				}
				// The colours are applied even when the footer was just hidden. decimal.Parse
				// throws a FormatException if the total text is not numeric.
				if (Decimal.Parse(txtDocTotalGlobal.Text) < 0)
				{
					txtDocTotalGlobal.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					txtDocTotalGlobal.ForeColor = System.Drawing.Color.Black;
				}
				// The subtotal is coloured red when it is negative, the same way as the total
				// above.
				if (Decimal.Parse(txtSubTotalGlobalDoc.Text) < 0)
				{
					txtSubTotalGlobalDoc.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					txtSubTotalGlobalDoc.ForeColor = System.Drawing.Color.Black;
				}
			}
		}
    }
}
