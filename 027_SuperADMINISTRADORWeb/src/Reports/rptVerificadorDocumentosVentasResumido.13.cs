/*
 * Lays out the group-type footer of a summarized sales-document report in the ActiveReports Format
 * event, which runs before the section is rendered. It reads slot 15 of the class's accumulator
 * arrays and shows or hides each row: global discount, exempt, zero rate, taxed IVA, IEPS,
 * retained ISR and retained IVA. Amounts are formatted with two decimals and printed in red when
 * negative. Hidden rows are counted so the rows below can move up and the footer can shrink.
 * Finally the footer is hidden when its text matches the folio footer, and slot 15 is cleared only
 * if the footer will still print.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;

	public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Does anything only when both the group-type header and footer are visible. Otherwise the
		/// article count and the slot 15 accumulators are left unchanged.
		/// </summary>
		private void groupFooterGrupoTipo_Format(object sender, System.EventArgs eArgs)
		{
			// Each counter records how many rows above a block were hidden. The Cambios region
			// turns each count into upward moves of 0.155 per row.
			int RenglonesMenosNoGrupo = 0;
			int RenglonesMenosNoIva = 0;
			int RenglonesMenosNoIeps = 0;
			int RenglonesMenosNoIva2 = 0;
			int RenglonesMenosNoIva3 = 0;
			int RenglonesMenosNoIsr = 0;
			int RenglonesMenosNoRetenIva = 0;
			int RenglonesMenosNoRetenIsr = 0;
			// Set when an amount row will print with a value. It selects the taller starting
			// height of the footer.
			bool ExisteGrupo = false;
			if ((this.groupHeaderGrupoTipo.Visible) && (this.groupFooterGrupoTipo.Visible))
			{
				#region Desc Global
				if (TotalExistDescuentoGlobal[15])
				{
					this.textBox226.Visible = true;
					textBox226.Text = "Descuento Global " + PorcentageDescuentoGlobal[15].ToString("#,##0.00") + "%:";
				}
				else
				{
					// A missing global discount removes one row above every later block, so all
					// counters step together.
					RenglonesMenosNoGrupo++;
					RenglonesMenosNoIva++;
					RenglonesMenosNoIeps++;
					RenglonesMenosNoIva2++;
					RenglonesMenosNoIva3++;
					RenglonesMenosNoRetenIsr++;
					RenglonesMenosNoRetenIva++;
					RenglonesMenosNoIsr++;
					this.textBox226.Visible = false;
					this.textBox228.Visible = false;
					this.textBox240.Visible = false;
				}
				#endregion Desc Global

				#region Exento Iva
				if (TotalExistExentoIva[15])
				{
					ExisteGrupo = true;
					this.textBox210.Visible = true;
					this.textBox219.Visible = true;
					textBox219.Text = TotalesExentoIva[15].ToString("#,##0.00");
					// Parses the formatted text back, so the sign test sees the rounded
					// two-decimal value.
					if (decimal.Parse(textBox219.Text) < 0)
					{
						textBox219.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						textBox219.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// Hidden amounts are set to "0" because this text still goes into the string
					// compared with the folio footer below.
					textBox219.Text = "0";
					this.textBox219.Visible = false;
					this.textBox210.Visible = false;
				}
				#endregion Exento Iva

				#region Tasa 0
				if (TotalExistTasa0[15])
				{
					ExisteGrupo = true;
					this.textBox235.Visible = true;
					this.textBox220.Visible = true;

					textBox220.Text = TotalesTasa0[12].ToString("#,##0.00");
					if (decimal.Parse(textBox220.Text) < 0)
					{
						textBox220.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						textBox220.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					this.textBox235.Visible = false;
					textBox220.Text = "0";
					this.textBox220.Visible = false;
				}
				#endregion Tasa 0

				#region Grav Iva
				if (TotalExistGravadoIva[15])
				{
					this.textBox236.Visible = true;
					this.textBox211.Visible = true;
					this.textBox229.Visible = true;
					textBox211.Text = "I.V.A. " + PorcentageGravadoIva[15].ToString("0.00") + "%:";
					textBox229.Text = TotalesGravadoIva[15].ToString("#,##0.00");
					// When the taxed amount's text equals textBox224, the row is hidden and does
					// not set ExisteGrupo, so it cannot raise the footer height.
					if (textBox224.Text == textBox229.Text)
					{
						this.textBox229.Visible = false;
						this.textBox236.Visible = false;
					}
					else
					{
						ExisteGrupo = true;
					}

					// textBox209 shows the percentage-based IVA amount, coloured by sign like the
					// other amounts.
					textBox209.Text = TotalesPorcGravadoIva[15].ToString("#,##0.00");
					if (decimal.Parse(textBox209.Text) < 0)
					{
						textBox209.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						textBox209.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					textBox209.Text = "0";
					textBox229.Text = "0";
					this.textBox211.Visible = false;
					this.textBox209.Visible = false;
					this.textBox236.Visible = false;
				}
				#endregion Grav Iva

				#region IEPS
				if (TotalExistEIEPS[15])
				{
					ExisteGrupo = true;
					this.textBox214.Visible = true;

					// The IEPS gas/diesel row prints only for a nonzero total. If the IEPS
					// percentage total is zero, textBox212 keeps whatever text it already had.
					if (TotalIepsGasDisel[15] != 0)
					{
						textBox231.Text = TotalIepsGasDisel[15].ToString("#,##0.00");
					}
					else
					{
						this.textBox230.Visible = false;
						this.textBox231.Visible = false;
					}
					if (TotalesPorcIEPS[15] != 0)
					{

						textBox212.Text = TotalesPorcIEPS[15].ToString("#,##0.00");
						if (decimal.Parse(textBox212.Text) < 0)
						{
							textBox212.ForeColor = System.Drawing.Color.Red;
						}
						else
						{
							textBox212.ForeColor = System.Drawing.Color.Black;
						}
					}
				}
				else
				{

					// A missing IEPS block pulls up the IVA and withholding rows but not
					// RenglonesMenosNoGrupo, which only the discount block raises.
					RenglonesMenosNoIva++;
					RenglonesMenosNoIeps++;
					RenglonesMenosNoIva2++;
					RenglonesMenosNoIva3++;
					RenglonesMenosNoRetenIsr++;
					RenglonesMenosNoRetenIva++;
					RenglonesMenosNoIsr++;
					textBox212.Text = "0";
					this.textBox214.Visible = false;
					this.textBox212.Visible = false;
					this.textBox165.Visible = false;

				}
				#endregion IEPS

				#region Isr Retenido
				if (TotalExistISRRetenido[15])
				{
					this.textBox213.Visible = true;
					// The percentage uses the default ToString with no fixed decimals, unlike the
					// amounts.
					textBox213.Text = "ISR Retenido " + PorcentageISRRetenido[15].ToString() + "%:";
					textBox215.Text = TotalesPorcISRRetenido[15].ToString("#,##0.00");
					if (decimal.Parse(textBox215.Text) < 0)
					{
						textBox215.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						textBox215.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// A missing retained ISR adds one step to the counters for the final block and
					// for the retained-IVA label pair.
					RenglonesMenosNoIsr++;
					RenglonesMenosNoRetenIsr++;
					textBox215.Text = "0";
					this.textBox213.Visible = false;
					this.textBox215.Visible = false;
					this.textBox166.Visible = false;
				}
				#endregion Isr Retenido

				#region Iva Retenido
				if (TotalExistIVARetenido[15])
				{
					textBox217.Text = "IVA Retenido " + PorcentageIVARetenido[15].ToString() + "%:";
					textBox216.Text = TotalesPorcIVARetenido[15].ToString("#,##0.00");
					if (decimal.Parse(textBox216.Text) < 0)
					{
						textBox216.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						textBox216.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// A missing retained IVA adds a step only to RenglonesMenosNoIsr.
					RenglonesMenosNoIsr++;
					textBox216.Text = "0";
					this.textBox217.Visible = false;
					this.textBox216.Visible = false;
					this.textBox167.Visible = false;
				}
				#endregion Iva Retenido

				#region Num Art
				// The article count is shown and then zeroed, even if the footer is hidden further
				// down.
				this.textBox223.Text = this.contArticulo[15].ToString();
				this.contArticulo[15] = 0;
				#endregion Num Art

				#region Cambios
				// Each move is relative to the control's current Location, at 0.155 per counted
				// row.
				for (int cont = 0; cont < RenglonesMenosNoGrupo; cont++)
				{
					this.textBox214.Location = new System.Drawing.PointF(this.textBox214.Location.X, this.textBox214.Location.Y - 0.155f);
					this.textBox212.Location = new System.Drawing.PointF(this.textBox212.Location.X, this.textBox212.Location.Y - 0.155f);
				}
				for (int cont = 0; cont < RenglonesMenosNoIva; cont++)
				{
					this.textBox211.Location = new System.Drawing.PointF(this.textBox211.Location.X, this.textBox211.Location.Y - 0.155f);
					this.textBox209.Location = new System.Drawing.PointF(this.textBox209.Location.X, this.textBox209.Location.Y - 0.155f);
					this.textBox238.Location = new System.Drawing.PointF(this.textBox238.Location.X, this.textBox238.Location.Y - 0.155f);
				}
				for (int cont = 0; cont < RenglonesMenosNoRetenIva; cont++)
				{
					this.textBox213.Location = new System.Drawing.PointF(this.textBox213.Location.X, this.textBox213.Location.Y - 0.155f);
					this.textBox215.Location = new System.Drawing.PointF(this.textBox215.Location.X, this.textBox215.Location.Y - 0.155f);
				}
				for (int cont = 0; cont < RenglonesMenosNoRetenIsr; cont++)
				{
					this.textBox217.Location = new System.Drawing.PointF(this.textBox217.Location.X, this.textBox217.Location.Y - 0.155f);
					this.textBox216.Location = new System.Drawing.PointF(this.textBox216.Location.X, this.textBox216.Location.Y - 0.155f);
				}

				// Starting height before the shrink loop. It is 1.1 when an amount row prints and
				// 1 otherwise.
				if (ExisteGrupo)
				{
					this.groupFooterGrupoTipo.Height = 1.1f;
				}
				else
				{
					this.groupFooterGrupoTipo.Height = 1f;
				}
				// Each counted row takes 0.12 off the height and moves the lower controls up
				// 0.155. For example, with no discount, IEPS, retained ISR or retained IVA, the
				// count is 4. A 1.1 footer then becomes 0.62, and textBox210 and the others rise
				// 0.62.
				for (int cont = 0; cont < RenglonesMenosNoIsr; cont++)
				{
					this.groupFooterGrupoTipo.Height = this.groupFooterGrupoTipo.Height - (.12f);
					this.textBox210.Location = new System.Drawing.PointF(this.textBox210.Location.X, this.textBox210.Location.Y - 0.155f);
					this.textBox219.Location = new System.Drawing.PointF(this.textBox219.Location.X, this.textBox219.Location.Y - 0.155f);
					this.textBox235.Location = new System.Drawing.PointF(this.textBox235.Location.X, this.textBox235.Location.Y - 0.155f);
					this.textBox220.Location = new System.Drawing.PointF(this.textBox220.Location.X, this.textBox220.Location.Y - 0.155f);
					this.textBox236.Location = new System.Drawing.PointF(this.textBox236.Location.X, this.textBox236.Location.Y - 0.155f);
					this.textBox229.Location = new System.Drawing.PointF(this.textBox229.Location.X, this.textBox229.Location.Y - 0.155f);
					this.textBox230.Location = new System.Drawing.PointF(this.textBox230.Location.X, this.textBox230.Location.Y - 0.155f);
					this.textBox231.Location = new System.Drawing.PointF(this.textBox231.Location.X, this.textBox231.Location.Y - 0.155f);

					this.textBox225.Location = new System.Drawing.PointF(this.textBox225.Location.X, this.textBox225.Location.Y - 0.155f);
					this.textBox222.Location = new System.Drawing.PointF(this.textBox222.Location.X, this.textBox222.Location.Y - 0.155f);
					this.textBox239.Location = new System.Drawing.PointF(this.textBox239.Location.X, this.textBox239.Location.Y - 0.155f);
				}
				#endregion Cambios

				#region Totales por grupo
				string direc = "";
				// Joins the visible texts of the group footer in a fixed order so they can be
				// compared with the folio footer's texts, joined in matching order.
				direc = this.textBox219.Text +// Exento
						this.textBox220.Text +// Tasa 0
						this.textBox229.Text +// Gravado
						this.textBox231.Text + // Eps
						this.textBox224.Text +
						this.textBox228.Text +
						this.textBox212.Text + // Porc eps
						this.textBox209.Text + // Grav
						this.textBox213.Text + // Isr
						this.textBox216.Text +
						this.textBox222.Text +
						this.textBox223.Text +
						textBox226.Text +
						this.textBox215.Text +
						this.textBox217.Text;

				string dGen;
				dGen = this.txtFolExento.Text +
						this.txtFolTasa0.Text +
						this.txtFolGravado.Text +
						this.txtFolIEPSesp.Text +
						this.txtSubTotalGlobalFol.Text +
						this.txtFolDescGlobal.Text +
						this.txtFolIEPS.Text +
						this.txtFolIVA.Text +
						this.txtFolISRRet.Text +
						this.txtFolIVARet.Text +
						this.txtFolTotalGlobal.Text +
						this.txtRegistrosFol.Text +
						this.lblFolDescGlobal.Text +
						this.lblFolISRRet.Text +
						this.lblFolIVARet.Text;

				// When the folio footer prints with exactly the same joined text, the group footer
				// is hidden so the same totals do not appear twice.
				if (this.groupFooterFolio.Visible && direc == dGen)
				{
					this.groupFooterGrupoTipo.Visible = false;
				}

				if (this.groupFooterGrupoTipo.Visible)
				{
					//Inicializar variables , si el grupo si se esta imprimiendo
					TotalesExentoIva[15] = 0;
					// Cleared only when the footer prints. When it is hidden, slot 15 keeps its
					// values into the next group.
					TotalesTasa0[15] = 0;
					TotalesGravadoIva[15] = 0;
					TotalesIEPS[15] = 0;
					TotalesImpuestoLocal[15] = 0;
					TotalesISRRetenido[15] = 0;
					TotalesIVARetenido[15] = 0;
					TotalExistExentoIva[15] = false;
					TotalExistTasa0[15] = false;
					TotalExistGravadoIva[15] = false;
					TotalExistEIEPS[15] = false;
					TotalExistImpuestoLocal[15] = false;
					TotalExistISRRetenido[15] = false;
					TotalExistIVARetenido[15] = false;
					TotalesPorcGravadoIva[15] = 0;
					TotalesPorcIEPS[15] = 0;
					TotalesPorcImpuestoLocal[15] = 0;
					TotalesPorcISRRetenido[15] = 0;
					TotalesPorcIVARetenido[15] = 0;
					PorcentageGravadoIva[15] = 0;
					PorcentageIEPS[15] = 0;
					PorcentageImpuestoLocal[15] = 0;
					PorcentageISRRetenido[15] = 0;
					PorcentageIVARetenido[15] = 0;
				}
				#endregion Totales por grupo
			}
		}
	}
}
