/*
 * Formats the footer of the report's grouping section, turning the per-group tax accumulators held
 * at slot 14 of shared arrays into labelled totals lines. For each tax kind, it shows the label
 * and amount when the matching "exists" flag is set. Otherwise it hides them and counts the hidden
 * line, so the rows below can be moved up and the section shortened. It then compares this
 * footer's texts with the folio footer's texts to decide whether to hide the credit/cash footer.
 * It clears the slot-14 accumulators for the next group only while that footer stays visible. A
 * second handler only toggles the kilos totals on the supplier footer.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Web.Configuration;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport {

        /// <summary>
        /// Runs when the group footer formats. It reads, and at the end may clear, the slot-14
        /// entries of the shared total arrays, so those arrays must be filled before this footer
        /// formats. Slot 14 is the only slot this handler touches.
        /// </summary>
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            #region Valores de Inicio
            // Hidden lines above the IEPS controls. Only a missing global discount raises it, so
            // it is 0 or 1.
            int colsiepsDock = 0;
            // Hidden lines above the rows moved by the first two shift loops. A missing global
            // discount and a missing IEPS line each add one, giving 0 to 2.
            int colsiva = 0;
            // Gets the same increments as colsiva and drives the shift of the ISR retenido label
            // and amount.
            int colsiepsSum = 0;
            int colsiepsSum1 = 0;
            int colsiepsSum2 = 0;
            int colsiepsSum3 = 0;
            // Also counts a missing ISR retenido line, giving 0 to 3, and drives the shift of the
            // IVA retenido row.
            int colsiepsSum4 = 0;
            // Every absent line among global discount, IEPS, ISR retenido and IVA retenido adds
            // one, giving 0 to 4. It drives both the height cut and the final shift of the amounts
            // column.
            int colsiepsSum5 = 0;
            // Set when at least one exento, tasa 0, IEPS or differing gravado amount is shown,
            // which selects the taller base height later.
            bool ExisteAlguno = false;
            #endregion

            #region Totales Kilos
            // Kilos totals follow mostrarTotalesKilos even when the rest of the footer is skipped.
            textBox291.Visible = mostrarTotalesKilos;
            textBox292.Visible = mostrarTotalesKilos;
            #endregion

            // If either the group header or the footer is hidden, nothing below runs, so the
            // slot-14 totals and the article count carry over untouched.
            if (groupHeaderGrupo.Visible && groupFooterGrupo.Visible)
            {
                if (TotalExistDescuentoGlobal[14])
                {
                    textBox262.Visible = true;
                    textBox262.Text = "Descuento Global " + PorcentageDescuentoGlobal[14].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // With no global discount, the discount line is hidden and every counter rises
                    // by one, since all rows moved below sit under it.
                    colsiepsDock++;
                    colsiva++;
                    colsiepsSum++;
                    colsiepsSum1++;
                    colsiepsSum2++;
                    colsiepsSum3++;
                    colsiepsSum4++;
                    colsiepsSum5++;
                    textBox262.Visible = false;
                    textBox263.Visible = false;
                    textBox275.Visible = false;
                }

                #region Exento
                if (TotalExistExentoIva[14])
                {
                    ExisteAlguno = true;
                    textBox246.Visible = true;
                    textBox255.Visible = true;
                    textBox255.Text = TotalesExentoIva[14].ToString("#,##0.00");
                    // Re-parses the formatted text to choose the color: negative totals show red,
                    // others black. For example, "-1,234.50" parses back to -1234.50.
                    if (decimal.Parse(textBox255.Text) < 0)
                    {
                        textBox255.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox255.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // The hidden amount is set to "0" so the Totales comparison below reads a
                    // fixed value rather than an earlier one.
                    textBox255.Text = "0";
                    textBox255.Visible = false;
                    textBox246.Visible = false;
                }
                #endregion

                #region Tasa0
                if (TotalExistTasa0[14])
                {
                    ExisteAlguno = true;
                    textBox270.Visible = true;
                    textBox256.Visible = true;
                    textBox256.Text = TotalesTasa0[14].ToString("#,##0.00");
                    if (decimal.Parse(textBox256.Text) < 0)
                    {
                        textBox256.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox256.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    textBox270.Visible = false;
                    textBox256.Text = "0";
                    textBox256.Visible = false;
                }
                #endregion
                
                #region Gravado
                if (TotalExistGravadoIva[14])
                {
                    textBox271.Visible = true;
                    textBox247.Visible = true;
                    textBox264.Visible = true;
                    // The rate uses "0.00", so a rate of 16 shows as "I.V.A. 16.00%:".
                    textBox247.Text = "I.V.A. " + PorcentageGravadoIva[14].ToString("0.00") + "%:";
                    textBox264.Text = TotalesGravadoIva[14].ToString("#,##0.00");
                    // When the gravado text equals textBox260's text (for example, both
                    // "1,000.00"), the gravado amount and its label are hidden, and this line does
                    // not set ExisteAlguno.
                    if (textBox260.Text == textBox264.Text)
                    {
                        textBox264.Visible = false;
                        textBox271.Visible = false;
                    }
                    else
                    {
                        ExisteAlguno = true;
                    }
                    // textBox245 gets the computed IVA amount and is colored by sign even when the
                    // gravado amount above was hidden.
                    textBox245.Text = TotalesPorcGravadoIva[14].ToString("#,##0.00");
                    if (decimal.Parse(textBox245.Text) < 0)
                    {
                        textBox245.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox245.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // These zeroed texts feed the Totales string used to decide whether the
                    // credit/cash footer is hidden.
                    textBox245.Text = "0";
                    textBox264.Text = "0";
                    textBox247.Visible = false;
                    textBox245.Visible = false;
                    textBox271.Visible = false;
                }
                #endregion
                
                #region IEPS (Especial)
                if (TotalExistEIEPS[14])
                {
                    ExisteAlguno = true;
                    textBox250.Visible = true;
                    // The gas/diesel IEPS amount is shown only when non-zero; a zero hides both
                    // its label and its amount.
                    if (TotalIepsGasDisel[14] != 0)
                    {
                        textBox266.Text = TotalIepsGasDisel[14].ToString("#,##0.00");
                    }
                    else
                    {
                        textBox265.Visible = false;
                        textBox266.Visible = false;
                    }
                    // When this amount is zero, textBox248 is neither filled nor recolored and
                    // keeps its current text.
                    if (TotalesPorcIEPS[14] != 0)
                    {
                        textBox248.Text = TotalesPorcIEPS[14].ToString("#,##0.00");
                        if (decimal.Parse(textBox248.Text) < 0)
                        {
                            textBox248.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            textBox248.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    // A missing IEPS line raises every counter except colsiepsDock, which only
                    // moves the IEPS controls themselves.
                    colsiva++;
                    colsiepsSum++;
                    colsiepsSum1++;
                    colsiepsSum2++;
                    colsiepsSum3++;
                    colsiepsSum4++;
                    colsiepsSum5++;
                    textBox248.Text = "0";
                    textBox250.Visible = false;
                    textBox248.Visible = false;
                    textBox165.Visible = false;
                }
                #endregion
                
                #region ISR Retenido
                if (TotalExistISRRetenido[14])
                {
                    textBox251.Visible = true;
                    // ToString() without a format shows the rate with whatever decimals it holds,
                    // unlike the "#,##0.00" amounts.
                    textBox251.Text = "ISR Retenido " + PorcentageISRRetenido[14].ToString() + "%:";
                    textBox249.Text = TotalesPorcISRRetenido[14].ToString("#,##0.00");
                    if (decimal.Parse(textBox249.Text) < 0)
                    {
                        textBox249.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox249.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // Only colsiepsSum4 and colsiepsSum5 rise, so a missing ISR line moves just
                    // the IVA retenido row and the final column, and shortens the section.
                    colsiepsSum4++;
                    colsiepsSum5++;
                    textBox249.Text = "0";
                    textBox251.Visible = false;
                    textBox249.Visible = false;
                    textBox277.Visible = false;
                }
                #endregion
                
                #region IVA Retenido
                if (TotalExistIVARetenido[14])
                {
                    textBox253.Text = "IVA Retenido " + PorcentageIVARetenido[14].ToString() + "%:";
                    textBox252.Text = TotalesPorcIVARetenido[14].ToString("#,##0.00");
                    if (decimal.Parse(textBox252.Text) < 0)
                    {
                        textBox252.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox252.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing IVA retenido line only adds to colsiepsSum5, affecting the final
                    // column shift and the height.
                    colsiepsSum5++;
                    textBox252.Text = "0";
                    textBox253.Visible = false;
                    textBox252.Visible = false;
                    textBox167.Visible = false;
                }
                #endregion
                
                #region Registros 14
                // Shows the group's article count and resets slot 14 so the next group counts from
                // zero. This happens even when the tax totals are kept because the credit/cash
                // footer gets hidden.
                textBox259.Text = contArticulo[14].ToString();
                //recetea el resgistro de suma de la partida
                contArticulo[14] = 0;
                #endregion

                // Each counted hidden line moves the named controls up 0.155 report units. For
                // example, with no discount and no IEPS, colsiva is 2, so textBox247 and
                // textBox273 rise by 0.31.
                for (int p = 0; p < colsiepsDock; p++)
                {
                    textBox250.Location = new PointF(textBox250.Location.X, textBox250.Location.Y - (float)0.155);
                    textBox248.Location = new PointF(textBox248.Location.X, textBox248.Location.Y - (float)0.155);
                }
                for (int p = 0; p < colsiva; p++)
                {
                    textBox247.Location = new PointF(textBox247.Location.X, textBox247.Location.Y - (float)0.155);
                    textBox249.Location = new PointF(textBox249.Location.X, textBox249.Location.Y - (float)0.155);
                    textBox273.Location = new PointF(textBox273.Location.X, textBox273.Location.Y - (float)0.155);
                }
                for (int p = 0; p < colsiepsSum; p++)
                {
                    textBox251.Location = new PointF(textBox251.Location.X, textBox251.Location.Y - (float)(.155));
                    textBox249.Location = new PointF(textBox249.Location.X, textBox249.Location.Y - (float)(.155));
                }
                for (int p = 0; p < colsiepsSum4; p++)
                {
                    textBox253.Location = new PointF(textBox253.Location.X, textBox253.Location.Y - (float)(.155));
                    textBox252.Location = new PointF(textBox252.Location.X, textBox252.Location.Y - (float)(.155));
                }

                #region Configuracion Final
                // Base height is 1.1 when any amount counted by ExisteAlguno shows, and 1
                // otherwise, before the reduction in the next loop.
                if (ExisteAlguno)
                {
                    ((DataDynamics.ActiveReports.Section)this.groupFooterGrupo).Height = 1.1f;
                }
                else
                {
                    ((DataDynamics.ActiveReports.Section)this.groupFooterGrupo).Height = 1f;
                }
                // Each line counted in colsiepsSum5 cuts the height by 0.120 and lifts the amounts
                // column by 0.155. For example, with discount, IEPS and IVA retenido missing and
                // ISR present, the count is 3, so a 1.1 height becomes 0.74 and the column rises
                // 0.465.
                for (int p = 0; p < colsiepsSum5; p++)
                {
                    ((DataDynamics.ActiveReports.Section)this.groupFooterGrupo).Height -= (float)(.120);
                    textBox246.Location = new PointF(textBox246.Location.X, textBox246.Location.Y - (float)(.155));
                    textBox255.Location = new PointF(textBox255.Location.X, textBox255.Location.Y - (float)(.155));
                    textBox270.Location = new PointF(textBox270.Location.X, textBox270.Location.Y - (float)(.155));
                    textBox256.Location = new PointF(textBox256.Location.X, textBox256.Location.Y - (float)(.155));
                    textBox271.Location = new PointF(textBox271.Location.X, textBox271.Location.Y - (float)(.155));
                    textBox264.Location = new PointF(textBox264.Location.X, textBox264.Location.Y - (float)(.155));
                    textBox265.Location = new PointF(textBox265.Location.X, textBox265.Location.Y - (float)(.155));
                    textBox266.Location = new PointF(textBox266.Location.X, textBox266.Location.Y - (float)(.155));
                    textBox261.Location = new PointF(textBox261.Location.X, textBox261.Location.Y - (float)(.155));
                    textBox258.Location = new PointF(textBox258.Location.X, textBox258.Location.Y - (float)(.155));
                    textBox274.Location = new PointF(textBox274.Location.X, textBox274.Location.Y - (float)(.155));
                }
                #endregion

                #region Ocultar Footer
                // Both strings join the texts of this footer and of the folio footer in matching
                // order. Equal strings mean the folio footer already shows the same figures.
                string Totales = textBox255.Text + textBox256.Text + textBox229.Text + textBox266.Text + textBox260.Text + textBox263.Text + textBox248.Text + textBox245.Text + textBox249.Text + textBox252.Text + textBox258.Text + textBox259.Text + textBox262.Text + textBox251.Text + textBox253.Text;
                string Folio = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                // The credit/cash footer is hidden only when the folio footer is visible and the
                // joined texts match. A hidden folio footer never triggers the hide.
                if (groupFooterFolio.Visible)
                {
                    if (Totales == Folio)
                    {
                        groupFooterCrediContado.Visible = false;
                    }
                }
                #endregion

                #region Valores finales globales
                // Slot-14 amounts, flags, computed amounts and rates are cleared only while the
                // credit/cash footer stays visible. When it was hidden above, slot 14 keeps its
                // totals for later use.
                if (groupFooterCrediContado.Visible)
                {
                    TotalesExentoIva[14] = 0;
                    TotalesTasa0[14] = 0;
                    TotalesGravadoIva[14] = 0;
                    TotalesIEPS[14] = 0;
                    TotalesImpuestoLocal[14] = 0;
                    TotalesISRRetenido[14] = 0;
                    TotalesIVARetenido[14] = 0;
                    TotalExistExentoIva[14] = false;
                    TotalExistTasa0[14] = false;
                    TotalExistGravadoIva[14] = false;
                    TotalExistEIEPS[14] = false;
                    TotalExistImpuestoLocal[14] = false;
                    TotalExistISRRetenido[14] = false;
                    TotalExistIVARetenido[14] = false;
                    TotalesPorcGravadoIva[14] = 0;
                    TotalesPorcIEPS[14] = 0;
                    TotalesPorcImpuestoLocal[14] = 0;
                    TotalesPorcISRRetenido[14] = 0;
                    TotalesPorcIVARetenido[14] = 0;
                    PorcentageGravadoIva[14] = 0;
                    PorcentageIEPS[14] = 0;
                    PorcentageImpuestoLocal[14] = 0;
                    PorcentageISRRetenido[14] = 0;
                    PorcentageIVARetenido[14] = 0;
                }
                #endregion
            }
        }

        /// <summary>
        /// The supplier footer handler only syncs its kilos totals with mostrarTotalesKilos.
        /// </summary>
        private void groupFooterProveedor_Format(object sender, EventArgs e)

        {
            #region Totales Kilos
            textBox301.Visible = mostrarTotalesKilos;
            textBox302.Visible = mostrarTotalesKilos;
            #endregion
        }


        #region Active Reports Designer generated code
		/// <summary>
		/// Adds no cleanup of its own in either branch and forwards to the base report's Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
