/*
 * Lays out the article group footer of the purchase-document verification report each time the
 * article group header is formatted, but only while both article bands are visible. It reads
 * totals that other code accumulated in slot 9 of the report's shared arrays, fills the tax labels
 * and text boxes, and hides each row whose tax kind did not occur. Each hidden row raises a set of
 * counters, which then decide how far later rows move up and how much the footer shrinks. The
 * footer is hidden when it repeats the folio footer exactly. The slot-9 accumulators are cleared
 * only when the footer stays visible, so the next article group starts from zero.
 */
using System;
namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport {

		/// <summary>
		/// Its output is control text, color, visibility and position, the footer height and zeroed
		/// accumulators; how far rows move is decided only by which Exist flags are false.
		/// </summary>
		private void groupHeaderArticulo_Format(object sender, System.EventArgs e) {
      // Each counter tallies hidden rows above one group of controls; each unit later lifts that
      // group 0.155, and each unit of h also takes 0.12 off the footer height.
      int a = 0; //Reducir altura de Estatus Retenido
      int c = 0; //Reducir altura de ISR Provisional
      int d = 0; //Reducir altura de Local
      int f = 0; //Reducir altura de ISR Retenido
      int g = 0; //Reducir altura de Otro Impuesto y Retenido
      int h = 0; //Reducir altura de Exento, Tasa 0, Desc Global, SubTotal Global, IVA, Gravado
      int i = 0; //Reducir altura de IVA Retenido
      int j = 0; //Reducir altura de Exento, Tasa 0, Gravado para IVA Retenido
      // Set when at least one of Exento, Tasa 0, IEPS or a Gravado base that differs from the
      // subtotal is shown; it picks the taller starting footer height, 1.16 instead of 1.06.
      bool mostrarTotales = false;

      // The kilo total boxes follow the report-wide flag before the band check, so they are set
      // even when the article bands are hidden.
      textBox61.Visible = _mostrarTotalesKilos;
      textBox70.Visible = _mostrarTotalesKilos;

      // When either article band is hidden, nothing is laid out and the slot-9 accumulators and
      // record count are left untouched.
      if ( groupHeaderArticulo.Visible && groupFooterArticulo.Visible ) {
				//Descuento Global
				if ( TotalExistDescuentoGlobal[9] ) {
					lblArtDescGlobal.Visible = true;
					lblArtDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[9].ToString("#,##0.00") + "%:";
				} else {
          // A missing global discount frees one row, so every counter grows by one; a grows only
          // here and is used only to lift the IEPS row.
          a++;
          c++;
          d++;
          f++;
          g++;
          i++;
          j++;
          h++;
          lblArtDescGlobal.Visible = false;
					txtArtDescGlobal.Visible = false;
				}

				if ( TotalExistExentoIva[9] ) { //Exento
          mostrarTotales = true;
					lblArtExento.Visible = true;
					txtArtExento.Visible = true;
					txtArtExento.Text = TotalesExentoIva[9].ToString("#,##0.00");
          // The formatted text is parsed back to color negatives red; Decimal.Parse accepts the
          // group separators that "#,##0.00" writes under the same culture, while non-numeric text
          // would throw.
          if ( Decimal.Parse( txtArtExento.Text ) < 0 ) {
            txtArtExento.ForeColor = System.Drawing.Color.Red;
          } else {
            txtArtExento.ForeColor = System.Drawing.Color.Black;
          }
				} else {
					//No existen dentro de la lista, por lo tanto se ocultan
					txtArtExento.Text = "0";
					// The "0" text still takes part in the footer comparison further down, so a
					// row hidden in both footers compares equal.
					txtArtExento.Visible = false;
					lblArtExento.Visible = false;
				}

				if ( TotalExistTasa0[9] ) { //Tasa 0
          mostrarTotales = true;
					lblArtTasa0.Visible = true;
					txtArtTasa0.Visible = true;
					txtArtTasa0.Text = TotalesTasa0[9].ToString("#,##0.00");
          if ( Decimal.Parse( txtArtTasa0.Text ) < 0 ) {
            txtArtTasa0.ForeColor = System.Drawing.Color.Red;
          } else {
            txtArtTasa0.ForeColor = System.Drawing.Color.Black;
          }
        } else {
					lblArtTasa0.Visible = false;
					//No existen dentro de la lista, por lo tanto se ocultan
					txtArtTasa0.Text = "0";
					txtArtTasa0.Visible = false;
				}

				if ( TotalExistGravadoIva[9] ) { //Gravado
					lblArtGravadoIVA.Visible = true;
					lblArtIVA.Visible = true;
					txtArtGravado.Visible = true;
					lblArtIVA.Text = "I.V.A. " + PorcentageGravadoIva[9].ToString("0.00") + "%:";
					txtArtGravado.Text = TotalesGravadoIva[9].ToString("#,##0.00");
					// A base whose text equals the subtotal text exactly only repeats it and is
					// hidden, e.g. "1,250.00" against "1,250.00"; only a differing base counts
					// toward mostrarTotales.
					if ( txtSubTotalGlobalArt.Text == txtArtGravado.Text ) {
						txtArtGravado.Visible = false;
						lblArtGravadoIVA.Visible = false;
					} else {
						mostrarTotales = true;
					}
          // txtArtIVA's text is not set in this method, so its color follows whatever value the
          // box already holds.
          if ( Decimal.Parse( txtArtIVA.Text ) < 0 ) {
            txtArtIVA.ForeColor = System.Drawing.Color.Red;
          } else {
            txtArtIVA.ForeColor = System.Drawing.Color.Black;
          }
        } else {
          txtArtIVA.Text = "0";
          txtArtGravado.Text = "0";
          // Hiding the IVA and base rows changes no counter, so no control moves up for them.
          lblArtIVA.Visible = false;
          txtArtIVA.Visible = false;
          lblArtGravadoIVA.Visible = false;
        }

        if ( TotalExistEIEPS[9] ) { //IEPS
          mostrarTotales = true;
					lblArtIEPS.Visible = true;

          // IEPS Cuota Fija
          if ( TotalIepsGasDisel[9] != 0 ) {
            // The fixed-amount IEPS row is shown only for a nonzero total, and hiding it adds to
            // no counter.
            txtArtIEPSesp.Text = TotalIepsGasDisel[9].ToString("#,##0.00");
          } else {
            lblArtIEPSesp.Visible = false;
            txtArtIEPSesp.Visible = false;
          }

          // IEPS Porcentaje
          if ( TotalesPorcIEPS[9] != 0 ) {
            // When the percentage IEPS total is zero, txtArtIEPS keeps its previous text and
            // color.
            txtArtIEPS.Text = TotalesPorcIEPS[9].ToString("#,##0.00");
            if ( Decimal.Parse( txtArtIEPS.Text ) < 0 ) {
              txtArtIEPS.ForeColor = System.Drawing.Color.Red;
            } else {
              txtArtIEPS.ForeColor = System.Drawing.Color.Black;
            }
          }
        } else {
          //No existe Pasamos al siguiente - Reducimos - Cambiamos - SubTotal - Tasa0 - IVA - Descuento Global - Descuento Global
          c++; d++; f++; g++; i++; j++; h++;
          // A missing IEPS frees a second row, so c, i, j and h grow again and the rows below it
          // rise one more step.
          txtArtIEPS.Text = "0";
          lblArtIEPS.Visible = false;
          txtArtIEPS.Visible = false;
        }

        if ( TotalExistISRRetenido[9] ) { //ISR Retenido
          lblArtISRRet.Visible = true;
          // The ISR percentage uses plain ToString, so it prints with no fixed count of decimals.
          lblArtISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[9].ToString() + "%:";
          txtArtISRRet.Text = TotalesPorcISRRetenido[9].ToString("#,##0.00");
          if ( Decimal.Parse( txtArtISRRet.Text ) < 0 ) {
            txtArtISRRet.ForeColor = System.Drawing.Color.Red;
          } else {
            txtArtISRRet.ForeColor = System.Drawing.Color.Black;
          }
        } else {
					//No existe el ISR Retenido, por lo tanto se brinca a IVA Retenido
					j++; h++;
					// Only j and h grow here: the IVA retained row and the lower block rise one
					// more step past the vanished ISR row.
					txtArtISRRet.Text = "0";
					lblArtISRRet.Visible = false;
					txtArtISRRet.Visible = false;
				}

				if ( TotalExistIVARetenido[9] ) { //IVA Retenido
					// lblArtIVARet is not set visible in this branch, so it keeps whatever
					// visibility it already had.
					lblArtIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[9].ToString() + "%:";
					txtArtIVARet.Text = TotalesPorcIVARetenido[9].ToString("#,##0.00");
          if ( Decimal.Parse( txtArtIVARet.Text ) < 0 ) {
            txtArtIVARet.ForeColor = System.Drawing.Color.Red;
          } else {
            txtArtIVARet.ForeColor = System.Drawing.Color.Black;
          }
        } else {
          // A missing IVA retained row raises only h, as only the lower block sits below it.
          h++;
          txtArtIVARet.Text = "0";
					lblArtIVARet.Visible = false;
					txtArtIVARet.Visible = false;
				}
				// The record count is copied before zeroing, so the next group counts from zero
				// even if this footer is hidden later.
				txtRegistrosArt.Text = contArticulo[9].ToString();
				contArticulo[9] = 0;

				{ // INICIA el Ajuste de UBICACIÓN de elementos de totales Articulo
					// Brinca Estatus Retenido Positivo
					for ( int k = 0; k < a; k++ ) {
            // Each loop lifts one pair 0.155 per counted hidden row. Example: no global discount
            // and no IEPS give c = i = 2, lifting IVA and ISR retained 0.31; if ISR retained is
            // also missing, j = 3 lifts IVA retained 0.465.
            lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - (float)155e-3);
            txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - (float)155e-3);
          };
					// Brinca ISR Provisional
					for ( int k = 0; k < c; k++ ) {
						lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - (float)155e-3);
						txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - (float)155e-3);
          };
					// Brinca ISR Retenido
					for ( int k = 0; k < i; k++ ) {
						lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - (float)155e-3);
						txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - (float)155e-3);
          };
					// Brinca IVA Retenido
					for ( int k = 0; k < j; k++ ) {
						lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - (float)155e-3);
						txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - (float)155e-3);
          };
				}

				// INICIAN ajustes para el reporte de artículos
				if ( mostrarTotales ) {
					// The starting height is set fresh here, and the loop below then shrinks it
					// from that value.
					groupFooterArticulo.Height = 1.16f;
				} else {
					groupFooterArticulo.Height = 1.06f;
				}
				// h can reach 4 (global discount, IEPS, ISR retained, IVA retained missing); each
				// unit shrinks the footer 0.12 and lifts the lower block 0.155. Example: all four
				// missing with mostrarTotales true gives 1.16 - 4 × 0.12 = 0.68.
				for ( int k = 0; k < h; k++ ) {
					groupFooterArticulo.Height -= 0.12f;
					lblArtExento.Location = new System.Drawing.PointF(lblArtExento.Location.X, lblArtExento.Location.Y - (float)155e-3);
					txtArtExento.Location = new System.Drawing.PointF(txtArtExento.Location.X, txtArtExento.Location.Y - (float)155e-3);
					lblArtTasa0.Location = new System.Drawing.PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - (float)155e-3);
					txtArtTasa0.Location = new System.Drawing.PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - (float)155e-3);
					lblArtGravadoIVA.Location = new System.Drawing.PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - (float)155e-3);
					txtArtGravado.Location = new System.Drawing.PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - (float)155e-3);
					lblArtIEPSesp.Location = new System.Drawing.PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - (float)155e-3);
					txtArtIEPSesp.Location = new System.Drawing.PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - (float)155e-3);
					lblArtTotalGlobal.Location = new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - (float)155e-3);
					txtArtTotalGlobal.Location = new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - (float)155e-3);
				};

				#region Si vas a Consultar Facturas y Traslados Ocultar pie
				// With the first parameter "2" and the folio footer visible, the article footer is
				// hidden when its sixteen concatenated texts equal the folio footer's, so the same
				// summary is not printed twice.
				if ( _parametros[0] == "2" ) {
					string unionArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text + txtCantidadArt.Text + lblArtDescGlobal.Text + lblArtISRRet.Text + lblArtIVARet.Text;
					string unionFolio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
					if ( groupFooterFolio.Visible ) {
						if ( unionArticulo == unionFolio ) {
							groupFooterArticulo.Visible = false;
						}
					}
				}
				#endregion Si vas a Consultar Facturas y Traslados Ocultar pie

				// A footer hidden as a duplicate leaves slot 9 holding its totals, flags and
				// percentages.
				if ( groupFooterArticulo.Visible ) {
					TotalesExentoIva[9] = 0;
					TotalesTasa0[9] = 0;
					TotalesGravadoIva[9] = 0;
					TotalesIEPS[9] = 0;
					TotalesImpuestoLocal[9] = 0;
					TotalesISRRetenido[9] = 0;
					TotalesIVARetenido[9] = 0;
					TotalExistExentoIva[9] = false;
					TotalExistTasa0[9] = false;
					TotalExistGravadoIva[9] = false;
					TotalExistEIEPS[9] = false;
					TotalExistImpuestoLocal[9] = false;
					TotalExistISRRetenido[9] = false;
					TotalExistIVARetenido[9] = false;
					TotalesPorcGravadoIva[9] = 0;
					TotalesPorcIEPS[9] = 0;
					TotalesPorcImpuestoLocal[9] = 0;
					TotalesPorcISRRetenido[9] = 0;
					TotalesPorcIVARetenido[9] = 0;
					PorcentageGravadoIva[9] = 0;
					PorcentageIEPS[9] = 0;
					PorcentageImpuestoLocal[9] = 0;
					PorcentageISRRetenido[9] = 0;
					PorcentageIVARetenido[9] = 0;
				}

        // Only null is checked before parsing; empty or non-numeric text makes Decimal.Parse
        // throw.
        if ( txtArtTotalGlobal.Text != null ) if ( Decimal.Parse( txtArtTotalGlobal.Text ) < 0 ) {
          txtArtTotalGlobal.ForeColor = System.Drawing.Color.Red;
        } else {
          txtArtTotalGlobal.ForeColor = System.Drawing.Color.Black;
        }

        if ( txtSubTotalGlobalArt.Text != null ) if ( Decimal.Parse( txtSubTotalGlobalArt.Text ) < 0 ) {
          txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Red;
        } else {
          txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Black;
        };

        #region Mostrar, Ocultar y Cambiar Labels y Textboxes - Totales Articulo
        // The summary boxes are hidden in both branches; only a record count of exactly "1" also
        // lifts every tax and total row another 0.155 and takes 0.14 off the footer.
        if ( txtRegistrosArt.Text == "1" ) {
          textBox97.Visible = false;
          textBox67.Visible = false;
          txtComprobantesArt.Visible = false;
          textBox146.Visible = false;
          txtRegistrosArt.Visible = false;
          lblTotalGlobalArt.Visible = false;
          txtCantidadArt.Visible = false;
          txtSubTotalGlobalArt.Visible = false;
          //ACOMODAR 
          lblArtDescGlobal.Location = new System.Drawing.PointF(lblArtDescGlobal.Location.X, lblArtDescGlobal.Location.Y - (float)155e-3);
          txtArtDescGlobal.Location = new System.Drawing.PointF(txtArtDescGlobal.Location.X, txtArtDescGlobal.Location.Y - (float)155e-3);
          lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - (float)155e-3);
          txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - (float)155e-3);
          lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - (float)155e-3);
          txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - (float)155e-3);
          lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - (float)155e-3);
          txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - (float)155e-3);
          lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - (float)155e-3);
          txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - (float)155e-3);
          groupFooterArticulo.Height -= (float)(140e-3);
          lblArtTotalGlobal.Location = new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - (float)155e-3);
          txtArtTotalGlobal.Location = new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - (float)155e-3);
          lblArtExento.Location = new System.Drawing.PointF(lblArtExento.Location.X, lblArtExento.Location.Y - (float)155e-3);
          txtArtExento.Location = new System.Drawing.PointF(txtArtExento.Location.X, txtArtExento.Location.Y - (float)155e-3);
          lblArtTasa0.Location = new System.Drawing.PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - (float)155e-3);
          txtArtTasa0.Location = new System.Drawing.PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - (float)155e-3);
          lblArtGravadoIVA.Location = new System.Drawing.PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - (float)155e-3);
          txtArtGravado.Location = new System.Drawing.PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - (float)155e-3);
          lblArtIEPSesp.Location = new System.Drawing.PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - (float)155e-3);
          txtArtIEPSesp.Location = new System.Drawing.PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - (float)155e-3);
        } else {
          // Any count text other than "1" hides the same boxes but moves nothing and keeps the
          // footer height.
          textBox97.Visible = false;
          textBox67.Visible = false;
          txtComprobantesArt.Visible = false;
          textBox146.Visible = false;
          txtRegistrosArt.Visible = false;
          lblTotalGlobalArt.Visible = false;
          txtCantidadArt.Visible = false;
          txtSubTotalGlobalArt.Visible = false;
        };
				#endregion Mostrar y Ocultar Labels Artículo

			}

		}
	}
}
