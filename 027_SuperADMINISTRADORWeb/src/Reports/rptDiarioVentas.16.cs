/*
 * Formats the footers of a daily sales report at render time by reading values already bound into
 * text boxes, doing decimal arithmetic on them and writing the results back into other text boxes.
 * Three handlers do their main work only when agrupadosCliente holds one given value, and then
 * hide their footer when its seven summary texts match the texts in textBox134 to textBox140.
 * groupFooterCrediContado_Format and two of those handlers also build totals as a base value plus
 * an added value minus a subtracted value. They show or hide that extra block and switch the
 * section height between 0.402 and 0.7353334. The last handler turns tax amounts into percentages
 * of textBox285, hides tax columns whose totals across the whole data source are not positive, and
 * moves the later columns left. Every handler relies on the text boxes being filled before Format
 * or BeforePrint fires.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentas.
	/// </summary>
	public partial class rptDiarioVentas : ActiveReport
	{
        #region Reports


        /// <summary>
        /// Builds the totals in textBox212 to textBox214. The base values are textBox134, 135 and
        /// 140, the added values are textBox248 to textBox250, and the subtracted values are
        /// textBox209 to textBox211. The extra rows show only when textBox248 or textBox209 holds a
        /// nonzero amount. An empty text counts as "0", and any other non-numeric text makes
        /// decimal.Parse throw.
        /// </summary>
        private void groupFooterCrediContado_Format(object sender, EventArgs e)
        {
            // Stays true, which keeps the extra rows hidden, unless one of the two nonzero checks
            // below clears it.
            bool visibleDevoluciones = true;

            // When textBox248 has text that parses to zero, neither branch runs, so textBox212 to
            // textBox214 keep whatever text they already held.
            if (!string.IsNullOrEmpty(textBox248.Text))
            {
                if (decimal.Parse(textBox248.Text) != 0)
                {
                    // Each total is base plus added value, formatted with group separators and two
                    // decimals; for example, 1500 plus 20 gives "1,520.00".
                    textBox212.Text = (decimal.Parse(string.IsNullOrEmpty(textBox134.Text) ? "0" : textBox134.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox248.Text) ? "0" : textBox248.Text)).ToString("#,##0.00");
                    textBox213.Text = (decimal.Parse(string.IsNullOrEmpty(textBox135.Text) ? "0" : textBox135.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox249.Text) ? "0" : textBox249.Text)).ToString("#,##0.00");
                    textBox214.Text = (decimal.Parse(string.IsNullOrEmpty(textBox140.Text) ? "0" : textBox140.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox250.Text) ? "0" : textBox250.Text)).ToString("#,##0.00");
                    visibleDevoluciones = false;
                }
            }
            else
            {
                // With no added value, the totals are just the base values reformatted, so a blank
                // base shows "0.00".
                textBox212.Text = decimal.Parse(string.IsNullOrEmpty(textBox134.Text) ? "0" : textBox134.Text).ToString("#,##0.00");
                textBox213.Text = decimal.Parse(string.IsNullOrEmpty(textBox135.Text) ? "0" : textBox135.Text).ToString("#,##0.00");
                textBox214.Text = decimal.Parse(string.IsNullOrEmpty(textBox140.Text) ? "0" : textBox140.Text).ToString("#,##0.00");
            }

            if (!string.IsNullOrEmpty(textBox209.Text))
            {
                if (decimal.Parse(textBox209.Text) != 0)
                {
                    // The sums are computed again here instead of reusing textBox212 to
                    // textBox214, so the subtraction always starts from base plus added value,
                    // whichever path the first block took.
                    textBox212.Text = (decimal.Parse(string.IsNullOrEmpty(textBox134.Text) ? "0" : textBox134.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox248.Text) ? "0" : textBox248.Text)).ToString("#,##0.00");
                    textBox213.Text = (decimal.Parse(string.IsNullOrEmpty(textBox135.Text) ? "0" : textBox135.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox249.Text) ? "0" : textBox249.Text)).ToString("#,##0.00");
                    textBox214.Text = (decimal.Parse(string.IsNullOrEmpty(textBox140.Text) ? "0" : textBox140.Text) +
                                        decimal.Parse(string.IsNullOrEmpty(textBox250.Text) ? "0" : textBox250.Text)).ToString("#,##0.00");

                    // Subtracts textBox209 from the fresh sum; for example, base 500, added 20 and
                    // subtracted 50 gives "470.00". The text just written is parsed back, so the
                    // format must stay one that decimal.Parse accepts.
                    textBox212.Text = (decimal.Parse(string.IsNullOrEmpty(textBox212.Text) ? "0" : textBox212.Text) -
                                        decimal.Parse(string.IsNullOrEmpty(textBox209.Text) ? "0" : textBox209.Text)).ToString("#,##0.00");
                    textBox213.Text = (decimal.Parse(string.IsNullOrEmpty(textBox213.Text) ? "0" : textBox213.Text) -
                                        decimal.Parse(string.IsNullOrEmpty(textBox210.Text) ? "0" : textBox210.Text)).ToString("#,##0.00");
                    textBox214.Text = (decimal.Parse(string.IsNullOrEmpty(textBox214.Text) ? "0" : textBox214.Text) -
                                        decimal.Parse(string.IsNullOrEmpty(textBox211.Text) ? "0" : textBox211.Text)).ToString("#,##0.00");
                    visibleDevoluciones = false;
                }
            }

            // The hidden state goes with the 0.402 height and the shown state with 0.7353334, so
            // visibility and height must be changed together.
            if (visibleDevoluciones)
            {
                textBox209.Visible = false;
                textBox210.Visible = false;
                textBox211.Visible = false;

                textBox212.Visible = false;
                textBox213.Visible = false;
                textBox214.Visible = false;

                textBox248.Visible = false;
                textBox249.Visible = false;
                textBox250.Visible = false;

                label28.Visible = false;
                label29.Visible = false;
                label38.Visible = false;

                groupFooterCrediContado.Height = 0.4020000f;
            }
            else
            {
                textBox209.Visible = true;
                textBox210.Visible = true;
                textBox211.Visible = true;

                textBox212.Visible = true;
                textBox213.Visible = true;
                textBox214.Visible = true;

                textBox248.Visible = true;
                textBox249.Visible = true;
                textBox250.Visible = true;

                label28.Visible = true;
                label29.Visible = true;
                label38.Visible = true;

                groupFooterCrediContado.Height = 0.7353334f;
            }

        }

        /// <summary>
        /// Does its work only when agrupadosCliente equals "4". Otherwise the footer keeps its
        /// current visibility and height.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            if (agrupadosCliente == "4")
            {
                // The empty-string pieces add nothing, so this is a plain joining of the seven
                // texts in order.
                var resumenFolios = textBox166.Text + "" + textBox167.Text + "" + textBox168.Text + "" + textBox169.Text + "" + textBox170.Text + "" +
                                    textBox171.Text + "" + textBox172.Text;
                var foliosDetalle = textBox134.Text + "" + textBox135.Text + "" + textBox136.Text + "" + textBox137.Text + "" + textBox138.Text + "" +
                                    textBox139.Text + "" + textBox140.Text;

                // When the joined texts are identical, the whole footer is hidden. Any difference
                // in any of the seven texts, including formatting, shows it.
                if (foliosDetalle == resumenFolios)
                {
                    groupFooterTrabajador.Visible = false;
                }
                else
                {
                    groupFooterTrabajador.Visible = true;
                }

                // Plays the same role as visibleDevoluciones: while it is true, the extra rows
                // stay hidden.
                var visible = true;

                if (!string.IsNullOrEmpty(textBox251.Text))
                {
                    if (decimal.Parse(textBox251.Text) != 0)
                    {
                        // Here the base values are textBox166, 167 and 172, and the added values
                        // are textBox251 to textBox253.
                        textBox224.Text = (decimal.Parse(string.IsNullOrEmpty(textBox166.Text) ? "0" : textBox166.Text) + decimal.Parse(string.IsNullOrEmpty(textBox251.Text) ? "0" : textBox251.Text)).ToString("#,##0.00");
                        textBox225.Text = (decimal.Parse(string.IsNullOrEmpty(textBox167.Text) ? "0" : textBox167.Text) + decimal.Parse(string.IsNullOrEmpty(textBox252.Text) ? "0" : textBox252.Text)).ToString("#,##0.00");
                        textBox226.Text = (decimal.Parse(string.IsNullOrEmpty(textBox172.Text) ? "0" : textBox172.Text) + decimal.Parse(string.IsNullOrEmpty(textBox253.Text) ? "0" : textBox253.Text)).ToString("#,##0.00");
                        visible = false;
                    }
                }
                else
                {
                    textBox224.Text = decimal.Parse(string.IsNullOrEmpty(textBox166.Text) ? "0" : textBox166.Text).ToString("#,##0.00");
                    textBox225.Text = decimal.Parse(string.IsNullOrEmpty(textBox167.Text) ? "0" : textBox167.Text).ToString("#,##0.00");
                    textBox226.Text = decimal.Parse(string.IsNullOrEmpty(textBox172.Text) ? "0" : textBox172.Text).ToString("#,##0.00");
                }

                // Unlike groupFooterCrediContado_Format, this subtracts from the current text of
                // textBox224 to textBox226 instead of recomputing the sum. For example, base 300,
                // added 10 and subtracted 5 gives 310.00 and then 305.00. If textBox251 held zero,
                // the subtraction starts from whatever those boxes held before.
                if (!string.IsNullOrEmpty(textBox221.Text))
                {
                    if (decimal.Parse(textBox221.Text) != 0)
                    {
                        textBox224.Text = (decimal.Parse(string.IsNullOrEmpty(textBox224.Text) ? "0" : textBox224.Text) - decimal.Parse(string.IsNullOrEmpty(textBox221.Text) ? "0" : textBox221.Text)).ToString("#,##0.00");
                        textBox225.Text = (decimal.Parse(string.IsNullOrEmpty(textBox225.Text) ? "0" : textBox225.Text) - decimal.Parse(string.IsNullOrEmpty(textBox222.Text) ? "0" : textBox222.Text)).ToString("#,##0.00");
                        textBox226.Text = (decimal.Parse(string.IsNullOrEmpty(textBox226.Text) ? "0" : textBox226.Text) - decimal.Parse(string.IsNullOrEmpty(textBox223.Text) ? "0" : textBox223.Text)).ToString("#,##0.00");
                        visible = false;
                    }
                }

                // Same switch as in the other footers: hidden rows use the 0.402 height, shown
                // rows use 0.7353334.
                if (visible)
                {
                    textBox221.Visible = false;
                    textBox222.Visible = false;
                    textBox223.Visible = false;

                    textBox224.Visible = false;
                    textBox225.Visible = false;
                    textBox226.Visible = false;

                    textBox251.Visible = false;
                    textBox252.Visible = false;
                    textBox253.Visible = false;

                    label32.Visible = false;
                    label33.Visible = false;
                    label42.Visible = false;

                    groupFooterTrabajador.Height = 0.4020000f;
                }
                else
                {
                    textBox221.Visible = true;
                    textBox222.Visible = true;
                    textBox223.Visible = true;

                    textBox224.Visible = true;
                    textBox225.Visible = true;
                    textBox226.Visible = true;

                    textBox251.Visible = true;
                    textBox252.Visible = true;
                    textBox253.Visible = true;

                    label32.Visible = true;
                    label33.Visible = true;
                    label42.Visible = true;

                    groupFooterTrabajador.Height = 0.7353334f;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as groupFooterTrabajador_Format but for agrupadosCliente "3".
        /// The summary texts are textBox182 to textBox188, the added values are textBox242 to
        /// textBox244, and the subtracted values are textBox215 to textBox217.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (agrupadosCliente == "3")
            {
                var resumenFolios = textBox182.Text + "" + textBox183.Text + "" + textBox184.Text + "" + textBox185.Text + "" + textBox186.Text + "" +
                                    textBox187.Text + "" + textBox188.Text;
                var foliosDetalle = textBox134.Text + "" + textBox135.Text + "" + textBox136.Text + "" + textBox137.Text + "" + textBox138.Text + "" +
                                    textBox139.Text + "" + textBox140.Text;

                if (foliosDetalle == resumenFolios)
                {
                    groupFooterVendedor.Visible = false;
                }
                else
                {
                    groupFooterVendedor.Visible = true;
                }

                var visible = true;

                if (!string.IsNullOrEmpty(textBox242.Text))
                {
                    if (decimal.Parse(textBox242.Text) != 0)
                    {
                        // Uses textBox182, 183 and 188 as the base values, skipping the four
                        // summary boxes in between.
                        textBox218.Text = (decimal.Parse(string.IsNullOrEmpty(textBox182.Text) ? "0" : textBox182.Text) + decimal.Parse(string.IsNullOrEmpty(textBox242.Text) ? "0" : textBox242.Text)).ToString("#,##0.00");
                        textBox219.Text = (decimal.Parse(string.IsNullOrEmpty(textBox183.Text) ? "0" : textBox183.Text) + decimal.Parse(string.IsNullOrEmpty(textBox243.Text) ? "0" : textBox243.Text)).ToString("#,##0.00");
                        textBox220.Text = (decimal.Parse(string.IsNullOrEmpty(textBox188.Text) ? "0" : textBox188.Text) + decimal.Parse(string.IsNullOrEmpty(textBox244.Text) ? "0" : textBox244.Text)).ToString("#,##0.00");
                        visible = false;
                    }
                }
                else
                {
                    textBox218.Text = decimal.Parse(string.IsNullOrEmpty(textBox182.Text) ? "0" : textBox182.Text).ToString("#,##0.00");
                    textBox219.Text = decimal.Parse(string.IsNullOrEmpty(textBox183.Text) ? "0" : textBox183.Text).ToString("#,##0.00");
                    textBox220.Text = decimal.Parse(string.IsNullOrEmpty(textBox188.Text) ? "0" : textBox188.Text).ToString("#,##0.00");
                }

                if (!string.IsNullOrEmpty(textBox215.Text))
                {
                    if (decimal.Parse(textBox215.Text) != 0)
                    {
                        // Subtracts from the current text of textBox218 to textBox220, so if
                        // textBox242 parsed to zero, the result builds on whatever text those
                        // boxes already held.
                        textBox218.Text = (decimal.Parse(string.IsNullOrEmpty(textBox218.Text) ? "0" : textBox218.Text) - decimal.Parse(string.IsNullOrEmpty(textBox215.Text) ? "0" : textBox215.Text)).ToString("#,##0.00");
                        textBox219.Text = (decimal.Parse(string.IsNullOrEmpty(textBox219.Text) ? "0" : textBox219.Text) - decimal.Parse(string.IsNullOrEmpty(textBox216.Text) ? "0" : textBox216.Text)).ToString("#,##0.00");
                        textBox220.Text = (decimal.Parse(string.IsNullOrEmpty(textBox220.Text) ? "0" : textBox220.Text) - decimal.Parse(string.IsNullOrEmpty(textBox217.Text) ? "0" : textBox217.Text)).ToString("#,##0.00");
                        visible = false;
                    }
                }

                if (visible)
                {
                    textBox215.Visible = false;
                    textBox216.Visible = false;
                    textBox217.Visible = false;

                    textBox218.Visible = false;
                    textBox219.Visible = false;
                    textBox220.Visible = false;

                    textBox242.Visible = false;
                    textBox243.Visible = false;
                    textBox244.Visible = false;

                    label30.Visible = false;
                    label31.Visible = false;
                    label39.Visible = false;

                    groupFooterVendedor.Height = 0.4020000f;
                }
                else
                {
                    textBox215.Visible = true;
                    textBox216.Visible = true;
                    textBox217.Visible = true;

                    textBox218.Visible = true;
                    textBox219.Visible = true;
                    textBox220.Visible = true;

                    textBox242.Visible = true;
                    textBox243.Visible = true;
                    textBox244.Visible = true;

                    label30.Visible = true;
                    label31.Visible = true;
                    label39.Visible = true;

                    groupFooterVendedor.Height = 0.7353334f;
                }
            }

            // Runs for every agrupadosCliente value, outside the grouping check. When both texts
            // are present and both parse to zero, the height drops to 0.402, but visibility is
            // left unchanged. An empty text in either box skips this check.
            if (!string.IsNullOrEmpty(textBox242.Text) && !string.IsNullOrEmpty(textBox215.Text))
            {
                if (decimal.Parse(textBox242.Text) == 0 && decimal.Parse(textBox215.Text) == 0)
                {
                    groupFooterVendedor.Height = 0.4020000f;
                }
            }
        }

        /// <summary>
        /// For agrupadosCliente "5", only the folio comparison and footer visibility apply; there
        /// are no totals or extra rows here.
        /// </summary>
        private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
        {
            if (agrupadosCliente == "5")
            {
                var resumenFolios = textBox150.Text + "" + textBox151.Text + "" + textBox152.Text + "" + textBox153.Text + "" + textBox154.Text + "" +
                                    textBox155.Text + "" + textBox156.Text;
                var foliosDetalle = textBox134.Text + "" + textBox135.Text + "" + textBox136.Text + "" + textBox137.Text + "" + textBox138.Text + "" +
                                    textBox139.Text + "" + textBox140.Text;

                if (foliosDetalle == resumenFolios)
                {
                    groupFooterUsuarioElabora.Visible = false;
                }
                else
                {
                    groupFooterUsuarioElabora.Visible = true;
                }
            }
        }



        /// <summary>
        /// Runs in BeforePrint, so the percentages and column moves apply to the printed footer.
        /// Every Parse here has no empty-text fallback, so a blank tax box throws.
        /// </summary>
        private void groupFooterGrupoTipoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {
            // Metodo para calcular el porcentaje de los impuestos retenidos y shiftearlos en caso de que sea 0 su total
            if (decimal.Parse(textBox285.Text) != 0)
            {
                // Each percentage is the amount divided by textBox285, times 100. For example, 160
                // over 1000 gives 16.00, shown as "16.00%" after rounding to two places. A zero
                // base takes the else branch, which avoids dividing by zero.
                decimal porcentajeIva = ((decimal.Parse(textBox287.Text) / decimal.Parse(textBox285.Text)) * 100);
                decimal porcentajeIeps = ((decimal.Parse(textBox286.Text) / decimal.Parse(textBox285.Text)) * 100);
                decimal porcentajeImpuestoLocal = ((decimal.Parse(textBox288.Text) / decimal.Parse(textBox285.Text)) * 100);
                decimal porcentajeIsrRetenido = ((decimal.Parse(textBox289.Text) / decimal.Parse(textBox285.Text)) * 100);
                decimal porcentajeIvatot = ((decimal.Parse(textBox290.Text) / decimal.Parse(textBox285.Text)) * 100);

                textBox293.Text = decimal.Round(porcentajeIva,2).ToString() + "%";
                textBox294.Text = decimal.Round(porcentajeIeps, 2).ToString() + "%";
                textBox295.Text = decimal.Round(porcentajeImpuestoLocal, 2).ToString() + "%";
                textBox296.Text = decimal.Round(porcentajeIsrRetenido, 2).ToString() + "%";
                textBox297.Text = decimal.Round(porcentajeIvatot, 2).ToString() + "%";
            }
            else
            {
                // With a zero base, all five percentages show "0.0%", with one decimal rather than
                // the two that computed values get.
                textBox293.Text = "0.0%";
                textBox294.Text = "0.0%";
                textBox295.Text = "0.0%";
                textBox296.Text = "0.0%";
                textBox297.Text = "0.0%";
            }
            // Compares the raw text with "0.00" exactly, so only that exact formatting resets the
            // percentage; texts such as "0" or "0.000" would not match.
            if (textBox289.Text == "0.00")
            {
                textBox296.Text = "0.0%";
            }
            if (textBox290.Text == "0.00")
            {
                textBox297.Text = "0.0%";
            }

            // Casts the whole data source, so the sums below cover every row in the report, not
            // only the current group. A DataSource of any other type makes the cast throw.
            IList<DiarioVenta> dataDetalle = (IList<DiarioVenta>)this.DataSource;

            // Counts the columns hidden so far. Each later column moves left by 0.85 for every
            // hidden column before it.
            int contador = 0;

            // A zero IVA total hides textBox286 and textBox294.
            decimal sumarIva = dataDetalle.Sum(p => p.IVA);
            if(sumarIva == 0)
            {
                textBox286.Visible = false;
                contador++;
                textBox294.Visible = false;
            }

            decimal sumarIepsTraslado = dataDetalle.Sum(p => p.IEPSTrasladado);
            // A non-positive IEPSTrasladado total moves textBox286 and textBox294 left by 0.85 and
            // hides textBox287 and textBox293.
            if(sumarIepsTraslado <= 0)
            {
                textBox286.Location = new PointF(textBox286.Location.X - .85F, textBox286.Location.Y);
                textBox294.Location = new PointF(textBox294.Location.X - .85F, textBox294.Location.Y);
                textBox287.Visible = false;
                contador++;
                textBox293.Visible = false;
            }

            // Shifts textBox288 and textBox295 by 0.85 times contador. For example, with both
            // totals above at zero, contador is 2 and both boxes move 1.7 to the left.
            for (int i = 0; i < contador; i++)
            {
                textBox288.Location = new PointF(textBox288.Location.X - .85F, textBox288.Location.Y);
                textBox295.Location = new PointF(textBox295.Location.X - .85F, textBox295.Location.Y);
            }
                      

            decimal sumarImpuestoLocal = dataDetalle.Sum(p => p.ImpuestoLocal);
            if (sumarImpuestoLocal <= 0)
            {
                contador++;
                textBox288.Visible = false;
                textBox295.Visible = false;
            }
            // contador only grows, so each loop moves its pair by the total hidden so far. If
            // ImpuestoLocal is also not positive, contador becomes 3 and textBox289 and textBox296
            // move 2.55 to the left.
            for (int i = 0; i < contador; i++)
            {
                textBox289.Location = new PointF(textBox289.Location.X - .85F, textBox289.Location.Y);
                textBox296.Location = new PointF(textBox296.Location.X - .85F, textBox296.Location.Y);
            }

            // Hides the textBox289 and textBox296 pair; the count it adds moves the next pair one
            // more step.
            decimal sumarIsrRetenido = dataDetalle.Sum(p => p.ISRRetenido);
            if (sumarIsrRetenido <= 0)
            {
                textBox289.Visible = false;
                contador++;
                textBox296.Visible = false;
            }
            for (int i = 0; i < contador; i++)
            {
                textBox290.Location = new PointF(textBox290.Location.X - .85F, textBox290.Location.Y);
                textBox297.Location = new PointF(textBox297.Location.X - .85F, textBox297.Location.Y);
            }

            // Hides the textBox290 and textBox297 pair and adds the last possible step to
            // contador.
            decimal sumarTotalIvaRetenido = dataDetalle.Sum(p => p.IVARetenidoTot);
            if (sumarTotalIvaRetenido <= 0)
            {
                textBox290.Visible = false;
                contador++;
                textBox297.Visible = false;
            }
            // The last loop moves textBox291, textBox309 and textBox310 by the full count. If all
            // five checks hid a column, that is 5 × 0.85 = 4.25.
            for (int i = 0; i < contador; i++)
            {
                textBox291.Location = new PointF(textBox291.Location.X - .85F, textBox291.Location.Y);
                textBox309.Location = new PointF(textBox309.Location.X - .85F, textBox309.Location.Y);
                textBox310.Location = new PointF(textBox310.Location.X - .85F, textBox310.Location.Y);
            }
        }

        #endregion Reports
    }
}
