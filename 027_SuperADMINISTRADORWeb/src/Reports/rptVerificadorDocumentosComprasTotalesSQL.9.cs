/*
 * Lays out the groupFooterArticulo section of an ActiveReports report each time
 * groupHeaderArticulo is formatted, working only on slot 9 of the class's totals arrays. The
 * global discount, retained ISR and retained IVA rows are either shown with their percentage
 * labels or hidden, and counters of hidden rows decide how far each lower row and the total row
 * move up and how much the footer shrinks. Under parameter "2" the footer is hidden when its text
 * matches the folio footer; otherwise slot 9 of the accumulators is cleared for the next group.
 * Negative amounts are painted red and black otherwise.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base;
using System.Web;

namespace SuperADMINISTRADOR.Web.Reports
{
      public partial class rptVerificadorDocumentosComprasTotalesSQL: DataDynamics.ActiveReports.ActiveReport
      {

            #region Eventos ActiveReport

            /// <summary>
            /// Handles the format event of groupHeaderArticulo but rewrites controls of
            /// groupFooterArticulo, reading slot 9 of the totals, flag and percentage arrays and
            /// contArticulo, which must already hold this group's values when the event fires.
            /// </summary>
            private void groupHeaderArticulo_Format(object sender, EventArgs e)
            {
                  // Each counter holds how many hidden rows sit above one particular footer row,
                  // and so how many 0.155 steps that row must move up. Every counter starts at
                  // zero on each call.
                  int columnasOcultarArt = 0, columnasOcultarArtIva = 0, 
                              columnasOcultarArtRet = 0, columnasOcultarArtIvaRet = 0, 
                              columnasOcultarArtDesGlobal = 0, columnasOcultarTKilos = 0,
                              columnasOcultarArtIepsRet = 0, columnasOcultarArtIsrRet = 0;
                  bool desplazamientoXArriba = false;


                  // These two boxes follow _mostrarTotalesKilos on every call, even when the
                  // footer work below is skipped.
                  textBox61.Visible = _mostrarTotalesKilos;
                  textBox70.Visible = _mostrarTotalesKilos;

                  // Everything else runs only when both the article header and footer are visible.
                  // Otherwise the controls keep their previous layout and slot 9 is not reset
                  // here.
                  if (groupHeaderArticulo.Visible && groupFooterArticulo.Visible)
                  {

                        #region Controlar los campos X MAYOR o X MENOR en el lblTotalGlobalArt, txtArtTotalGlobal, lblArtDescGlobal y txtArtDescGlobal

                        // With a discount of 5 in slot 9, the label reads "Descuento Global
                        // 5.00%:", because the "#,##0.00" format always adds two decimals and
                        // thousands separators.
                        if (TotalExistDescuentoGlobal[9])
                        {
                              lblArtDescGlobal.Visible = true;
                              lblArtDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[9].ToString("#,##0.00") + "%:";
                        }
                        else
                        {
                              // The discount row is the top adjustable row, so hiding it
                              // increments the counter of every row beneath it, plus the total
                              // row's counter.
                              columnasOcultarArt++;
                              columnasOcultarArtIva++;
                              columnasOcultarArtRet++;
                              columnasOcultarArtIvaRet++;
                              columnasOcultarArtIepsRet++;
                              columnasOcultarArtIsrRet++;

                              columnasOcultarArtDesGlobal++;
                              columnasOcultarTKilos++;
                              lblArtDescGlobal.Visible = false;
                              txtArtDescGlobal.Visible = false;

                        }

                        #endregion

                        #region Controlar campos x mayor o x menores en los renglones de ISR e IVA Retenidos

                        // The ISR percentage uses the default ToString with no fixed decimals,
                        // unlike the discount. The amount text is parsed as a decimal to pick its
                        // color, so non-numeric text makes decimal.Parse throw a FormatException.
                        if (TotalExistISRRetenido[9])
                        {
                              lblArtISRRet.Visible = true;
                              lblArtISRRet.Text = "ISR Retenido "
                                          + PorcentageISRRetenido[9].ToString()
                                          + "%:";

                              if ((decimal.Parse(txtArtISRRet.Text)) < 0)
                              {
                                    txtArtISRRet.ForeColor = System.Drawing.Color.Red;
                              }
                              else
                              {
                                    txtArtISRRet.ForeColor = System.Drawing.Color.Black;
                              }
                        }
                        else
                        {
                              // A hidden ISR row lifts only the rows beneath it: IVA retained and
                              // the total row.
                              columnasOcultarArtIvaRet++;
                              columnasOcultarArt++;

                              // The text is set to "0" even though the box is hidden, and this
                              // value also takes part in the folio-footer comparison below.
                              txtArtISRRet.Text = "0";
                              lblArtISRRet.Visible = false;
                              txtArtISRRet.Visible = false;
                        }

                        if (TotalExistIVARetenido[9])
                        {
                              lblArtIVARet.Text = "IVA Retenido "
                                          + PorcentageIVARetenido[9].ToString()
                                          + "%:";

                              // The amount is rewritten from TotalesPorcIVARetenido[9] before
                              // parsing. For example, -1234.5 becomes "-1,234.50", which parses
                              // back as negative and turns red.
                              txtArtIVARet.Text = TotalesPorcIVARetenido[9].ToString("#,##0.00");

                              if ((decimal.Parse(txtArtIVARet.Text)) < 0)
                              {
                                    txtArtIVARet.ForeColor = System.Drawing.Color.Red;
                              }
                              else
                              {
                                    txtArtIVARet.ForeColor = System.Drawing.Color.Black;
                              }

                        }
                        else
                        {
                              // Only the total row lies below IVA retained, so only its counter
                              // moves.
                              columnasOcultarArt++;
                              txtArtIVARet.Text = "0";
                              lblArtIVARet.Visible = false;
                              txtArtIVARet.Visible = false;
                        }

                        #endregion

                        // The group's record count is shown, then cleared so the next article
                        // group counts from zero. The displayed text later decides the
                        // single-record layout.
                        txtRegistrosArt.Text = contArticulo[9].ToString();
                        contArticulo[9] = 0;

                        #region Ajuste de la posición de Labels y Textbox en Renglones X MAYOR y X MENOR en Footer

                        #region X MENOR

                        // Each hidden row above a given row moves that label and box up by 0.155.
                        // For example, with the discount hidden and ISR hidden, IEPS, IVA and ISR
                        // retained move up 0.155 each, and IVA retained moves up 2 × 0.155 = 0.31.
                        for (int i = 0; i < columnasOcultarArtIepsRet; i++)
                        {
                              lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - 0.155f);
                              txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - 0.155f);
                        }
  
                        for (int i = 0; i < columnasOcultarArtIva; i++)
                        {
                              lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.155f);
                              txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - 0.155f);
                        }

                        for (int i = 0; i < columnasOcultarArtIsrRet; i++)
                        {
                              lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - 0.155f);
                              txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - 0.155f);
                        }

                        for (int i = 0; i < columnasOcultarArtIvaRet; i++)
                        {
                              lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - 0.155f);
                              txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - 0.155f);
                        }

                        #endregion

                        // The height is set to a fixed base before it shrinks, so the reductions
                        // in the loop below start from the same value on every call.
                        if (desplazamientoXArriba)
                              groupFooterArticulo.Height = 1.16f;
                        else
                              groupFooterArticulo.Height = 1.06f;

                        // Each hidden row takes 0.12 off the footer height and lifts the total row
                        // by 0.155. With two hidden rows, the height becomes 1.06 - 0.24 = 0.82
                        // and the total rises 0.31.
                        for (int i = 0; i < columnasOcultarArt; i++)
                        {

                              groupFooterArticulo.Height = groupFooterArticulo.Height - 0.12f;

                              lblArtTotalGlobal.Location =
                                    new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - 0.155f);

                              txtArtTotalGlobal.Location =
                                    new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - 0.155f);

                        }

                        #endregion

                        #region Verificar que el Footer tenga contenido diferente al de Footer por Factura a fin de visualizarlo o no

                        // In mode "2", the article footer's amounts, count and labels are joined
                        // into one string with no separators and compared to the same fields of
                        // the folio footer.
                        if (_parametros[0] == "2")
                        {
                              string totalesGlobalesGrupoArt = txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text
                                    + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text
                                    + txtArtTotalGlobal.Text + txtRegistrosArt.Text + lblArtDescGlobal.Text +
                                    lblArtISRRet.Text + lblArtIVARet.Text;

                              string totalesGlobalesGrupoFol = txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
                                    txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text +
                                    txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text +
                                    lblFolISRRet.Text + lblFolIVARet.Text;

                              // When the folio footer is visible and both strings match exactly,
                              // the article footer is hidden, so only the folio footer shows those
                              // figures.
                              if (groupFooterFolio.Visible && totalesGlobalesGrupoArt == totalesGlobalesGrupoFol)
                                    groupFooterArticulo.Visible = false;
                        }

                        #endregion

                        #region Ocultar Footer Articulos si esta oculto Footer Factura a fin de reiniciar valores de arreglos

                        // The slot 9 accumulators, presence flags and percentages are zeroed only
                        // while the article footer stays visible. When the footer was hidden by
                        // the match above, they keep their values.
                        if (groupFooterArticulo.Visible)
                        {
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

                        #endregion

                        #region cambiar el color de  txtArtTotalGlobal a rojo en caso que el total sea negativo

                        // A null Text skips coloring. Any other text, including an empty string,
                        // goes to decimal.Parse, which throws if it is not a number.
                        if (txtArtTotalGlobal.Text != null)
                        {
                              if (decimal.Parse(txtArtTotalGlobal.Text) < 0)
                              {
                                    txtArtTotalGlobal.ForeColor = System.Drawing.Color.Red;
                              }
                              else
                              {
                                    txtArtTotalGlobal.ForeColor = System.Drawing.Color.Black;
                              }
                        }

                        #endregion


                        #region cambiar el color de  txtArtSubTotalGlobal a rojo en caso que el total sea negativo

                        // This applies the same red-if-negative rule to the subtotal box, with the
                        // same parse requirement.
                        if (txtSubTotalGlobalArt.Text != null)
                        {
                              if (decimal.Parse(txtSubTotalGlobalArt.Text) < 0)
                              {
                                    txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Red;
                              }
                              else
                              {
                                    txtSubTotalGlobalArt.ForeColor = System.Drawing.Color.Black;
                              }
                        }

                        #endregion

                        #region Ocultar Campos de Total de Articulos si solo hay 1 registro por articulo

                        // txtRegistrosArt was filled from an int at the count step above, so it
                        // equals "1" exactly when the group had one record. That case gets an
                        // extra layout step beyond the hiding.
                        if (txtRegistrosArt.Text == "1")
                        {
                              // This branch hides the same seven controls as the else branch; only
                              // here are the rows also moved.
                              textBox97.Visible = false;
                              textBox67.Visible = false;
                              txtComprobantesArt.Visible = false;
                              textBox146.Visible = false;
                              txtRegistrosArt.Visible = false;
                              lblTotalGlobalArt.Visible = false;
                              txtSubTotalGlobalArt.Visible = false;

                              #region X MAYOR

                              // These moves add one more 0.155 step on top of any shift already
                              // made by the hidden-row loops, because they act on the current
                              // Location.
                              lblArtDescGlobal.Location =
                                    new System.Drawing.PointF(lblArtDescGlobal.Location.X, lblArtDescGlobal.Location.Y - 0.155f);

                              txtArtDescGlobal.Location =
                                    new System.Drawing.PointF(txtArtDescGlobal.Location.X, txtArtDescGlobal.Location.Y - 0.155f);

                              #endregion

                              #region X MENOR

                              lblArtIEPS.Location =
                                    new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - 0.155f);

                              txtArtIEPS.Location =
                                    new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - 0.155f);

                              lblArtIVA.Location =
                                    new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.155f);

                              txtArtIVA.Location =
                                    new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - 0.155f);

                              lblArtISRRet.Location =
                                    new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - 0.155f);

                              txtArtISRRet.Location =
                                    new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - 0.155f);

                              lblArtIVARet.Location =
                                    new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - 0.155f);
                              txtArtIVARet.Location =
                                    new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - 0.155f);

                              #endregion

                              // The footer shrinks by 0.14 once, after the loop has already taken
                              // 0.12 per hidden row.
                              groupFooterArticulo.Height -= 0.14f;

                              // The total row moves up one more 0.155 step, matching the rows
                              // above it.
                              lblArtTotalGlobal.Location =
                                    new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - 0.155f);

                              txtArtTotalGlobal.Location =
                                    new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - 0.155f);
                        }
                        else
                        {
                              // With more than one record, or any count text other than "1", the
                              // same controls are hidden but no row moves and the height is
                              // unchanged.
                              textBox97.Visible = false;
                              textBox67.Visible = false;
                              txtComprobantesArt.Visible = false;
                              textBox146.Visible = false;
                              txtRegistrosArt.Visible = false;
                              lblTotalGlobalArt.Visible = false;
                              txtSubTotalGlobalArt.Visible = false;

                        }


                        #endregion
                  }


            }


            #endregion

      }
}
