/*
 * Formats the footer of a type grouping in a sales-document verification report from totals held
 * in slot 15 of a set of parallel sixteen-slot arrays. For each kind of amount (global discount,
 * exempt, zero rate, taxed IVA, IEPS, ISR retained, IVA retained) an existence flag decides
 * whether its label and value boxes are shown or hidden, and every hidden row raises movement
 * counters. Those counters then shift the lower rows up by 0.155 per step and shrink the footer by
 * 0.12 per step. Finally the footer's text is compared with the folio footer's text: when they
 * match and the folio footer is visible, this footer is hidden. Only a footer that stays visible
 * clears slot 15 for the next group.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentas.
	/// </summary>
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Its visibility and the texts of the txtFol and lblFol boxes below are compared with this
		/// footer's boxes to suppress a type footer that would repeat the folio footer.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
		/// <summary>
		/// The folio footer boxes from here through txtFolIEPSesp are concatenated in a fixed order
		/// into igualdad2, pairing position by position with the textBox values in igualdad1.
		/// </summary>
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
		private DataDynamics.ActiveReports.TextBox textBox165;
		private DataDynamics.ActiveReports.TextBox textBox166;
		private DataDynamics.ActiveReports.TextBox textBox167;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderGrupoTipo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupoTipo;
		private DataDynamics.ActiveReports.TextBox textBox209;
		private DataDynamics.ActiveReports.TextBox textBox210;
		private DataDynamics.ActiveReports.TextBox textBox211;
		private DataDynamics.ActiveReports.TextBox textBox212;
		private DataDynamics.ActiveReports.TextBox textBox213;
		private DataDynamics.ActiveReports.TextBox textBox214;
		private DataDynamics.ActiveReports.TextBox textBox215;
		private DataDynamics.ActiveReports.TextBox textBox216;
		private DataDynamics.ActiveReports.TextBox textBox217;
		private DataDynamics.ActiveReports.TextBox textBox219;
		private DataDynamics.ActiveReports.TextBox textBox220;
		private DataDynamics.ActiveReports.TextBox textBox222;
		private DataDynamics.ActiveReports.TextBox textBox223;
		private DataDynamics.ActiveReports.TextBox textBox224;
		private DataDynamics.ActiveReports.TextBox textBox225;
		private DataDynamics.ActiveReports.TextBox textBox226;
		private DataDynamics.ActiveReports.TextBox textBox228;
		private DataDynamics.ActiveReports.TextBox textBox229;
		private DataDynamics.ActiveReports.TextBox textBox230;
		private DataDynamics.ActiveReports.TextBox textBox231;
		private DataDynamics.ActiveReports.TextBox textBox235;
		private DataDynamics.ActiveReports.TextBox textBox236;
		private DataDynamics.ActiveReports.TextBox textBox238;
		private DataDynamics.ActiveReports.TextBox textBox239;
		private DataDynamics.ActiveReports.TextBox textBox240;
		private DataDynamics.ActiveReports.TextBox textBox289;
		private DataDynamics.ActiveReports.TextBox textBox290;
		/// <summary>
		/// Sixteen-slot accumulators; this handler reads and clears only index 15.
		/// </summary>
		private decimal [] TotalesExentoIva = new decimal [16];
		private decimal [] TotalesTasa0 = new decimal [16];
		private decimal [] TotalesGravadoIva = new decimal [16];
		private decimal [] TotalesIEPS = new decimal [16];
		private decimal [] TotalesImpuestoLocal = new decimal [16];
		private decimal [] TotalesISRRetenido = new decimal [16];
		private decimal [] TotalesIVARetenido = new decimal [16];
		private decimal [] TotalIepsGasDisel = new decimal [16];
		/// <summary>
		/// Existence flags decide whether each amount's row is shown in the footer, independently
		/// of whether the amount is zero.
		/// </summary>
		private bool [] TotalExistExentoIva = new bool [16];
		private bool [] TotalExistTasa0 = new bool [16];
		private bool [] TotalExistGravadoIva = new bool [16];
		private bool [] TotalExistEIEPS = new bool [16];
		private bool [] TotalExistImpuestoLocal = new bool [16];
		private bool [] TotalExistISRRetenido = new bool [16];
		private bool [] TotalExistIVARetenido = new bool [16];
		private bool [] TotalExistDescuentoGlobal = new bool [16];
		/// <summary>
		/// TotalesPorc arrays hold the tax amounts printed as values, while the Porcentage arrays
		/// hold the rates printed inside the labels.
		/// </summary>
		private decimal [] TotalesPorcGravadoIva = new decimal [16];
		private decimal [] TotalesPorcIEPS = new decimal [16];
		private decimal [] TotalesPorcImpuestoLocal = new decimal [16];
		private decimal [] TotalesPorcISRRetenido = new decimal [16];
		private decimal [] TotalesPorcIVARetenido = new decimal [16];
		private decimal [] PorcentageGravadoIva = new decimal [16];
		private decimal [] PorcentageIEPS = new decimal [16];
		private decimal [] PorcentageImpuestoLocal = new decimal [16];
		private decimal [] PorcentageISRRetenido = new decimal [16];
		private decimal [] PorcentageIVARetenido = new decimal [16];
		private decimal [] PorcentageDescuentoGlobal = new decimal [16];
		/// <summary>
		/// Item count printed in textBox223; slot 15 is set back to 0 right after it is shown.
		/// </summary>
		private int [] contArticulo = new int [16];
		/// <summary>
		/// Controls the visibility of textBox289 and textBox290 in every footer formatted.
		/// </summary>
		private bool mostrarTotalesKilos;

		/// <summary>
		/// Runs each time the type footer is formatted, before it is rendered, so visibility, text,
		/// position and height changes made here affect that footer instance.
		/// </summary>
		private void groupFooterGrupoTipo_Format(object sender, System.EventArgs e)
		{
			// Each counter collects the hidden rows above one block, so lower blocks move further.
			// Example: no discount and no IEPS gives movArriba 1 and movArriba2, 3, 5 and 4 each
			// 2.
			int movArriba = 0;
			int movArriba2 = 0, movArriba3 = 0, movArriba4 = 0, movArriba5 = 0;
			// Chooses between base heights 1.1 and 1; set when any exempt, zero-rate, taxed or
			// IEPS row is shown.
			bool existeImpuestoTasa = false;
			this.textBox289.Visible = this.mostrarTotalesKilos;
			this.textBox290.Visible = this.mostrarTotalesKilos;
			// When either the header or the footer is already hidden, nothing is changed and slot
			// 15 keeps accumulating.
			if (this.groupHeaderGrupoTipo.Visible && this.groupFooterGrupoTipo.Visible)
			{
				if (TotalExistDescuentoGlobal[15])
				{
					this.textBox226.Visible = true;
					// The rate is formatted with two decimals, so 5 shows as "Descuento Global
					// 5.00%:".
					this.textBox226.Text = "Descuento Global " + PorcentageDescuentoGlobal[15].ToString("#,##0.00") + "%:";
				}
				else
				{
					// A missing discount row is the topmost gap, so it raises every counter,
					// including movArriba, the only one that moves the IEPS row.
					movArriba++;
					movArriba2++;
					movArriba3++;
					movArriba5++;
					movArriba4++;
					this.textBox226.Visible = false;
					this.textBox228.Visible = false;
					this.textBox240.Visible = false;
				}
				if (TotalExistExentoIva[15])
				{
					existeImpuestoTasa = true;
					this.textBox210.Visible = true;
					this.textBox219.Visible = true;
					this.textBox219.Text = TotalesExentoIva[15].ToString("#,##0.00");
					// The colour is chosen by parsing the formatted text back; a negative total
					// such as -1,250.50 prints red, zero or positive prints black.
					if (decimal.Parse(this.textBox219.Text) < 0)
					{
						this.textBox219.ForeColor = Color.Red;
					}
					else
					{
						this.textBox219.ForeColor = Color.Black;
					}
				}
				else
				{
					// Hidden boxes still get "0" so their text feeds the igualdad1 comparison with
					// a fixed value.
					this.textBox219.Text = "0";
					this.textBox219.Visible = false;
					this.textBox210.Visible = false;
				}
				if (TotalExistTasa0[15])
				{
					existeImpuestoTasa = true;
					this.textBox235.Visible = true;
					this.textBox220.Visible = true;
					this.textBox220.Text = TotalesTasa0[15].ToString("#,##0.00");
					if (decimal.Parse(this.textBox220.Text) < 0)
					{
						this.textBox220.ForeColor = Color.Red;
					}
					else
					{
						this.textBox220.ForeColor = Color.Black;
					}
				}
				else
				{
					this.textBox235.Visible = false;
					this.textBox220.Text = "0";
					this.textBox220.Visible = false;
				}
				if (TotalExistGravadoIva[15])
				{
					this.textBox236.Visible = true;
					this.textBox211.Visible = true;
					this.textBox229.Visible = true;
					// Fixed two-decimal rate in the label, so 16 shows as "I.V.A. 16.00%:".
					this.textBox211.Text = "I.V.A. " + PorcentageGravadoIva[15].ToString("0.00") + "%:";
					this.textBox229.Text = TotalesGravadoIva[15].ToString("#,##0.00");
					// When the taxed base equals the text of textBox224, the base row is hidden
					// and does not count as a rate row for the height choice; the rate label and
					// tax value stay visible.
					if (this.textBox224.Text == this.textBox229.Text)
					{
						this.textBox229.Visible = false;
						this.textBox236.Visible = false;
					}
					else
					{
						existeImpuestoTasa = true;
					}
					// textBox209 carries the tax amount itself, not the taxed base held in
					// textBox229.
					this.textBox209.Text = TotalesPorcGravadoIva[15].ToString("#,##0.00");
					if (decimal.Parse(this.textBox209.Text) < 0)
					{
						this.textBox209.ForeColor = Color.Red;
					}
					else
					{
						this.textBox209.ForeColor = Color.Black;
					}
				}
				else
				{
					this.textBox209.Text = "0";
					this.textBox229.Text = "0";
					this.textBox211.Visible = false;
					this.textBox209.Visible = false;
					this.textBox236.Visible = false;
				}
				if (TotalExistEIEPS[15])
				{
					existeImpuestoTasa = true;
					this.textBox214.Visible = true;
					// The special IEPS amount and its label appear only when nonzero; a zero value
					// hides both boxes.
					if (TotalIepsGasDisel[15] != 0)
					{
						this.textBox231.Text = TotalIepsGasDisel[15].ToString("#,##0.00");
					}
					else
					{
						this.textBox230.Visible = false;
						this.textBox231.Visible = false;
					}
					// When the IEPS tax is zero, textBox212 keeps its earlier text and colour.
					if (TotalesPorcIEPS[15] != 0)
					{
						this.textBox212.Text = TotalesPorcIEPS[15].ToString("#,##0.00");
						if (decimal.Parse(this.textBox212.Text) < 0)
						{
							this.textBox212.ForeColor = Color.Red;
						}
						else
						{
							this.textBox212.ForeColor = Color.Black;
						}
					}
				}
				else
				{
					// A missing IEPS row moves the IVA, ISR and IVA-retained blocks and the base
					// block up, but not the IEPS boxes, which sit above the gap.
					movArriba2++;
					movArriba3++;
					movArriba5++;
					movArriba4++;
					this.textBox212.Text = "0";
					this.textBox214.Visible = false;
					this.textBox212.Visible = false;
					this.textBox165.Visible = false;
				}
				if (TotalExistISRRetenido[15])
				{
					this.textBox213.Visible = true;
					// ToString() without a format shows the rate with the decimal's own scale, so
					// 10.6667 stays 10.6667 rather than two decimals.
					this.textBox213.Text = "ISR Retenido " + PorcentageISRRetenido[15].ToString() + "%:";
					this.textBox215.Text = TotalesPorcISRRetenido[15].ToString("#,##0.00");
					if (decimal.Parse(this.textBox215.Text) < 0)
					{
						this.textBox215.ForeColor = Color.Red;
					}
					else
					{
						this.textBox215.ForeColor = Color.Black;
					}
				}
				else
				{
					// A missing ISR row affects only the IVA-retained block and the base block
					// below it.
					movArriba5++;
					movArriba4++;
					this.textBox215.Text = "0";
					this.textBox213.Visible = false;
					this.textBox215.Visible = false;
					this.textBox166.Visible = false;
				}
				if (TotalExistIVARetenido[15])
				{
					this.textBox217.Text = "IVA Retenido " + PorcentageIVARetenido[15].ToString() + "%:";
					this.textBox216.Text = TotalesPorcIVARetenido[15].ToString("#,##0.00");
					if (decimal.Parse(this.textBox216.Text) < 0)
					{
						this.textBox216.ForeColor = Color.Red;
					}
					else
					{
						this.textBox216.ForeColor = Color.Black;
					}
				}
				else
				{
					// The IVA-retained row is the lowest optional row, so only the base block and
					// the height move for it.
					movArriba4++;
					this.textBox216.Text = "0";
					this.textBox217.Visible = false;
					this.textBox216.Visible = false;
					this.textBox167.Visible = false;
				}
				// The count is printed and cleared before the duplicate check, so it is cleared
				// whether or not the footer ends up visible.
				this.textBox223.Text = contArticulo[15].ToString();
				contArticulo[15] = 0;
				int c;
				// Each loop step moves the boxes up 0.155 from their current location; with
				// movArriba 1 the IEPS label and value rise one row.
				for (c = 0; c < movArriba; c++)
				{
					this.textBox214.Location = new PointF(this.textBox214.Location.X, this.textBox214.Location.Y - .155f);
					this.textBox212.Location = new PointF(this.textBox212.Location.X, this.textBox212.Location.Y - .155f);
				}
				for (c = 0; c < movArriba2; c++)
				{
					this.textBox211.Location = new PointF(this.textBox211.Location.X, this.textBox211.Location.Y - .155f);
					this.textBox209.Location = new PointF(this.textBox209.Location.X, this.textBox209.Location.Y - .155f);
					this.textBox238.Location = new PointF(this.textBox238.Location.X, this.textBox238.Location.Y - .155f);
				}
				for (c = 0; c < movArriba3; c++)
				{
					this.textBox213.Location = new PointF(this.textBox213.Location.X, this.textBox213.Location.Y - .155f);
					this.textBox215.Location = new PointF(this.textBox215.Location.X, this.textBox215.Location.Y - .155f);
				}
				for (c = 0; c < movArriba5; c++)
				{
					this.textBox217.Location = new PointF(this.textBox217.Location.X, this.textBox217.Location.Y - .155f);
					this.textBox216.Location = new PointF(this.textBox216.Location.X, this.textBox216.Location.Y - .155f);
				}
				// The height is reset to a base value before shrinking, so the 0.12 steps start
				// from 1.1 or 1 rather than from the previous footer's height.
				if (existeImpuestoTasa)
				{
					this.groupFooterGrupoTipo.Height = 1.1f;
				}
				else
				{
					this.groupFooterGrupoTipo.Height = 1f;
				}
				// With two hidden optional rows and a shown rate row the height becomes 1.1 - 0.24
				// = 0.86 and the base block moves up 0.31.
				for (c = 0; c < movArriba4; c++)
				{
					this.groupFooterGrupoTipo.Height = this.groupFooterGrupoTipo.Height - .12f;
					this.textBox210.Location = new PointF(this.textBox210.Location.X, this.textBox210.Location.Y - .155f);
					this.textBox219.Location = new PointF(this.textBox219.Location.X, this.textBox219.Location.Y - .155f);
					this.textBox235.Location = new PointF(this.textBox235.Location.X, this.textBox235.Location.Y - .155f);
					this.textBox220.Location = new PointF(this.textBox220.Location.X, this.textBox220.Location.Y - .155f);
					this.textBox236.Location = new PointF(this.textBox236.Location.X, this.textBox236.Location.Y - .155f);
					this.textBox229.Location = new PointF(this.textBox229.Location.X, this.textBox229.Location.Y - .155f);
					this.textBox230.Location = new PointF(this.textBox230.Location.X, this.textBox230.Location.Y - .155f);
					this.textBox231.Location = new PointF(this.textBox231.Location.X, this.textBox231.Location.Y - .155f);
					this.textBox225.Location = new PointF(this.textBox225.Location.X, this.textBox225.Location.Y - .155f);
					this.textBox222.Location = new PointF(this.textBox222.Location.X, this.textBox222.Location.Y - .155f);
					this.textBox239.Location = new PointF(this.textBox239.Location.X, this.textBox239.Location.Y - .155f);
				}
				string igualdad1, igualdad2;
				// Fifteen texts joined without separators; equality with igualdad2 means every
				// footer value matches the folio footer's corresponding value.
				igualdad1 = this.textBox219.Text + this.textBox220.Text + this.textBox229.Text + this.textBox231.Text + this.textBox224.Text + this.textBox228.Text + this.textBox212.Text + this.textBox209.Text + this.textBox213.Text + this.textBox216.Text + this.textBox222.Text + this.textBox223.Text + this.textBox226.Text + this.textBox215.Text + this.textBox217.Text;
				igualdad2 = this.txtFolExento.Text + this.txtFolTasa0.Text + this.txtFolGravado.Text + this.txtFolIEPSesp.Text + this.txtSubTotalGlobalFol.Text + this.txtFolDescGlobal.Text + this.txtFolIEPS.Text + this.txtFolIVA.Text + this.txtFolISRRet.Text + this.txtFolIVARet.Text + this.txtFolTotalGlobal.Text + this.txtRegistrosFol.Text + this.lblFolDescGlobal.Text + this.lblFolISRRet.Text + this.lblFolIVARet.Text;
				// Hides a type footer that would repeat the totals already shown in a visible
				// folio footer.
				if (this.groupFooterFolio.Visible && igualdad1 == igualdad2)
				{
					this.groupFooterGrupoTipo.Visible = false;
				}

				// Slot 15 is cleared only when the footer is shown; a suppressed footer leaves
				// these amounts, flags and rates in place.
				if (this.groupFooterGrupoTipo.Visible)
				{
					TotalesExentoIva[15] = 0;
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
			}
		}
	}
}
