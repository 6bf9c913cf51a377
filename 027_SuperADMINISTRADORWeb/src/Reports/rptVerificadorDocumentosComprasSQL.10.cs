/*
 * Formats the footerEncabezados section, which shows the totals held at index 10 of the report's
 * parallel total, flag and rate arrays. For each amount row (global discount, exempt, zero rate,
 * taxed VAT, IEPS, withheld ISR and withheld VAT), it shows the row and writes the figure when the
 * matching flag is set. Otherwise it hides the row and counts the gap, so the rows below it and
 * the section height can be pulled up by 0.135 for each hidden row. It then hides the whole footer
 * when a visible group footer shows exactly the same figures, clears index 10 of the arrays when
 * the footer stays visible, colors negative totals red and hides the record-count and subtotal
 * controls.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasSQL: DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs when ActiveReports formats footerEncabezados. Every Visible, Text, Location and
		/// Height change made here applies to that rendering of the section.
		/// </summary>
		private void footerEncabezados_Format(object sender, System.EventArgs e)
		{
			#region Variables
			// Each counter holds the number of hidden rows above a given control, and that control
			// moves up 0.135 per count. contIeps counts only the discount row. contIva and
			// contIsrRetenido count discount and IEPS. contIvaRetenido adds ISR. contColumna adds
			// the withheld-VAT row and also drives the height shrink.
			int contColumna = 0;
			int contIvaRetenido = 0;
			int contIsrRetenido = 0;
			int contIeps = 0;
			int contIva = 0;
			// Set when an exempt, zero-rate or IEPS row appears, or when the taxed amount differs
			// from the Fol subtotal.
			bool existAlgunImpuesto = false;
			#endregion

			#region Total KG
			// The two kilogram controls follow _mostrarTotalesKilos. They are set before the
			// visibility check, so they apply even when groupEncabezados is hidden.
			textBox129.Visible = _mostrarTotalesKilos;
			textBox131.Visible = _mostrarTotalesKilos;
			#endregion

			// Everything below runs only while groupEncabezados is visible. Otherwise the layout
			// is untouched and index 10 of the accumulators is not cleared.
			if (groupEncabezados.Visible && groupEncabezados.Visible)
			{
				#region Formato de Encabezados
				#region Columnas de Importes

				#region Descuento Global
				// Index 10 is the slot the Gen controls read in every array this handler uses, and
				// the slot it clears at the end.
				if (TotalExistDescuentoGlobal[10])
				{
					//encontro algun concepto con descuento
					lblGenDescGlobal.Visible = true;
					this.lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString("0.00") + "%:";
				}
				else
				{
					// A hidden discount row is above all the counted rows, so every counter rises
					// and all the rows below it move up one step.
					contColumna = contColumna + 1;
					contIvaRetenido = contIvaRetenido + 1;
					contIsrRetenido = contIsrRetenido + 1;
					contIeps = contIeps + 1;
					contIva = contIva + 1;
					lblGenDescGlobal.Visible = false;
					txtGenDescGlobal.Visible = false;
				}
				#endregion

				#region Exento
				// The amount is formatted with group separators and two decimals, then parsed back
				// to choose the color. Under the same culture decimal.Parse accepts those
				// separators, so "-1,250.00" turns red.
				if (TotalExistExentoIva[10])
				{
					//encontro algun concepto Exento
					existAlgunImpuesto = true;
					lblGenExento.Visible = true;
					this.txtGenExento.Visible = true;
					this.txtGenExento.Text = TotalesExentoIva[10].ToString("#,##0.00");

					if (decimal.Parse(txtGenExento.Text) < 0)
					{
						txtGenExento.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenExento.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// The text is set to "0" when the row is hidden. This way the string compared
					// in ocultarTotales carries "0" for this row instead of a figure from an
					// earlier render.
					this.txtGenExento.Text = "0";
					this.txtGenExento.Visible = false;
					lblGenExento.Visible = false;
				}
				#endregion

				#region Tasa 0
				// This row follows the same show, hide and color pattern as the exempt row. Hiding
				// it changes no counter, because these controls are themselves moved by
				// contColumna.
				if (TotalExistTasa0[10])
				{
					//encontro algun concepto en Tasa 0
					existAlgunImpuesto = true;
					txtGenTasa0.Visible = true;
					this.txtGenTasa0.Text = TotalesTasa0[10].ToString("#,##0.00");
					lblGenTasa0.Visible = true;

					if (decimal.Parse(txtGenTasa0.Text) < 0)
					{
						txtGenTasa0.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenTasa0.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					lblGenTasa0.Visible = false;
					this.txtGenTasa0.Text = "0";
					this.txtGenTasa0.Visible = false;
				}
				#endregion

				#region Gravado
				if (TotalExistGravadoIva[10])
				{
					//encontro algun concepto gravado con IVA
					lblGenGravadoIVA.Visible = true;
					lblGenIVA.Visible = true;
					txtGenGravado.Visible = true;
					this.lblGenIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
					this.txtGenGravado.Text = TotalesGravadoIva[10].ToString("#,##0.00");

					// When txtSubTotalGlobalFol and txtFolGravado show the same text, those two
					// Fol controls are hidden. Only a difference marks existAlgunImpuesto.
					if ((txtSubTotalGlobalFol.Text == txtFolGravado.Text))
					{
						txtFolGravado.Visible = false;
						lblFolGravadoIVA.Visible = false;
					}
					else
					{
						existAlgunImpuesto = true;
					}

					// The color comes from whatever txtGenIVA already shows, because this branch
					// writes only the IVA label and the taxed base.
					if (decimal.Parse(txtGenIVA.Text) < 0)
					{
						txtGenIVA.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenIVA.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// With no taxed VAT the IVA row is hidden but no counter changes, so the rows
					// below it are not moved up.
					this.txtGenIVA.Text = "0";
					this.txtGenGravado.Text = "0";
					lblGenIVA.Visible = false;
					this.txtGenIVA.Visible = false;
				}
				#endregion

				#region IEPS
				if (TotalExistEIEPS[10])
				{
					//encontro algun concepto en IEPS
					existAlgunImpuesto = true;
					lblGenIEPS.Visible = true;
					// The gasoline/diesel IEPS figure is shown only when its total at index 10 is
					// non-zero; otherwise its label and value are hidden.
					if (TotalIepsGasDisel[10] != 0)
					{
						this.txtGenIEPSesp.Text = TotalIepsGasDisel[10].ToString("#,##0.00");
					}
					else
					{
						//ocultar las etiquetas de gasolina y diesel
						lblGenIEPSesp.Visible = false;
						this.txtGenIEPSesp.Visible = false;
					}
					//el ieps es diferente de gasolina y diesel entonces mostrar el campo ieps
					if (TotalesPorcIEPS[10] != 0)
					{
						this.txtGenIEPS.Text = TotalesPorcIEPS[10].ToString("#,##0.00");

						if (decimal.Parse(txtGenIEPS.Text) < 0)
						{
							txtGenIEPS.ForeColor = System.Drawing.Color.Red;
						}
						else
						{
							txtGenIEPS.ForeColor = System.Drawing.Color.Black;
						}
					}
				}
				else
				{
					// A missing IEPS row lifts the rows below it but not itself, so contIeps is
					// left unchanged.
					contColumna = contColumna + 1;
					contIvaRetenido = contIvaRetenido + 1;
					contIsrRetenido = contIsrRetenido + 1;
					contIva = contIva + 1;
					this.txtGenIEPS.Text = "0";
					lblGenIEPS.Visible = false;
					this.txtGenIEPS.Visible = false;
				}
				#endregion

				#region ISR Retenido
				if (TotalExistISRRetenido[10])
				{
					//encontro algun concepto en ISR Retenido
					lblGenISRRet.Visible = true;
					// The rate uses the default ToString, unlike the "0.00" format used for the
					// discount and VAT rates.
					lblGenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[10].ToString() + "%:";
					this.txtGenISRRet.Text = TotalesPorcISRRetenido[10].ToString("#,##0.00");

					if (decimal.Parse(txtGenISRRet.Text) < 0)
					{
						txtGenISRRet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenISRRet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// Among the counted rows, only the withheld-VAT row sits below this one, so
					// just contColumna and contIvaRetenido rise.
					contColumna = contColumna + 1;
					contIvaRetenido = contIvaRetenido + 1;
					this.txtGenISRRet.Text = "0";
					lblGenISRRet.Visible = false;
					this.txtGenISRRet.Visible = false;
				}
				#endregion

				#region IVA Retenido
				if (TotalExistIVARetenido[10])
				{
					//encontro algun concepto en IVA Retenido
					lblGenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[10].ToString() + "%:";
					this.txtGenIVARet.Text = TotalesPorcIVARetenido[10].ToString("#,##0.00");

					if (decimal.Parse(txtGenIVARet.Text) < 0)
					{
						txtGenIVARet.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenIVARet.ForeColor = System.Drawing.Color.Black;
					}
				}
				else
				{
					// This is the last counted row, so only contColumna rises. That shortens the
					// section and lifts the exempt, zero-rate, taxed, special IEPS and total rows.
					contColumna = contColumna + 1;
					this.txtGenIVARet.Text = "0";
					lblGenIVARet.Visible = false;
					this.txtGenIVARet.Visible = false;
				}
				#endregion

				#region Codigo de ajustesFormatoEncabezadosCon_N_Impuestos
				int j;
				// Each loop lowers Y by 0.135 per hidden row above the control. For example, with
				// discount and IEPS both missing, contIva = 2 and the IVA label and value move up
				// 0.27.
				for (j = 0; j < contIeps; j++)
				{
					lblGenIEPS.Location = new System.Drawing.PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - 0.135f);
					txtGenIEPS.Location = new System.Drawing.PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - 0.135f);
				}
				for (j = 0; j < contIva; j++)
				{
					lblGenIVA.Location = new System.Drawing.PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - 0.135f);
					txtGenIVA.Location = new System.Drawing.PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - 0.135f);
				}
				for (j = 0; j < contIsrRetenido; j++)
				{
					lblGenISRRet.Location = new System.Drawing.PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - 0.135f);
					txtGenISRRet.Location = new System.Drawing.PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - 0.135f);
				}
				for (j = 0; j < contIvaRetenido; j++)
				{
					lblGenIVARet.Location = new System.Drawing.PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - 0.135f);
					txtGenIVARet.Location = new System.Drawing.PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - 0.135f);
				}
				// Height starts from 1.14 whichever way existAlgunImpuesto is set, and the loop
				// below subtracts from that base.
				if (existAlgunImpuesto)
				{
					footerEncabezados.Height = 1.14f;
				}
				else
				{
					footerEncabezados.Height = 1.14f;
				}
				// Positions move relative to where the controls already are, while Height was
				// rebased first. For example, with discount, withheld ISR and withheld VAT missing
				// but IEPS present, contColumna = 3 and the height becomes 1.14 − 0.405 = 0.735.
				for (j = 0; j < contColumna; j++)
				{
					footerEncabezados.Height = footerEncabezados.Height - 0.135f;
					lblGenExento.Location = new System.Drawing.PointF(lblGenExento.Location.X, lblGenExento.Location.Y - 0.135f);
					txtGenExento.Location = new System.Drawing.PointF(txtGenExento.Location.X, txtGenExento.Location.Y - 0.135f);
					lblGenTasa0.Location = new System.Drawing.PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - 0.135f);
					txtGenTasa0.Location = new System.Drawing.PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - 0.135f);
					lblGenGravadoIVA.Location = new System.Drawing.PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - 0.135f);
					txtGenGravado.Location = new System.Drawing.PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - 0.135f);
					lblGenIEPSesp.Location = new System.Drawing.PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - 0.135f);
					txtGenIEPSesp.Location = new System.Drawing.PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - 0.135f);
					lblGenTotalGlobal.Location = new System.Drawing.PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - 0.135f);
					txtGenTotalGlobal.Location = new System.Drawing.PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - 0.135f);
				}
				#endregion
				#endregion
				#endregion

				// The record count is copied to the footer and the counter is zeroed, so the next
				// accumulation starts from 0.
				txtRegistrosGen.Text = contArticulo[10].ToString();
				contArticulo[10] = 0;

				#region ocultarTotales
				// When _parametros[3] is "Ninguno", no comparison runs and the footer stays
				// visible.
				if (_parametros[3] != "Ninguno")
				{
					string sumatoriaArticulo, sumatoriaComprador, sumatoriaCliente, sumatoriaFecha, sumatoriaDocumento, sumatoriaSucursal, sumatoriaEmpresa, sumatoriaGeneral;

					// Each sumatoria joins the texts of one footer's twelve total controls with no
					// separator. Equal strings mean the two footers display the same figures.
					sumatoriaArticulo = txtArtExento.Text +
						txtArtTasa0.Text +
						txtArtGravado.Text +
						txtArtIEPSesp.Text +
						txtSubTotalGlobalArt.Text +
						txtArtDescGlobal.Text +
						txtArtIEPS.Text +
						txtArtIVA.Text +
						txtArtISRRet.Text +
						txtArtIVARet.Text +
						txtArtTotalGlobal.Text +
						txtRegistrosArt.Text;

					sumatoriaComprador = txtComExento.Text +
						txtComTasa0.Text +
						txtComGravado.Text +
						txtComIEPSesp.Text +
						txtSubTotalGlobalCom.Text +
						txtComDescGlobal.Text +
						txtComIEPS.Text +
						txtComIVA.Text +
						txtComISRRet.Text +
						txtComIVARet.Text +
						txtComTotalGlobal.Text +
						txtRegistrosCom.Text;

					sumatoriaCliente = txtCliExento.Text +
						txtCliTasa0.Text +
						txtCliGravado.Text +
						txtCliIEPSesp.Text +
						txtSubTotalGlobalCli.Text +
						txtCliDescGlobal.Text +
						txtCliIEPS.Text +
						txtCliIVA.Text +
						txtCliISRRet.Text +
						txtCliIVARet.Text +
						txtCliTotalGlobal.Text +
						txtRegistrosCli.Text;

					sumatoriaFecha = txtFecExento.Text +
						txtFecTasa0.Text +
						txtFecGravado.Text +
						txtFecIEPSesp.Text +
						txtSubTotalGlobalFec.Text +
						txtFecDescGlobal.Text +
						txtFecIEPS.Text +
						txtFecIVA.Text +
						txtFecISRRet.Text +
						txtFecIVARet.Text +
						txtFecTotalGlobal.Text +
						txtRegistrosFec.Text;

					sumatoriaDocumento = txtDocExento.Text +
						txtDocTasa0.Text +
						txtDocGravado.Text +
						txtDocIEPSesp.Text +
						txtSubTotalGlobalDoc.Text +
						txtDocDescGlobal.Text +
						txtDocIEPS.Text +
						txtDocIVA.Text +
						txtDocISRRet.Text +
						txtDocIVARet.Text +
						txtDocTotalGlobal.Text +
						txtRegistrosDoc.Text;

					sumatoriaSucursal = txtSucExento.Text +
						txtSucTasa0.Text +
						txtSucGravado.Text +
						txtSucIEPSesp.Text +
						txtSubTotalGlobalSuc.Text +
						txtSucDescGlobal.Text +
						txtSucIEPS.Text +
						txtSucIVA.Text +
						txtSucISRRet.Text +
						txtSucIVARet.Text +
						txtSucTotalGlobal.Text +
						txtRegistrosSuc.Text;

					sumatoriaEmpresa = txtEmpExento.Text +
						txtEmpTasa0.Text +
						txtEmpGravado.Text +
						txtEmpIEPSesp.Text +
						txtSubTotalGlobalEmp.Text +
						txtEmpDescGlobal.Text +
						txtEmpIEPS.Text +
						txtEmpIVA.Text +
						txtEmpISRRet.Text +
						txtEmpIVARet.Text +
						txtEmpTotalGlobal.Text +
						txtRegistrosEmp.Text;

					sumatoriaGeneral = txtGenExento.Text +
						txtGenTasa0.Text +
						txtGenGravado.Text +
						txtGenIEPSesp.Text +
						txtSubTotalGlobalGen.Text +
						txtGenDescGlobal.Text +
						txtGenIEPS.Text +
						txtGenIVA.Text +
						txtGenISRRet.Text +
						txtGenIVARet.Text +
						txtGenTotalGlobal.Text +
						txtRegistrosGen.Text;


					// The footer is hidden when any visible group footer, from article up to
					// company, shows identical text, for instance when one group holds all the
					// rows.
					if ((groupFooterArticulo.Visible && sumatoriaGeneral == sumatoriaArticulo)
						 || (groupFooterComprador.Visible && sumatoriaGeneral == sumatoriaComprador)
						 || (groupFooterCliente.Visible && sumatoriaGeneral == sumatoriaCliente)
						 || (groupFooterFecha.Visible && sumatoriaGeneral == sumatoriaFecha)
						 || (groupFooterDocumento.Visible && sumatoriaGeneral == sumatoriaDocumento)
						 || (footerSucursal.Visible && sumatoriaGeneral == sumatoriaSucursal)
						 || (footerEmpresa.Visible && sumatoriaGeneral == sumatoriaEmpresa))
					{
						footerEncabezados.Visible = false;
					}
				}

				#region fix
				// Index 10 is cleared only when the footer stays visible. When it was hidden as a
				// duplicate, the totals, flags, rates and percentages at index 10 keep their
				// values.
				if (footerEncabezados.Visible)
				{
					TotalesExentoIva[10] = 0;//global
					TotalesTasa0[10] = 0;//global
					TotalesGravadoIva[10] = 0;//global
					TotalesIEPS[10] = 0;
					TotalesImpuestoLocal[10] = 0;
					TotalesISRRetenido[10] = 0;
					TotalesIVARetenido[10] = 0;

					TotalExistExentoIva[10] = false;//global
					TotalExistTasa0[10] = false;//global
					TotalExistGravadoIva[10] = false;//global
					TotalExistEIEPS[10] = false;
					TotalExistImpuestoLocal[10] = false;
					TotalExistISRRetenido[10] = false;
					TotalExistIVARetenido[10] = false;

					TotalesPorcGravadoIva[10] = 0;
					TotalesPorcIEPS[10] = 0;
					TotalesPorcImpuestoLocal[10] = 0;
					TotalesPorcISRRetenido[10] = 0;
					TotalesPorcIVARetenido[10] = 0;

					PorcentageGravadoIva[10] = 0;
					PorcentageIEPS[10] = 0;
					PorcentageImpuestoLocal[10] = 0;
					PorcentageISRRetenido[10] = 0;
					PorcentageIVARetenido[10] = 0;
				}
				#endregion fix
				#endregion

				#region Colores Totales Negativos

				// Empty text is skipped because decimal.Parse throws FormatException on an empty
				// string.
				if (txtGenTotalGlobal.Text != "")
				{
					if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
					{
						txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
					}
				}

				if (txtSubTotalGlobalGen.Text != "")
				{
					if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
					{
						txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
					}
				}
				#endregion

				#region SinResumenGeneral
				// txtRegistrosGen holds the count copied from contArticulo above. A count of
				// exactly "1" hides the count and subtotal controls, lifts every amount row 0.155
				// and shortens the section by 0.14.
				if (txtRegistrosGen.Text == "1")
				{
					textBox8.Visible = false;
					textBox98.Visible = false;
					txtComprobantesGen.Visible = false;
					textBox37.Visible = false;
					txtRegistrosGen.Visible = false;
					textBox158.Visible = false;
					txtCantidadGen.Visible = false;
					txtSubTotalGlobalGen.Visible = false;

					lblGenDescGlobal.Location = new System.Drawing.PointF(lblGenDescGlobal.Location.X, lblGenDescGlobal.Location.Y - 0.155f);
					txtGenDescGlobal.Location = new System.Drawing.PointF(txtGenDescGlobal.Location.X, txtGenDescGlobal.Location.Y - 0.155f);
					lblGenIEPS.Location = new System.Drawing.PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - 0.155f);
					txtGenIEPS.Location = new System.Drawing.PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - 0.155f);
					lblGenIVA.Location = new System.Drawing.PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - 0.155f);
					txtGenIVA.Location = new System.Drawing.PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - 0.155f);
					lblGenISRRet.Location = new System.Drawing.PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - 0.155f);
					txtGenISRRet.Location = new System.Drawing.PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - 0.155f);
					lblGenIVARet.Location = new System.Drawing.PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - 0.155f);
					txtGenIVARet.Location = new System.Drawing.PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - 0.155f);
					footerEncabezados.Height = footerEncabezados.Height - 0.14f;


					lblGenTotalGlobal.Location = new System.Drawing.PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - 0.155f);
					txtGenTotalGlobal.Location = new System.Drawing.PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - 0.155f);
					lblGenExento.Location = new System.Drawing.PointF(lblGenExento.Location.X, lblGenExento.Location.Y - 0.155f);
					txtGenExento.Location = new System.Drawing.PointF(txtGenExento.Location.X, txtGenExento.Location.Y - 0.155f);
					lblGenTasa0.Location = new System.Drawing.PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - 0.155f);
					txtGenTasa0.Location = new System.Drawing.PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - 0.155f);
					lblGenGravadoIVA.Location = new System.Drawing.PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - 0.155f);
					txtGenGravado.Location = new System.Drawing.PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - 0.155f);
					lblGenIEPSesp.Location = new System.Drawing.PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - 0.155f);
					txtGenIEPSesp.Location = new System.Drawing.PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - 0.155f);
				}
				else
				{
					// Any other count hides the same controls without moving anything, so the rows
					// keep the positions set by the loops above.
					textBox8.Visible = false;
					textBox98.Visible = false;
					txtComprobantesGen.Visible = false;
					textBox37.Visible = false;
					txtRegistrosGen.Visible = false;
					textBox158.Visible = false;
					txtCantidadGen.Visible = false;
					txtSubTotalGlobalGen.Visible = false;
				}
				#endregion
			}
		}
	}
}
