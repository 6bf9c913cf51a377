/*
 * Computes the summary rows printed at the foot of each group in an ActiveReports sales report:
 * the document, CrediContado, Trabajador and Vendedor footers. Each Format handler reads totals
 * already placed in text boxes, parses them as decimals (empty text counts as zero), builds net
 * figures by adding one set of boxes and subtracting another, and writes them back in "#,##0.00"
 * format. It then shows or hides a block of controls and resizes the footer. The document footer
 * also reads the per-type accumulator arrays filled during the group, clears them for the next
 * group, and updates totalComprobante to decide page breaks. textBox248 to textBox250 and label28,
 * label29 and label38 are toggled by two different handlers, so whichever footer formats last
 * decides their visibility.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport {
        #region RESUMEN DE DOCUMENTOS

        /// <summary>
        /// Runs when the document group footer is formatted, after the group's detail rows have
        /// been accumulated. It fills two per-type summary rows from index 0 and 1 of the _tc
        /// arrays, computes net amounts and a percentage from the footer's total boxes, clears the
        /// accumulators for the next group, and sets the page break and footer height. The order
        /// matters: the arrays must be read before they are zeroed, and textBox206 to textBox208
        /// are written several times, with the last branch that applies deciding what prints.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e) {
            // Empty text counts as zero. Any other text goes through decimal.Parse with the
            // current culture, so text that is not a number throws FormatException.
            decimal totalVentas = String.IsNullOrEmpty(this.textBox10.Text) ? 0 : decimal.Parse(this.textBox10.Text);
            decimal totalUtilidad = String.IsNullOrEmpty(this.textBox278.Text) ? 0 : decimal.Parse(this.textBox278.Text);
            if (totalVentas > 0) textBox278.Text = (totalUtilidad / totalVentas * 100).ToString("#,##0.00");
            else textBox278.Text = "0.00";
            // textBox278 ends up holding _totalUtilidadComp / _subTotalComp * 100 in "#,##0.00"
            // format. For example, 250 over 1000 gives 25.00, and a _subTotalComp of zero or below
            // prints 0.00 instead of dividing.
            if (_subTotalComp > 0) textBox278.Text = (_totalUtilidadComp / _subTotalComp * 100).ToString("#,##0.00");
            else textBox278.Text = "0.00";
            
            // Index 0 of each accumulator array feeds the first per-type row: subtotal, IVA and
            // total are shown with thousands separators and two decimals, and the count as a plain
            // integer.
            this.textBox321.Text = _tcsubTotal[0].ToString("#,##0.00");
            this.textBox319.Text = _tcIva[0].ToString("#,##0.00");
            this.textBox330.Text = _tcTotal[0].ToString("#,##0.00");
            this.textBox325.Text = _tcContador[0].ToString();
            
            // The first row is shown only when its subtotal is nonzero; a negative subtotal counts
            // as nonzero and still shows.
            if (_tcsubTotal[0] == 0)
            {
                this.textBox321.Visible = false;
                this.textBox319.Visible = false;
                this.textBox330.Visible = false;
                this.label66.Visible = false;
                this.label63.Visible = false;
                this.textBox325.Visible = false;
            }

            else
            {
                this.textBox321.Visible = true;
                this.textBox319.Visible = true;
                this.textBox330.Visible = true;
                this.label66.Visible = true;
                this.label63.Visible = true;
                this.textBox325.Visible = true;
            }
            // Hides the first row again and shrinks the footer to 0.352 when its count text equals
            // the text of txtRegistrosDoc (for example 5 against 5), or when the count is "0".
            // This check runs after the block above, so it overrides a visible setting.
            if (txtRegistrosDoc.Text == textBox325.Text || this.textBox325.Text == "0") {
                this.label66.Visible = false;
                this.label63.Visible = false;
                this.textBox325.Visible = false;
                this.textBox321.Visible = false;
                this.textBox319.Visible = false;
                this.textBox330.Visible = false;
                groupFooterDocumento.Height = 0.352f;
            }
            // Index 1 of the arrays feeds the second per-type row, which follows the same
            // show-when-nonzero rule.
            this.textBox315.Text = _tcsubTotal[1].ToString("#,##0.00");
            this.textBox329.Text = _tcIva[1].ToString("#,##0.00");
            this.textBox322.Text = _tcTotal[1].ToString("#,##0.00");
            this.textBox317.Text = _tcContador[1].ToString();

            if (_tcsubTotal[1] == 0)
            {
                this.textBox315.Visible = false;
                this.textBox329.Visible = false;
                this.textBox322.Visible = false;
                this.label65.Visible = false;
                this.label64.Visible = false;
                this.textBox317.Visible = false;
            }

            else
            {
                this.textBox315.Visible = true;
                this.textBox329.Visible = true;
                this.textBox322.Visible = true;
                this.label65.Visible = true;
                this.label64.Visible = true;
                this.textBox317.Visible = true;
            }
            // The second row is hidden when its formatted subtotal text matches textBox10 exactly.
            // This is a string comparison, so both must be formatted alike: "1,200.00" does not
            // match "1200".
            if (textBox10.Text == textBox315.Text) {
                this.label65.Visible = false;
                this.label64.Visible = false;
                this.textBox317.Visible = false;
                this.textBox315.Visible = false;
                this.textBox329.Visible = false;
                this.textBox322.Visible = false;
                groupFooterDocumento.Height = 0.352f;
            }
            // First draft of the net boxes: textBox10, textBox45 and textBox51 minus textBox203,
            // textBox204 and textBox205, each empty text read as zero. For example, 1000 minus 30
            // gives 970.00. These values survive only when textBox279 is non-empty but zero and
            // textBox209 is empty or zero.
            this.textBox206.Text = (decimal.Parse(String.IsNullOrEmpty(textBox10.Text) ? "0" :
                textBox10.Text) - decimal.Parse(String.IsNullOrEmpty(textBox203.Text) ? "0" :
                textBox203.Text)).ToString("#,##0.00");
            this.textBox207.Text = (decimal.Parse(String.IsNullOrEmpty(textBox45.Text) ? "0" :
                textBox45.Text) - decimal.Parse(String.IsNullOrEmpty(textBox204.Text) ? "0" :
                textBox204.Text)).ToString("#,##0.00");
            this.textBox208.Text = (decimal.Parse(String.IsNullOrEmpty(textBox51.Text) ? "0" :
                textBox51.Text) - decimal.Parse(String.IsNullOrEmpty(textBox205.Text) ? "0" :
                textBox205.Text)).ToString("#,##0.00");
            // Copies claveTCAct into claveTC before the accumulators are reset.
            claveTC = claveTCAct;
            // Zeroes the subtotal, IVA and total accumulators at indexes 0 to 4 and the counters
            // at 0, 1, 2 and 4, so the next document group starts its rows from nothing. This must
            // stay after the rows above have been written from the arrays.
            _tcsubTotal[0] = 0;
            _tcsubTotal[1] = 0;
            _tcsubTotal[2] = 0;
            _tcsubTotal[3] = 0;
            _tcsubTotal[4] = 0;
            _tcIva[0] = 0;
            _tcIva[1] = 0;
            _tcIva[2] = 0;
            _tcIva[3] = 0;
            _tcIva[4] = 0;
            _tcTotal[0] = 0;
            _tcTotal[1] = 0;
            _tcTotal[2] = 0;
            _tcTotal[3] = 0;
            _tcTotal[4] = 0;
            _tcContador[0] = 0;
            _tcContador[1] = 0;
            _tcContador[2] = 0;
            _tcContador[4] = 0;
            // totalComprobante keeps a running sum of the record counts of every document footer
            // formatted so far. txtRegistrosDoc must hold an integer, or Int32.Parse throws.
            totalComprobante += Int32.Parse(txtRegistrosDoc.Text);
            // When the running sum reaches totalRegistros, this is the last document and no page
            // break follows it. Otherwise saltoComprobante, parsed as "True" or "False" ignoring
            // case, decides whether a new page starts after this footer.
            if (totalRegistros == totalComprobante)
            {
                groupFooterDocumento.NewPage = NewPage.None;
            }
            else {
                if (Boolean.Parse(saltoComprobante)) groupFooterDocumento.NewPage = NewPage.After;
            }
            decimal porcentaje;
            // The percentage is textBox45 over textBox10 times 100, rounded to two places with
            // decimal.Round's default banker's rounding and suffixed with %. For example, 300 over
            // 1200 gives 25 percent. A zero textBox10 prints "0.0%" instead of dividing by zero.
            if (decimal.Parse(textBox10.Text) != 0)
            {
                porcentaje = decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text) * 100;
                textBox58.Text = decimal.Round(porcentaje,2).ToString() + "%";
            }
            else
            {
                textBox58.Text = "0.0%";
            }
            // mostrarDev starts true and is cleared only when textBox279 or textBox209 holds a
            // nonzero number. True hides the net block below; false shows it.
            bool mostrarDev = true;
            
            // With a nonzero textBox279, the net boxes become the base totals plus textBox279,
            // textBox280 and textBox281; for example, 1000 plus 50 gives 1,050.00. An empty
            // textBox279 resets them to the base totals alone, dropping the subtraction made
            // above.
            if(!String.IsNullOrEmpty(textBox279.Text))
            {
                if (decimal.Parse(textBox279.Text) != 0)
                {
                    this.textBox206.Text = (decimal.Parse(String.IsNullOrEmpty(textBox10.Text) ? "0" :
                        textBox10.Text) + decimal.Parse(String.IsNullOrEmpty(textBox279.Text) ? "0" :
                        textBox279.Text)).ToString("#,##0.00");
                    this.textBox207.Text = (decimal.Parse(String.IsNullOrEmpty(textBox45.Text) ? "0" :
                        textBox45.Text) + decimal.Parse(String.IsNullOrEmpty(textBox280.Text) ? "0" :
                        textBox280.Text)).ToString("#,##0.00");
                    this.textBox208.Text = (decimal.Parse(String.IsNullOrEmpty(textBox51.Text) ? "0" :
                        textBox51.Text) + decimal.Parse(String.IsNullOrEmpty(textBox281.Text) ? "0" :
                        textBox281.Text)).ToString("#,##0.00");
                    mostrarDev = false;
                }

            }
            else
            {
                this.textBox206.Text = decimal.Parse(String.IsNullOrEmpty(textBox10.Text) ? "0" :
                        textBox10.Text).ToString("#,##0.00");
                this.textBox207.Text = decimal.Parse(String.IsNullOrEmpty(textBox45.Text) ? "0" :
                        textBox45.Text).ToString("#,##0.00");
                this.textBox208.Text = decimal.Parse(String.IsNullOrEmpty(textBox51.Text) ? "0" :
                        textBox51.Text).ToString("#,##0.00");
            }

            // A nonzero textBox209 rebuilds the net values from scratch: the base plus textBox279
            // to textBox281, then minus textBox203 to textBox205. With 1000, 50 and 30 this gives
            // 1,020.00. The second step reads back the formatted text, which decimal.Parse accepts
            // because its thousands separator comes from the same current culture.
            if (!String.IsNullOrEmpty(textBox209.Text))
            {
                if (decimal.Parse(textBox209.Text) != 0)
                {
                    this.textBox206.Text = (decimal.Parse(String.IsNullOrEmpty(textBox10.Text) ? "0" :
                        textBox10.Text) + decimal.Parse(String.IsNullOrEmpty(textBox279.Text) ? "0" :
                        textBox279.Text)).ToString("#,##0.00");
                    this.textBox207.Text = (decimal.Parse(String.IsNullOrEmpty(textBox45.Text) ? "0" :
                        textBox45.Text) + decimal.Parse(String.IsNullOrEmpty(textBox280.Text) ? "0" :
                        textBox280.Text)).ToString("#,##0.00");
                    this.textBox208.Text = (decimal.Parse(String.IsNullOrEmpty(textBox51.Text) ? "0" :
                        textBox51.Text) + decimal.Parse(String.IsNullOrEmpty(textBox281.Text) ? "0" :
                        textBox281.Text)).ToString("#,##0.00");
                    this.textBox206.Text = (decimal.Parse(String.IsNullOrEmpty(textBox206.Text) ? "0" :
                        textBox206.Text) - decimal.Parse(String.IsNullOrEmpty(textBox203.Text) ? "0" :
                        textBox203.Text)).ToString("#,##0.00");
                    this.textBox207.Text = (decimal.Parse(String.IsNullOrEmpty(textBox207.Text) ? "0" :
                        textBox207.Text) - decimal.Parse(String.IsNullOrEmpty(textBox204.Text) ? "0" :
                        textBox204.Text)).ToString("#,##0.00");
                    this.textBox208.Text = (decimal.Parse(String.IsNullOrEmpty(textBox208.Text) ? "0" :
                        textBox208.Text) - decimal.Parse(String.IsNullOrEmpty(textBox205.Text) ? "0" :
                        textBox205.Text)).ToString("#,##0.00");
                    mostrarDev = false;
                }
            }

            // Toggles the twelve controls of the net block together. The footer grows to 1.083
            // only when the block is shown; when it is hidden, the height stays at whatever was
            // set earlier in this handler or in the layout.
            if (mostrarDev)
            {
                this.textBox203.Visible = false;
                this.textBox204.Visible = false;
                this.textBox205.Visible = false;
                this.textBox206.Visible = false;
                this.textBox207.Visible = false;
                this.textBox208.Visible = false;
                textBox248.Visible = false;
                textBox249.Visible = false;
                textBox250.Visible = false;
                label28.Visible = false;
                label29.Visible = false;
                label38.Visible = false;
            }
            else {
                this.textBox203.Visible = true;
                this.textBox204.Visible = true;
                this.textBox205.Visible = true;
                this.textBox206.Visible = true;
                this.textBox207.Visible = true;
                this.textBox208.Visible = true;
                textBox248.Visible = true;
                textBox249.Visible = true;
                textBox250.Visible = true;
                label28.Visible = true;
                label29.Visible = true;
                label38.Visible = true;
                groupFooterDocumento.Height = 1.083f;
            }
        }
        #endregion
        #region RESUMEN CREDITO CONTADO
        /// <summary>
        /// Formats the CrediContado footer. It builds textBox212 to textBox214 from the base totals
        /// textBox134, textBox135 and textBox140 with the same add-then-subtract pattern as the
        /// document footer. It then shows the block at height 0.7353334 or hides it at 0.402.
        /// </summary>
        private void groupFooterCrediContado_Format(object sender, EventArgs e) {
            // Stays true, hiding the block, unless textBox248 or textBox209 holds a nonzero
            // number.
            bool mostrarDev = true;

            // A nonzero textBox248 adds textBox248 to textBox250 onto the base totals, and an
            // empty one copies the base totals reformatted. A non-empty zero leaves textBox212 to
            // textBox214 with whatever text they already held.
            if (!String.IsNullOrEmpty(textBox248.Text))
            {
                if (decimal.Parse(textBox248.Text) != 0)
                {
                    this.textBox212.Text = (decimal.Parse(String.IsNullOrEmpty(textBox134.Text) ? "0" :
                        textBox134.Text) + decimal.Parse(String.IsNullOrEmpty(textBox248.Text) ? "0" :
                        textBox248.Text)).ToString("#,##0.00");
                    this.textBox213.Text = (decimal.Parse(String.IsNullOrEmpty(textBox135.Text) ? "0" :
                        textBox135.Text) + decimal.Parse(String.IsNullOrEmpty(textBox249.Text) ? "0" :
                        textBox249.Text)).ToString("#,##0.00");
                    this.textBox214.Text = (decimal.Parse(String.IsNullOrEmpty(textBox140.Text) ? "0" :
                        textBox140.Text) + decimal.Parse(String.IsNullOrEmpty(textBox250.Text) ? "0" :
                        textBox250.Text)).ToString("#,##0.00");
                    mostrarDev = false;
                }
            }
            else
            {
                this.textBox212.Text = decimal.Parse(String.IsNullOrEmpty(textBox134.Text) ? "0" :
                        textBox134.Text).ToString("#,##0.00");
                this.textBox213.Text = decimal.Parse(String.IsNullOrEmpty(textBox135.Text) ? "0" :
                        textBox135.Text).ToString("#,##0.00");
                this.textBox214.Text = decimal.Parse(String.IsNullOrEmpty(textBox140.Text) ? "0" :
                        textBox140.Text).ToString("#,##0.00");
            }

            // A nonzero textBox209 recomputes the base plus textBox248 to textBox250 and then
            // subtracts textBox209 to textBox211; for example, 800 plus 20 minus 15 gives 805.00.
            // The subtracted boxes here are textBox209 to textBox211, not the textBox203 set used
            // by the document footer.
            if (!String.IsNullOrEmpty(textBox209.Text))
            {
                if (decimal.Parse(textBox209.Text) != 0)
                {
                    this.textBox212.Text = (decimal.Parse(String.IsNullOrEmpty(textBox134.Text) ? "0" :
                        textBox134.Text) + decimal.Parse(String.IsNullOrEmpty(textBox248.Text) ? "0" :
                        textBox248.Text)).ToString("#,##0.00");
                    this.textBox213.Text = (decimal.Parse(String.IsNullOrEmpty(textBox135.Text) ? "0" :
                        textBox135.Text) + decimal.Parse(String.IsNullOrEmpty(textBox249.Text) ? "0" :
                        textBox249.Text)).ToString("#,##0.00");
                    this.textBox214.Text = (decimal.Parse(String.IsNullOrEmpty(textBox140.Text) ? "0" :
                        textBox140.Text) + decimal.Parse(String.IsNullOrEmpty(textBox250.Text) ? "0" :
                        textBox250.Text)).ToString("#,##0.00");
                    this.textBox212.Text = (decimal.Parse(String.IsNullOrEmpty(textBox212.Text) ? "0" :
                        textBox212.Text) - decimal.Parse(String.IsNullOrEmpty(textBox209.Text) ? "0" :
                        textBox209.Text)).ToString("#,##0.00");
                    this.textBox213.Text = (decimal.Parse(String.IsNullOrEmpty(textBox213.Text) ? "0" :
                        textBox213.Text) - decimal.Parse(String.IsNullOrEmpty(textBox210.Text) ? "0" :
                        textBox210.Text)).ToString("#,##0.00");
                    this.textBox214.Text = (decimal.Parse(String.IsNullOrEmpty(textBox214.Text) ? "0" :
                        textBox214.Text) - decimal.Parse(String.IsNullOrEmpty(textBox211.Text) ? "0" :
                        textBox211.Text)).ToString("#,##0.00");
                    mostrarDev = false;
                }
            }

            // textBox248 to textBox250 and label28, label29 and label38 are also toggled by the
            // document footer handler, so this block sets their state whenever this footer formats
            // after it.
            if (mostrarDev)
            {
                this.textBox209.Visible = false;
                this.textBox210.Visible = false;
                this.textBox211.Visible = false;
                this.textBox212.Visible = false;
                this.textBox213.Visible = false;
                this.textBox214.Visible = false;
                textBox248.Visible = false;
                textBox249.Visible = false;
                textBox250.Visible = false;
                label28.Visible = false;
                label29.Visible = false;
                label38.Visible = false;
                groupFooterCrediContado.Height = 0.402f;
            }

            else
            {
                this.textBox209.Visible = true;
                this.textBox210.Visible = true;
                this.textBox211.Visible = true;
                this.textBox212.Visible = true;
                this.textBox213.Visible = true;
                this.textBox214.Visible = true;
                textBox248.Visible = true;
                textBox249.Visible = true;
                textBox250.Visible = true;
                label28.Visible = true;
                label29.Visible = true;
                label38.Visible = true;
                groupFooterCrediContado.Height = 0.7353334f;
            }
        }
        #endregion
        #region RESUMEN DE TRABAJADOR

        /// <summary>
        /// Does work only when agrupadosCliente is "4"; for any other value, the footer keeps its
        /// layout settings. It hides the whole footer when its totals repeat the report totals,
        /// then applies the net-amount pattern to textBox224 to textBox226.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            if (agrupadosCliente == "4")
            {
                string datosSumar;
                string datosCalculados;
                // The three totals are joined as strings and compared with the joined report
                // totals textBox134, textBox135 and textBox140. Equal text hides the footer, so
                // both sets must be formatted alike for the test to match.
                datosSumar = textBox166.Text + textBox167.Text + textBox172.Text;
                datosCalculados = textBox134.Text + textBox135.Text + textBox140.Text;
                if (datosCalculados == datosSumar)
                {
                    this.groupFooterTrabajador.Visible = false;
                }
                else
                {
                    this.groupFooterTrabajador.Visible = true;
                }

                bool mostrarDev = true;

                // A nonzero textBox251 adds textBox251 to textBox253 onto the totals, and an empty
                // one copies the totals reformatted. A non-empty zero leaves textBox224 to
                // textBox226 unchanged.
                if (!String.IsNullOrEmpty(textBox251.Text))
                {
                    if (decimal.Parse(textBox251.Text) != 0)
                    {
                        this.textBox224.Text = (decimal.Parse(String.IsNullOrEmpty(textBox166.Text) ? "0" :
                            textBox166.Text) + decimal.Parse(String.IsNullOrEmpty(textBox251.Text) ? "0" :
                            textBox251.Text)).ToString("#,##0.00");
                        this.textBox225.Text = (decimal.Parse(String.IsNullOrEmpty(textBox167.Text) ? "0" :
                            textBox167.Text) + decimal.Parse(String.IsNullOrEmpty(textBox252.Text) ? "0" :
                            textBox252.Text)).ToString("#,##0.00");
                        this.textBox226.Text = (decimal.Parse(String.IsNullOrEmpty(textBox172.Text) ? "0" :
                            textBox172.Text) + decimal.Parse(String.IsNullOrEmpty(textBox253.Text) ? "0" :
                            textBox253.Text)).ToString("#,##0.00");
                        mostrarDev = false;
                    }
                }
                else
                {
                    this.textBox224.Text = decimal.Parse(String.IsNullOrEmpty(textBox166.Text) ? "0" :
                        textBox166.Text).ToString("#,##0.00");
                    this.textBox225.Text = decimal.Parse(String.IsNullOrEmpty(textBox167.Text) ? "0" :
                        textBox167.Text).ToString("#,##0.00");
                    this.textBox226.Text = decimal.Parse(String.IsNullOrEmpty(textBox172.Text) ? "0" :
                        textBox172.Text).ToString("#,##0.00");
                }

                // A nonzero textBox221 subtracts textBox221 to textBox223 from the current text of
                // textBox224 to textBox226 without redoing the additions first. For example, 500
                // plus 40 gives 540.00, and subtracting 25 leaves 515.00.
                if (!String.IsNullOrEmpty(textBox221.Text))
                {
                    if (decimal.Parse(textBox221.Text) != 0)
                    {
                        this.textBox224.Text = (decimal.Parse(String.IsNullOrEmpty(textBox224.Text) ? "0" :
                            textBox224.Text) - decimal.Parse(String.IsNullOrEmpty(textBox221.Text) ? "0" :
                            textBox221.Text)).ToString("#,##0.00");
                        this.textBox225.Text = (decimal.Parse(String.IsNullOrEmpty(textBox225.Text) ? "0" :
                            textBox225.Text) - decimal.Parse(String.IsNullOrEmpty(textBox222.Text) ? "0" :
                            textBox222.Text)).ToString("#,##0.00");
                        this.textBox226.Text = (decimal.Parse(String.IsNullOrEmpty(textBox226.Text) ? "0" :
                            textBox226.Text) - decimal.Parse(String.IsNullOrEmpty(textBox223.Text) ? "0" :
                            textBox223.Text)).ToString("#,##0.00");
                        mostrarDev = false;
                    }
                }

                // Shows or hides the twelve controls together and sets the height: 0.7353334 when
                // shown and 0.402 when hidden.
                if (mostrarDev)
                {
                    this.textBox221.Visible = false;
                    this.textBox222.Visible = false;
                    this.textBox223.Visible = false;
                    this.textBox224.Visible = false;
                    this.textBox225.Visible = false;
                    this.textBox226.Visible = false;
                    textBox251.Visible = false;
                    textBox252.Visible = false;
                    textBox253.Visible = false;
                    label32.Visible = false;
                    label33.Visible = false;
                    label42.Visible = false;
                    groupFooterTrabajador.Height = 0.402f;
                }
                else
                {
                    this.textBox221.Visible = true;
                    this.textBox222.Visible = true;
                    this.textBox223.Visible = true;
                    this.textBox224.Visible = true;
                    this.textBox225.Visible = true;
                    this.textBox226.Visible = true;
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
        #endregion
        #region RESUMEN VENDEDOR

        /// <summary>
        /// Mirrors the Trabajador footer for agrupadosCliente "3". It uses textBox182, textBox183
        /// and textBox188 as totals, textBox242 to textBox244 as additions, and textBox215 to
        /// textBox217 as subtractions into textBox218 to textBox220.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (agrupadosCliente == "3")
            {
                string datosSumar;
                string datosCalculados;
                // Equal joined text between these totals and the report totals hides the whole
                // footer.
                datosSumar = textBox182.Text + textBox183.Text + textBox188.Text;
                datosCalculados = textBox134.Text + textBox135.Text + textBox140.Text;
                if (datosCalculados == datosSumar)
                {
                    groupFooterVendedor.Visible = false;
                }
                else
                {
                    groupFooterVendedor.Visible = true;
                }

                bool mostrarDev = true;

                // An empty textBox242 copies the totals reformatted, and a nonzero one adds
                // textBox242 to textBox244. A non-empty zero keeps the earlier text of textBox218
                // to textBox220.
                if (!String.IsNullOrEmpty(textBox242.Text))
                {
                    if (decimal.Parse(textBox242.Text) != 0)
                    {

                        this.textBox218.Text = (decimal.Parse(String.IsNullOrEmpty(textBox182.Text) ? "0" :
                            textBox182.Text) + decimal.Parse(String.IsNullOrEmpty(textBox242.Text) ? "0" :
                            textBox242.Text)).ToString("#,##0.00");
                        this.textBox219.Text = (decimal.Parse(String.IsNullOrEmpty(textBox183.Text) ? "0" :
                            textBox183.Text) + decimal.Parse(String.IsNullOrEmpty(textBox243.Text) ? "0" :
                            textBox243.Text)).ToString("#,##0.00");
                        this.textBox220.Text = (decimal.Parse(String.IsNullOrEmpty(textBox188.Text) ? "0" :
                            textBox188.Text) + decimal.Parse(String.IsNullOrEmpty(textBox244.Text) ? "0" :
                            textBox244.Text)).ToString("#,##0.00");
                        mostrarDev = false;
                    }
                }
                else
                {
                    this.textBox218.Text = decimal.Parse(String.IsNullOrEmpty(textBox182.Text) ? "0" :
                            textBox182.Text).ToString("#,##0.00");
                    this.textBox219.Text = decimal.Parse(String.IsNullOrEmpty(textBox183.Text) ? "0" :
                            textBox183.Text).ToString("#,##0.00");
                    this.textBox220.Text = decimal.Parse(String.IsNullOrEmpty(textBox188.Text) ? "0" :
                            textBox188.Text).ToString("#,##0.00");
                }

                // Subtracts from the values just written; for example, 700 plus 10 gives 710.00,
                // and subtracting 60 leaves 650.00.
                if (!String.IsNullOrEmpty(textBox215.Text))
                {
                    if (decimal.Parse(textBox215.Text) != 0)
                    {
                        this.textBox218.Text = (decimal.Parse(String.IsNullOrEmpty(textBox218.Text) ? "0" :
                            textBox218.Text) - decimal.Parse(String.IsNullOrEmpty(textBox215.Text) ? "0" :
                            textBox215.Text)).ToString("#,##0.00");
                        this.textBox219.Text = (decimal.Parse(String.IsNullOrEmpty(textBox219.Text) ? "0" :
                            textBox219.Text) - decimal.Parse(String.IsNullOrEmpty(textBox216.Text) ? "0" :
                            textBox216.Text)).ToString("#,##0.00");
                        this.textBox220.Text = (decimal.Parse(String.IsNullOrEmpty(textBox220.Text) ? "0" :
                            textBox220.Text) - decimal.Parse(String.IsNullOrEmpty(textBox217.Text) ? "0" :
                            textBox217.Text)).ToString("#,##0.00");
                        mostrarDev = false;
                    }
                }

                if (mostrarDev)
                {
                    this.textBox215.Visible = false;
                    this.textBox216.Visible = false;
                    this.textBox217.Visible = false;
                    this.textBox218.Visible = false;
                    this.textBox219.Visible = false;
                    this.textBox220.Visible = false;
                    textBox242.Visible = false;
                    textBox243.Visible = false;
                    textBox244.Visible = false;
                    label30.Visible = false;
                    label31.Visible = false;
                    label39.Visible = false;
                    groupFooterVendedor.Height = 0.402f;
                }
                else
                {
                    this.textBox215.Visible = true;
                    this.textBox216.Visible = true;
                    this.textBox217.Visible = true;
                    this.textBox218.Visible = true;
                    this.textBox219.Visible = true;
                    this.textBox220.Visible = true;
                    textBox242.Visible = true;
                    textBox243.Visible = true;
                    textBox244.Visible = true;
                    label30.Visible = true;
                    label31.Visible = true;
                    label39.Visible = true;
                    groupFooterVendedor.Height = 0.7353334f;
                }
            }
            // Runs for every value of agrupadosCliente. When textBox242 and textBox215 both hold
            // zero, the footer gets the short height 0.402; when either is empty, the height is
            // left alone.
            if (!String.IsNullOrEmpty(textBox242.Text) && !String.IsNullOrEmpty(textBox215.Text))
            {
                if ((decimal.Parse(textBox242.Text) == 0) && (decimal.Parse(textBox215.Text) == 0))
                {
                    groupFooterVendedor.Height = 0.402f;
                }
            }
        }
        #endregion
        #region RESUMEN USUARIO
        /// <summary>
        /// Has an empty body, so formatting this footer leaves it as laid out.
        /// </summary>
        private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
        {
        }
        #endregion
        #region RESUMEN TIPO FAMILIA CLIENTE

        /// <summary>
        /// Empty body; printing this footer runs no extra logic.
        /// </summary>
        private void groupFooterGrupoTipoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {
        }
        #endregion
        #region RESUMEN FAMILIA CLIENTE
        /// <summary>
        /// Empty body; printing this footer runs no extra logic.
        /// </summary>
        private void groupFooterGrupoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Empty body; the group prints as laid out.
        /// </summary>
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty body; formatting this header changes nothing.
        /// </summary>
        private void groupHeader3_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty body; printing this footer changes nothing.
        /// </summary>
        private void groupFooter3_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty body; formatting this footer changes nothing.
        /// </summary>
        private void groupFooter3_Format(object sender, EventArgs e)
        {
        }
    }
}
