/*
 * Lays out the per-worker group footer of the sales document verification report each time it is
 * formatted. For each tax kind it shows or hides a label and value pair using totals, flags and
 * percentages held in slot 11 of shared arrays, and paints negative amounts red. Each hidden row
 * bumps counters that later move the rows below it up by 0.155 and shrink the footer by 0.12. The
 * footer is hidden when its combined text matches the folio footer's text. When it stays visible,
 * slot 11 is cleared so the next worker group starts from zero.
 */
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentas : ActiveReport
	{
		/// <summary>
		/// Reads the slot-11 accumulators filled elsewhere in the class during the group's rows,
		/// and only acts when both the worker header and footer are visible. It must read them
		/// before the reset near its end clears them.
		/// </summary>
		private void groupFooterTrabajador_Format(object sender, EventArgs e)
		{
			// Each counter counts hidden rows above one total row, and each unit later raises that
			// row by 0.155. With no global discount and no IEPS, contadorIVA reaches 2, so the IVA
			// label and value rise 0.31.
			int contadorIEPS = 0;
			int contadorIVA = 0;
			int contadorILocal = 0;
			int contadorISR = 0;
			int contadorIVARet = 0;
			int contadorRows = 0;
			int contadoReales = 0;
			int contadorDescGlobal = 0;
			// Set when the exempt, zero-rate, IEPS or a differing gravado row is shown; it picks
			// the 1.1 footer height instead of 1.
			bool desplazarInferior = false;

			// The kilo total boxes follow the mostrarTotalesKilos field, outside the
			// group-visibility check below.
			textBox293.Visible = mostrarTotalesKilos;
			textBox294.Visible = mostrarTotalesKilos;

			// Para que en el espacio que tomaron los Descuentos Globales cuando es tasa 0, queden presentados los descuentos globales
			if (( ( groupFooterTrabajador ).Visible ) && ( ( groupHeaderTrabajador ).Visible ))
			{
				#region Descuento Global
				// With a global discount, the label shows its percentage. Without one, the row is
				// hidden and the counters for the rows below are bumped so they close the gap.
				if (TotalExistDescuentoGlobal[11])
				{
					lblTraDescGlobal.Visible = true;
					lblTraDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[11].ToString() + "%:";
				}
				else
				{
					//Control Aumentador de espacio
					contadorDescGlobal++;
					contadorIVA++;
					contadorIEPS++;
					contadorILocal++;
					contadorISR++;
					contadorIVARet++;
					contadorRows++;
					contadoReales++;

					lblTraDescGlobal.Visible = false;
					txtTraDescGlobal.Visible = false;
					textBox63.Visible = false;
				}
				#endregion
				#region Exento
				// The amount is formatted and then parsed back from that same text to choose the
				// color; both steps use the current culture, so the thousands separator parses
				// back.
				if (TotalExistExentoIva[11])
				{
					desplazarInferior = true;

					lblTraExento.Visible = true;
					txtTraExento.Visible = true;

					txtTraExento.Text = TotalesExentoIva[11].ToString("#,##0.00");
					if (decimal.Parse(txtTraExento.Text) < decimal.Zero)
					{
						txtTraExento.ForeColor = Color.Red;
					}
					else
					{
						txtTraExento.ForeColor = Color.Black;
					}
				}
				else
				{
					txtTraExento.Text = "0";
					txtTraExento.Visible = false;
					lblTraExento.Visible = false;
				}
				#endregion
				#region Tasa 0
				// A shown zero-rate row also asks for the taller footer.
				if (TotalExistTasa0[11])
				{
					desplazarInferior = true;

					lblTraTasa0.Visible = true;
					txtFolTasa0.Visible = true;
					txtTraTasa0.Text = TotalesTasa0[11].ToString("#,##0.00");
					if (decimal.Parse(txtTraTasa0.Text) < decimal.Zero)
					{
						txtTraTasa0.ForeColor = Color.Red;
					}
					else
					{
						txtTraTasa0.ForeColor = Color.Black;
					}
				}
				else
				{
					lblTraTasa0.Visible = false;
					txtTraTasa0.Text = "0";
					txtTraTasa0.Visible = false;
				}
				#endregion
				#region Gravado Iva
				// The gravado row needs a taller footer only when it stays shown.
				if (TotalExistGravadoIva[11])
				{
					lblTraGravadoIVA.Visible = true;
					lblTraIVA.Visible = true;

					txtTraGravado.Visible = true;

					// The IVA percentage uses two decimals, so 16 becomes "I.V.A. 16.00%:".
					lblTraIVA.Text = "I.V.A. " + PorcentageGravadoIva[11].ToString("0.00") + "%:";

					txtTraGravado.Text = TotalesGravadoIva[11].ToString("#,##0.00");
					// When the gravado text equals the subtotal text, the row would repeat the
					// subtotal, so it is hidden and does not ask for the taller footer.
					if (txtSubTotalGlobalTra.Text == txtTraGravado.Text)
					{
						txtTraGravado.Visible = false;
						lblTraGravadoIVA.Visible = false;
					}
					else
					{
						desplazarInferior = true;
					}

					txtTraIVA.Text = TotalesPorcGravadoIva[11].ToString("#,##0.00");
					if (decimal.Parse(txtTraIVA.Text) < decimal.Zero)
					{
						txtTraIVA.ForeColor = Color.Red;
					}
					else
					{
						txtTraIVA.ForeColor = Color.Black;
					}
				}
				else
				{
					// Hidden values get "0" so the decimal.Parse calls in the color section still
					// read a number.
					txtTraIVA.Text = "0";
					txtTraGravado.Text = "0";
					lblTraIVA.Visible = false;
					txtTraIVA.Visible = false;
					lblTraGravadoIVA.Visible = false;
				}
				#endregion

				#region IEPS
				if (TotalExistEIEPS[11])
				{
					desplazarInferior = true;

					lblTraIEPS.Visible = true;

					// The special IEPS row shows only for a nonzero total; when zero, its label
					// and value are hidden while the general IEPS label stays.
					if (TotalIepsGasDisel[11] != 0)
					{
						txtTraIEPSesp.Text = TotalIepsGasDisel[11].ToString("#,##0.00");
					}
					else
					{
						lblTraIEPSesp.Visible = false;
						txtTraIEPSesp.Visible = false;
					}

					// When the IEPS total is zero, the value keeps its previous text, which the
					// color section parses again.
					if (TotalesPorcIEPS[11] != 0)
					{
						txtTraIEPS.Text = TotalesPorcIEPS[11].ToString("#,##0.00");
						if (decimal.Parse(txtTraIEPS.Text) < decimal.Zero)
						{
							txtTraIEPS.ForeColor = Color.Red;
						}
						else
						{
							txtTraIEPS.ForeColor = Color.Black;
						}
					}
				}
				else
				{
					//Control Aumentador de espacio
					contadorDescGlobal++;
					contadorIVA++;
					contadorILocal++;
					contadorISR++;
					contadorIVARet++;
					contadorRows++;
					contadoReales++;

					txtTraIEPS.Text = "0";
					lblTraIEPS.Visible = false;
					txtTraIEPS.Visible = false;
					textBox64.Visible = false;
				}
				#endregion

				#region ISR Retenido
				// Unlike the IVA label, this percentage uses the default decimal formatting with
				// no fixed decimals.
				if (TotalExistISRRetenido[11])
				{
					lblTraISRRet.Visible = true;
					lblTraISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[11].ToString() + "%:";

					txtTraISRRet.Text = TotalesPorcISRRetenido[11].ToString("#,##0.00");
					if (decimal.Parse(txtTraISRRet.Text) < decimal.Zero)
					{
						txtTraISRRet.ForeColor = Color.Red;
					}
					else
					{
						txtTraISRRet.ForeColor = Color.Black;
					}
				}
				else
				{
					//Control Aumentador de espacio
					contadorIVARet++;
					contadorRows++;

					txtTraISRRet.Text = "0";
					lblTraISRRet.Visible = false;
					txtTraISRRet.Visible = false;
					textBox66.Visible = false;
				}
				#endregion
				#region IVA Retenido
				if (TotalExistIVARetenido[11])
				{
					lblTraIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[11].ToString() + "%:";
					txtTraIVARet.Text = TotalesPorcIVARetenido[11].ToString("#,##0.00");
					if (decimal.Parse(txtTraIVARet.Text) < decimal.Zero)
					{
						txtTraIVARet.ForeColor = Color.Red;
					}
					else
					{
						txtTraIVARet.ForeColor = Color.Black;
					}
				}
				else
				{
					//Control Aumentador de Espacio
					contadorRows++;

					txtTraIVARet.Text = "0";
					lblTraIVARet.Visible = false;
					txtTraIVARet.Visible = false;
					textBox68.Visible = false;
				}
				#endregion

				#region Contadores de Articulos
				// Shows the group's article count and then zeroes slot 11 for the next worker,
				// even if the footer is hidden later.
				txtRegistrosTra.Text = contArticulo[11].ToString();
				contArticulo[11] = 0;
				#endregion
				#region Corrida en la posición de los Totales
				// Each loop raises its row by 0.155 per counted hidden row; a contadorISR of 2
				// moves the ISR label and value up 0.31.
				int i = 0;

				// IEPS
				while (i < contadorIEPS)
				{
					lblTraIEPS.Location = new PointF(lblTraIEPS.Location.X, lblTraIEPS.Location.Y - 0.155F);
					txtTraIEPS.Location = new PointF(txtTraIEPS.Location.X, txtTraIEPS.Location.Y - 0.155F);

					i++;
				}

				i = 0;
				// Gravado IVA
				while (i < contadorIVA)
				{
					lblTraIVA.Location = new PointF(lblTraIVA.Location.X, lblTraIVA.Location.Y - 0.155F);
					txtTraIVA.Location = new PointF(txtTraIVA.Location.X, txtTraIVA.Location.Y - 0.155F);
					textBox13.Location = new PointF(textBox13.Location.X, textBox13.Location.Y - 0.155F);

					i++;
				}

				i = 0;

				//ISR Retenido
				while (i < contadorISR)
				{
					lblTraISRRet.Location = new PointF(lblTraISRRet.Location.X, lblTraISRRet.Location.Y - 0.155F);
					txtTraISRRet.Location = new PointF(txtTraISRRet.Location.X, txtTraISRRet.Location.Y - 0.155F);

					i++;
				}

				i = 0;

				//IVA Retenido
				while (i < contadorIVARet)
				{
					lblTraIVARet.Location = new PointF(lblTraIVARet.Location.X, lblTraIVARet.Location.Y - 0.155F);
					txtTraIVARet.Location = new PointF(txtTraIVARet.Location.X, txtTraIVARet.Location.Y - 0.155F);

					i++;
				}

				#endregion

				#region Espacio del Group
				// Base height before shrinking: 1.1 when an upper amount row is shown, otherwise
				// 1.
				if (desplazarInferior)
				{
					groupFooterTrabajador.Height = 1.1F;
				}
				else
				{
					groupFooterTrabajador.Height = 1F;
				}
				#endregion
				#region Group Folio
				// Each hidden row shrinks the footer by 0.12 and raises the exempt, zero-rate,
				// gravado, special IEPS and total rows by 0.155. Three hidden rows from 1.1 give a
				// height of 0.74 and raise those rows 0.465.
				i = 0;
				// Recorrer para que si se hizo el aumento de altura de acuerdo un Mod (Division) se disminuya
				while (i < contadorRows)
				{
					// Disminuir entre el numero de Rows que no existen para que se mire en orden
					groupFooterTrabajador.Height = groupFooterTrabajador.Height - 0.12F;

					// Corrida de las Posiciones de los Reales
					lblTraExento.Location = new PointF(lblTraExento.Location.X, lblTraExento.Location.Y - 0.155F);
					txtTraExento.Location = new PointF(txtTraExento.Location.X, txtTraExento.Location.Y - 0.155F);

					lblTraTasa0.Location = new PointF(lblTraTasa0.Location.X, lblTraTasa0.Location.Y - 0.155F);
					txtTraTasa0.Location = new PointF(txtTraTasa0.Location.X, txtTraTasa0.Location.Y - 0.155F);

					lblTraGravadoIVA.Location = new PointF(lblTraGravadoIVA.Location.X, lblTraGravadoIVA.Location.Y - 0.155F);
					txtTraGravado.Location = new PointF(txtTraGravado.Location.X, txtTraGravado.Location.Y - 0.155F);

					lblTraIEPSesp.Location = new PointF(lblTraIEPSesp.Location.X, lblTraIEPSesp.Location.Y - 0.155F);
					txtTraIEPSesp.Location = new PointF(txtTraIEPSesp.Location.X, txtTraIEPSesp.Location.Y - 0.155F);

					lblTraTotalGlobal.Location = new PointF(lblTraTotalGlobal.Location.X, lblTraTotalGlobal.Location.Y - 0.155F);
					txtTraTotalGlobal.Location = new PointF(txtTraTotalGlobal.Location.X, txtTraTotalGlobal.Location.Y - 0.155F);

					textBox14.Location = new PointF(textBox14.Location.X, textBox14.Location.Y - 0.155F);

					i++;
				}

				// Joins every value and the changing labels of the worker footer, in the same
				// order as the folio string below, so equal strings mean identical figures.
				var detalleTrabajador = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text +
					txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text + txtCantidadTra.Text +
					lblTraDescGlobal.Text + lblTraISRRet.Text + lblTraIVARet.Text;

				var detalleFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
					txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text +
					lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

				// A visible folio footer with the same figures makes this footer a duplicate, so
				// it is hidden.
				if (( groupFooterFolio.Visible ) && (detalleTrabajador == detalleFolio))
				{
					groupFooterTrabajador.Visible = false;
				}

				// The reset runs only for a shown footer; when it is hidden as a duplicate, the
				// slot-11 totals carry into the next group.
				if (( groupFooterTrabajador ).Visible)
				{
					// Limpiar los totales al terminar, con esto no vuelve a calcular
					TotalesExentoIva[11] = decimal.Zero;
					TotalesTasa0[11] = decimal.Zero;
					TotalesGravadoIva[11] = decimal.Zero;
					TotalesIEPS[11] = decimal.Zero;
					TotalesImpuestoLocal[11] = decimal.Zero;
					TotalesISRRetenido[11] = decimal.Zero;
					TotalesIVARetenido[11] = decimal.Zero;

					TotalExistExentoIva[11] = false;
					TotalExistTasa0[11] = false;
					TotalExistGravadoIva[11] = false;
					TotalExistEIEPS[11] = false;
					TotalExistImpuestoLocal[11] = false;
					TotalExistISRRetenido[11] = false;
					TotalExistIVARetenido[11] = false;

					TotalesPorcGravadoIva[11] = decimal.Zero;
					TotalesPorcIEPS[11] = decimal.Zero;
					TotalesPorcImpuestoLocal[11] = decimal.Zero;
					TotalesPorcISRRetenido[11] = decimal.Zero;
					TotalesPorcIVARetenido[11] = decimal.Zero;

					PorcentageGravadoIva[11] = decimal.Zero;
					PorcentageIEPS[11] = decimal.Zero;
					PorcentageImpuestoLocal[11] = decimal.Zero;
					PorcentageISRRetenido[11] = decimal.Zero;
					PorcentageIVARetenido[11] = decimal.Zero;
				}
				#endregion

				#region Cambios de Color
				// The colors are set after the reset but read the text already formatted for this
				// group. decimal.Parse throws on text that is not a number, which the "0"
				// assignments above prevent for hidden values.
				if (decimal.Parse(txtTraTotalGlobal.Text) < decimal.Zero)
				{
					txtTraTotalGlobal.ForeColor = Color.Red;
				}
				else
				{
					txtTraTotalGlobal.ForeColor = Color.Black;
				}

				if (decimal.Parse(txtSubTotalGlobalTra.Text) < decimal.Zero)
				{
					txtSubTotalGlobalTra.ForeColor = Color.Red;
				}
				else
				{
					txtSubTotalGlobalTra.ForeColor = Color.Black;
				}

				// This only guards against null text; empty text would still reach decimal.Parse.
				if (txtTraIVA.Text != null)
					if (decimal.Parse(txtTraIVA.Text) < decimal.Zero)
					{
						txtTraIVA.ForeColor = Color.Red;
					}
					else
					{
						txtTraIVA.ForeColor = Color.Black;
					}

				if (txtTraIEPS.Text != null)
					if (decimal.Parse(txtTraIEPS.Text) < decimal.Zero)
					{
						txtTraIEPS.ForeColor = Color.Red;
					}
					else
					{
						txtTraIEPS.ForeColor = Color.Black;
					}

				if (txtTraISRRet.Text != null)
					if (decimal.Parse(txtTraISRRet.Text) < decimal.Zero)
					{
						txtTraISRRet.ForeColor = Color.Red;
					}
					else
					{
						txtTraISRRet.ForeColor = Color.Black;
					}

				if (txtTraIVARet.Text != null)
					if (decimal.Parse(txtTraIVARet.Text) < decimal.Zero)
					{
						txtTraIVARet.ForeColor = Color.Red;
					}
					else
					{
						txtTraIVARet.ForeColor = Color.Black;
					}
				#endregion
			}
		}

	}
}
