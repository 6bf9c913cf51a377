/*
 * Formats a group footer of the report each time it prints, filling its tax-total boxes from slot
 * 11 of the report's shared accumulator arrays. Each tax row with no amount is hidden, and the
 * rows below it are moved up so no gaps remain, which also shrinks the footer. When the first
 * report parameter is "2", the footer is hidden if it would print the same figures as the visible
 * folio footer. After formatting, and only while the footer stays visible, slot 11 of every
 * accumulator is cleared so the next group starts its totals at zero.
 */
using System;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosCompras : ActiveReport
	{
		/// <summary>
		/// Runs only when both the buyer header and footer are visible. It first decides which tax
		/// rows show, then moves the controls, then sets the footer height, and finally sets
		/// colours and hides the count boxes.
		/// </summary>
		private void groupFooterTrabajador_Format(object sender, EventArgs e)
		{
			// Each counter holds how many hidden rows sit above a given row, and that row moves up
			// 0.155 per count. number shifts IEPS and counts a missing global discount. number1
			// shifts IVA and adds a missing IEPS. number5 shifts ISR retained. number6 adds a
			// missing ISR retained and shifts IVA retained. number4 adds a missing IVA retained
			// and shifts the lower block.
			int number = 0;
			int number1 = 0;
			int number2 = 0;
			int number3 = 0;
			int num = 0;
			int number4 = 0;
			int number5 = 0;
			int number6 = 0;
			// Set to true when any of the exempt, zero-rate, IEPS or separate taxed-base rows will
			// show; it chooses the taller starting height further down.
			bool flag = false;
			// Both weight boxes follow the report-wide switch, whatever the group contents.
			textBox119.Visible = this._mostrarTotalesKilos;
			textBox81.Visible = this._mostrarTotalesKilos;
			if (this.groupFooterComprador.Visible && this.groupHeaderComprador.Visible)
			{
				// A missing global discount is one row missing above every other movable row, so
				// all the counters go up.
				if (!this.TotalExistDescuentoGlobal[11])
				{
					number++;
					number1++;
					number2++;
					number3++;
					num++;
					number5++;
					number6++;
					number4++;
					this.lblComDescGlobal.Visible = false;
					this.txtComDescGlobal.Visible = false;
				}
				else
				{
					this.lblComDescGlobal.Visible = true;
					// The label carries the rate with two decimals, e.g. 5 becomes "Descuento
					// Global 5.00%:".
					this.lblComDescGlobal.Text = string.Concat("Descuento Global ", this.PorcentageDescuentoGlobal[11].ToString("0.00"), "%:");
				}
				if (!this.TotalExistExentoIva[11])
				{
					this.txtComExento.Text = "0";
					this.txtComExento.Visible = false;
					this.lblComExento.Visible = false;
				}
				else
				{
					flag = true;
					this.lblComExento.Visible = true;
					this.txtComExento.Visible = true;
					// Formatting with "#,##0.00" and then parsing the text back uses the current
					// culture both ways, so the sign check below sees the printed value.
					this.txtComExento.Text = this.TotalesExentoIva[11].ToString("#,##0.00");
					if (decimal.Parse(this.txtComExento.Text) >= new decimal(0))
					{
						this.txtComExento.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComExento.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (!this.TotalExistTasa0[11])
				{
					this.lblComTasa0.Visible = false;
					// The text is reset to "0" so that the value comparisons used to find
					// duplicate footers do not pick up a figure left from an earlier group.
					this.txtComTasa0.Text = "0";
					this.txtComTasa0.Visible = false;
				}
				else
				{
					flag = true;
					this.lblComTasa0.Visible = true;
					this.txtComTasa0.Visible = true;
					this.txtComTasa0.Text = this.TotalesTasa0[11].ToString("#,##0.00");
					if (decimal.Parse(this.txtComTasa0.Text) >= new decimal(0))
					{
						this.txtComTasa0.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComTasa0.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (!this.TotalExistGravadoIva[11])
				{
					this.txtComIVA.Text = "0";
					this.txtComGravado.Text = "0";
					this.lblComIVA.Visible = false;
					this.txtComIVA.Visible = false;
					this.lblComGravadoIVA.Visible = false;
				}
				else
				{
					this.lblComGravadoIVA.Visible = true;
					this.lblComIVA.Visible = true;
					this.txtComGravado.Visible = true;
					this.lblComIVA.Text = string.Concat("I.V.A. ", this.PorcentageGravadoIva[11].ToString("0.00"), "%:");
					this.txtComGravado.Text = this.TotalesGravadoIva[11].ToString("#,##0.00");
					// When the taxed base matches the subtotal text, the separate base row would
					// only repeat it, so it is hidden and does not set flag.
					if (this.txtSubTotalGlobalCom.Text == this.txtComGravado.Text)
					{
						this.txtComGravado.Visible = false;
						this.lblComGravadoIVA.Visible = false;
					}
					else
					{
						flag = true;
					}
					if (decimal.Parse(this.txtComIVA.Text) >= new decimal(0))
					{
						this.txtComIVA.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComIVA.ForeColor = System.Drawing.Color.Red;
					}
				}
				// A missing IEPS adds one to every counter except number, because IEPS sits
				// directly below the discount row and only moves for rows above it.
				if (!this.TotalExistEIEPS[11])
				{
					number1++;
					number2++;
					number3++;
					num++;
					number5++;
					number6++;
					number4++;
					this.txtComIEPS.Text = "0";
					this.lblComIEPS.Visible = false;
					this.txtComIEPS.Visible = false;
				}
				else
				{
					flag = true;
					this.lblComIEPS.Visible = true;
					// The special IEPS row shows only for a non-zero amount. Otherwise it is
					// hidden, but it still moves with the lower block.
					if (this.TotalIepsGasDisel[11] != new decimal(0))
					{
						this.txtComIEPSesp.Text = this.TotalIepsGasDisel[11].ToString("#,##0.00");
					}
					else
					{
						this.lblComIEPSesp.Visible = false;
						this.txtComIEPSesp.Visible = false;
					}
					// When the percentage IEPS total is zero, the row keeps its earlier text, or
					// "0" if it was reset by an earlier group.
					if (this.TotalesPorcIEPS[11] != new decimal(0))
					{
						this.txtComIEPS.Text = this.TotalesPorcIEPS[11].ToString("#,##0.00");
						if (decimal.Parse(this.txtComIEPS.Text) >= new decimal(0))
						{
							this.txtComIEPS.ForeColor = System.Drawing.Color.Black;
						}
						else
						{
							this.txtComIEPS.ForeColor = System.Drawing.Color.Red;
						}
					}
				}
				// Hiding ISR retained affects only the rows below it: IVA retained, through
				// number6, and the lower block, through number4.
				if (!this.TotalExistISRRetenido[11])
				{
					number6++;
					number4++;
					this.txtComISRRet.Text = "0";
					this.lblComISRRet.Visible = false;
					this.txtComISRRet.Visible = false;
				}
				else
				{
					this.lblComISRRet.Visible = true;
					// The rate is printed with plain ToString, so it is not padded to two decimals
					// the way the discount and IVA labels are.
					this.lblComISRRet.Text = string.Concat("ISR Retenido ", this.PorcentageISRRetenido[11].ToString(), "%:");
					this.txtComISRRet.Text = this.TotalesPorcISRRetenido[11].ToString("#,##0.00");
					if (decimal.Parse(this.txtComISRRet.Text) >= new decimal(0))
					{
						this.txtComISRRet.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComISRRet.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (!this.TotalExistIVARetenido[11])
				{
					number4++;
					this.txtComIVARet.Text = "0";
					this.lblComIVARet.Visible = false;
					this.txtComIVARet.Visible = false;
				}
				else
				{
					this.lblComIVARet.Text = string.Concat("IVA Retenido ", this.PorcentageIVARetenido[11].ToString(), "%:");
					this.txtComIVARet.Text = this.TotalesPorcIVARetenido[11].ToString("#,##0.00");
					if (decimal.Parse(this.txtComIVARet.Text) >= new decimal(0))
					{
						this.txtComIVARet.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComIVARet.ForeColor = System.Drawing.Color.Red;
					}
				}
				// The item count for the group is shown, and then its slot is zeroed for the next
				// group.
				this.txtRegistrosCom.Text = this.contArticulo[11].ToString();
				this.contArticulo[11] = 0;
				// Each loop moves its pair of controls up by 0.155 for every hidden row above
				// them. Example: with no discount and no IEPS, number1 is 2, so the IVA row moves
				// up 0.31.
				for (int i = 0; i < number; i++)
				{
					this.lblComIEPS.Location = new System.Drawing.PointF(this.lblComIEPS.Location.X, this.lblComIEPS.Location.Y - 0.155f);
					this.txtComIEPS.Location = new System.Drawing.PointF(this.txtComIEPS.Location.X, this.txtComIEPS.Location.Y - 0.155f);
				}
				for (int j = 0; j < number1; j++)
				{
					this.lblComIVA.Location = new System.Drawing.PointF(this.lblComIVA.Location.X, this.lblComIVA.Location.Y - 0.155f);
					this.txtComIVA.Location = new System.Drawing.PointF(this.txtComIVA.Location.X, this.txtComIVA.Location.Y - 0.155f);
				}
				for (int k = 0; k < number5; k++)
				{
					this.lblComISRRet.Location = new System.Drawing.PointF(this.lblComISRRet.Location.X, this.lblComISRRet.Location.Y - 0.155f);
					this.txtComISRRet.Location = new System.Drawing.PointF(this.txtComISRRet.Location.X, this.txtComISRRet.Location.Y - 0.155f);
				}
				for (int l = 0; l < number6; l++)
				{
					this.lblComIVARet.Location = new System.Drawing.PointF(this.lblComIVARet.Location.X, this.lblComIVARet.Location.Y - 0.155f);
					this.txtComIVARet.Location = new System.Drawing.PointF(this.txtComIVARet.Location.X, this.txtComIVARet.Location.Y - 0.155f);
				}
				// The base height is 1.06, or 1.16 when any optional middle row shows. The loop
				// below then takes 0.12 off it per hidden row.
				if (!flag)
				{
					this.groupFooterComprador.Height = 1.06f;
				}
				else
				{
					this.groupFooterComprador.Height = 1.16f;
				}
				// Example: flag is false and the discount, IEPS, ISR retained and IVA retained
				// rows are all hidden. number4 is 4, so the height becomes 1.06 − 4 × 0.12 = 0.58,
				// and the lower block of labels and values moves up 0.62.
				for (int m = 0; m < number4; m++)
				{
					this.groupFooterComprador.Height = this.groupFooterComprador.Height - 0.12f;
					this.lblComExento.Location = new System.Drawing.PointF(this.lblComExento.Location.X, this.lblComExento.Location.Y - 0.155f);
					this.txtComExento.Location = new System.Drawing.PointF(this.txtComExento.Location.X, this.txtComExento.Location.Y - 0.155f);
					this.lblComTasa0.Location = new System.Drawing.PointF(this.lblComTasa0.Location.X, this.lblComTasa0.Location.Y - 0.155f);
					this.txtComTasa0.Location = new System.Drawing.PointF(this.txtComTasa0.Location.X, this.txtComTasa0.Location.Y - 0.155f);
					this.lblComGravadoIVA.Location = new System.Drawing.PointF(this.lblComGravadoIVA.Location.X, this.lblComGravadoIVA.Location.Y - 0.155f);
					this.txtComGravado.Location = new System.Drawing.PointF(this.txtComGravado.Location.X, this.txtComGravado.Location.Y - 0.155f);
					this.lblComIEPSesp.Location = new System.Drawing.PointF(this.lblComIEPSesp.Location.X, this.lblComIEPSesp.Location.Y - 0.155f);
					this.txtComIEPSesp.Location = new System.Drawing.PointF(this.txtComIEPSesp.Location.X, this.txtComIEPSesp.Location.Y - 0.155f);
					this.lblComTotalGlobal.Location = new System.Drawing.PointF(this.lblComTotalGlobal.Location.X, this.lblComTotalGlobal.Location.Y - 0.155f);
					this.txtComTotalGlobal.Location = new System.Drawing.PointF(this.txtComTotalGlobal.Location.X, this.txtComTotalGlobal.Location.Y - 0.155f);
				}
				// In mode "2", all displayed texts of this footer and of the folio footer are
				// joined in the same field order. Equal strings mean the two footers would print
				// identical figures.
				if (this._parametros[0] == "2")
				{
					string[] strArrays = new string[] { this.txtComExento.Text, this.txtComTasa0.Text, this.txtComGravado.Text, this.txtComIEPSesp.Text, this.txtSubTotalGlobalCom.Text, this.txtComDescGlobal.Text, this.txtComIEPS.Text, this.txtComIVA.Text, this.txtComISRRet.Text, this.txtComIVARet.Text, this.txtComTotalGlobal.Text, this.txtRegistrosCom.Text, this.txtCantidadCom.Text, this.lblComDescGlobal.Text, this.lblComISRRet.Text, this.lblComIVARet.Text };
					string str = string.Concat(strArrays);
					strArrays = new string[] { this.txtFolExento.Text, this.txtFolTasa0.Text, this.txtFolGravado.Text, this.txtFolIEPSesp.Text, this.txtSubTotalGlobalFol.Text, this.txtFolDescGlobal.Text, this.txtFolIEPS.Text, this.txtFolIVA.Text, this.txtFolISRRet.Text, this.txtFolIVARet.Text, this.txtFolTotalGlobal.Text, this.txtRegistrosFol.Text, this.txtCantidadFol.Text, this.lblFolDescGlobal.Text, this.lblFolISRRet.Text, this.lblFolIVARet.Text };
					string str1 = string.Concat(strArrays);
					// Hiding the footer here also skips the accumulator reset below, so slot 11
					// keeps its totals.
					if (this.groupFooterFolio.Visible && str == str1)
					{
						this.groupFooterComprador.Visible = false;
					}
				}
				// The slot was zeroed above, so this shows the current value of contArticulo[11]
				// at this point.
				this.txtRegistrosCom.Text = this.contArticulo[11].ToString();
				this.contArticulo[11] = 0;
				// The running totals, the presence flags and the rates for slot 11 are cleared.
				// The next buyer group then starts empty, and a tax row shows only if an amount
				// for it is added again.
				if (this.groupFooterComprador.Visible)
				{
					this.TotalesExentoIva[11] = new decimal(0);
					this.TotalesTasa0[11] = new decimal(0);
					this.TotalesGravadoIva[11] = new decimal(0);
					this.TotalesIEPS[11] = new decimal(0);
					this.TotalesImpuestoLocal[11] = new decimal(0);
					this.TotalesISRRetenido[11] = new decimal(0);
					this.TotalesIVARetenido[11] = new decimal(0);
					this.TotalExistExentoIva[11] = false;
					this.TotalExistTasa0[11] = false;
					this.TotalExistGravadoIva[11] = false;
					this.TotalExistEIEPS[11] = false;
					this.TotalExistImpuestoLocal[11] = false;
					this.TotalExistISRRetenido[11] = false;
					this.TotalExistIVARetenido[11] = false;
					this.TotalesPorcGravadoIva[11] = new decimal(0);
					this.TotalesPorcIEPS[11] = new decimal(0);
					this.TotalesPorcImpuestoLocal[11] = new decimal(0);
					this.TotalesPorcISRRetenido[11] = new decimal(0);
					this.TotalesPorcIVARetenido[11] = new decimal(0);
					this.PorcentageGravadoIva[11] = new decimal(0);
					this.PorcentageIEPS[11] = new decimal(0);
					this.PorcentageImpuestoLocal[11] = new decimal(0);
					this.PorcentageISRRetenido[11] = new decimal(0);
					this.PorcentageIVARetenido[11] = new decimal(0);
				}
				// Negative totals print in red and zero or positive totals in black. The same rule
				// is applied to each box that follows.
				if (decimal.Parse(this.txtComTotalGlobal.Text) >= new decimal(0))
				{
					this.txtComTotalGlobal.ForeColor = System.Drawing.Color.Black;
				}
				else
				{
					this.txtComTotalGlobal.ForeColor = System.Drawing.Color.Red;
				}
				if (decimal.Parse(this.txtSubTotalGlobalCom.Text) >= new decimal(0))
				{
					this.txtSubTotalGlobalCom.ForeColor = System.Drawing.Color.Black;
				}
				else
				{
					this.txtSubTotalGlobalCom.ForeColor = System.Drawing.Color.Red;
				}
				// The null checks guard only against a missing Text. A Text that is not a number
				// would still make decimal.Parse throw.
				if (this.txtComIVA.Text != null)
				{
					if (decimal.Parse(this.txtComIVA.Text) >= new decimal(0))
					{
						this.txtComIVA.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComIVA.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (this.txtComIEPS.Text != null)
				{
					if (decimal.Parse(this.txtComIEPS.Text) >= new decimal(0))
					{
						this.txtComIEPS.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComIEPS.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (this.txtComISRRet.Text != null)
				{
					if (decimal.Parse(this.txtComISRRet.Text) >= new decimal(0))
					{
						this.txtComISRRet.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComISRRet.ForeColor = System.Drawing.Color.Red;
					}
				}
				if (this.txtComIVARet.Text != null)
				{
					if (decimal.Parse(this.txtComIVARet.Text) >= new decimal(0))
					{
						this.txtComIVARet.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.txtComIVARet.ForeColor = System.Drawing.Color.Red;
					}
				}
				// When the count text is exactly "1", the count, quantity and subtotal boxes are
				// hidden. Every tax row and the lower block then move up one more row (0.155), and
				// the footer loses 0.14 before the method returns.
				if (this.txtRegistrosCom.Text == "1")
				{
					this.textBox42.Visible = false;
					this.textBox72.Visible = false;
					this.txtComprobantesCom.Visible = false;
					this.textBox85.Visible = false;
					this.txtRegistrosCom.Visible = false;
					this.textBox60.Visible = false;
					this.txtCantidadCom.Visible = false;
					this.txtSubTotalGlobalCom.Visible = false;
					this.lblComDescGlobal.Location = new System.Drawing.PointF(this.lblComDescGlobal.Location.X, this.lblComDescGlobal.Location.Y - 0.155f);
					this.txtComDescGlobal.Location = new System.Drawing.PointF(this.txtComDescGlobal.Location.X, this.txtComDescGlobal.Location.Y - 0.155f);
					this.lblComIEPS.Location = new System.Drawing.PointF(this.lblComIEPS.Location.X, this.lblComIEPS.Location.Y - 0.155f);
					this.txtComIEPS.Location = new System.Drawing.PointF(this.txtComIEPS.Location.X, this.txtComIEPS.Location.Y - 0.155f);
					this.lblComIVA.Location = new System.Drawing.PointF(this.lblComIVA.Location.X, this.lblComIVA.Location.Y - 0.155f);
					this.txtComIVA.Location = new System.Drawing.PointF(this.txtComIVA.Location.X, this.txtComIVA.Location.Y - 0.155f);
					this.lblComISRRet.Location = new System.Drawing.PointF(this.lblComISRRet.Location.X, this.lblComISRRet.Location.Y - 0.155f);
					this.txtComISRRet.Location = new System.Drawing.PointF(this.txtComISRRet.Location.X, this.txtComISRRet.Location.Y - 0.155f);
					this.lblComIVARet.Location = new System.Drawing.PointF(this.lblComIVARet.Location.X, this.lblComIVARet.Location.Y - 0.155f);
					this.txtComIVARet.Location = new System.Drawing.PointF(this.txtComIVARet.Location.X, this.txtComIVARet.Location.Y - 0.155f);
					this.groupFooterComprador.Height = this.groupFooterComprador.Height - 0.14f;
					this.lblComTotalGlobal.Location = new System.Drawing.PointF(this.lblComTotalGlobal.Location.X, this.lblComTotalGlobal.Location.Y - 0.155f);
					this.txtComTotalGlobal.Location = new System.Drawing.PointF(this.txtComTotalGlobal.Location.X, this.txtComTotalGlobal.Location.Y - 0.155f);
					this.lblComExento.Location = new System.Drawing.PointF(this.lblComExento.Location.X, this.lblComExento.Location.Y - 0.155f);
					this.txtComExento.Location = new System.Drawing.PointF(this.txtComExento.Location.X, this.txtComExento.Location.Y - 0.155f);
					this.lblComTasa0.Location = new System.Drawing.PointF(this.lblComTasa0.Location.X, this.lblComTasa0.Location.Y - 0.155f);
					this.txtComTasa0.Location = new System.Drawing.PointF(this.txtComTasa0.Location.X, this.txtComTasa0.Location.Y - 0.155f);
					this.lblComGravadoIVA.Location = new System.Drawing.PointF(this.lblComGravadoIVA.Location.X, this.lblComGravadoIVA.Location.Y - 0.155f);
					this.txtComGravado.Location = new System.Drawing.PointF(this.txtComGravado.Location.X, this.txtComGravado.Location.Y - 0.155f);
					this.lblComIEPSesp.Location = new System.Drawing.PointF(this.lblComIEPSesp.Location.X, this.lblComIEPSesp.Location.Y - 0.155f);
					this.txtComIEPSesp.Location = new System.Drawing.PointF(this.txtComIEPSesp.Location.X, this.txtComIEPSesp.Location.Y - 0.155f);
					return;
				}
				// In every other case the same eight boxes are hidden, but nothing is moved and
				// the height is unchanged.
				this.textBox42.Visible = false;
				this.textBox72.Visible = false;
				this.txtComprobantesCom.Visible = false;
				this.textBox85.Visible = false;
				this.txtRegistrosCom.Visible = false;
				this.textBox60.Visible = false;
				this.txtCantidadCom.Visible = false;
				this.txtSubTotalGlobalCom.Visible = false;
			}
		}
	}
}
