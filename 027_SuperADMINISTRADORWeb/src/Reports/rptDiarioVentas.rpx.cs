/*
 * Finishes each document group's footer in an ActiveReports report whose data source is a list of
 * DiarioVenta rows. The single Format handler reads totals already bound into footer textboxes,
 * derives percentages and differences from them and writes the results back as formatted text. It
 * reads per-currency accumulator arrays and counters kept as fields of this partial class and
 * zeroes them afterwards, so they must be filled for the current group before the footer formats.
 * It also decides page breaks from a running record count, hides tax columns whose amounts sum to
 * zero and slides later columns left, and shows or hides an exchange-rate block that fixes the
 * final footer height.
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
        /// <summary>
        /// Runs once per document group footer. The steps depend on order: textbox values written
        /// early, such as textBox206, are overwritten later, and footer height is set in several
        /// places, with the last assignment winning.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // decimal.Parse throws on "NaN", so the text is replaced before it is parsed below.
            if(textBox278.Text=="NaN" )
            {
                textBox278.Text = "0.00";
            }

            // Empty texts count as zero; any other text that is not a number makes decimal.Parse
            // throw.
            decimal subtotal = string.IsNullOrEmpty(textBox10.Text) ? 0 : decimal.Parse(textBox10.Text);
            decimal total = string.IsNullOrEmpty(textBox278.Text) ? 0 : decimal.Parse(textBox278.Text);
            // Recomputes textBox278 as a percentage of the subtotal, shown in both textBox278 and
            // textBox394. Example: total 150 on subtotal 1000 gives 150 / 1000 * 100 = "15.00". A
            // zero or negative subtotal shows "0.00" instead of dividing.
            if (subtotal > 0)
            {
                textBox278.Text = (total / subtotal * 100).ToString("#,##0.00");
                textBox394.Text = (total / subtotal * 100).ToString("#,##0.00");
            }
            else{
                textBox278.Text = "0.00";
                textBox394.Text = "0.00";
            }
            #region tipo cambio
            #region MN
            // Slot 0 of each accumulator array feeds this block. Slot 1 feeds the next one. The
            // values are formatted with thousands separators; the counter is written unformatted.
            textBox321.Text =_tcsubTotal[0].ToString("#,##0.00");
            textBox319.Text = _tcIva[0].ToString("#,##0.00");
            textBox330.Text = _tcTotal[0].ToString("#,##0.00");
            textBox325.Text =_tcContador[0].ToString();
            // A zero subtotal in slot 0 hides its amounts, labels and count. Otherwise they are
            // made visible again, because these controls are reused by every document footer and
            // may still be hidden from an earlier group.
            if (_tcsubTotal[0] == 0)
            {
                textBox321.Visible = false;
                textBox319.Visible = false;
                textBox330.Visible = false;
                label66.Visible = false;
                label63.Visible = false;
                textBox325.Visible = false;
            }
            else
            {
                textBox321.Visible = true;
                textBox319.Visible = true;
                textBox330.Visible = true;
                label66.Visible = true;
                label63.Visible = true;
                textBox325.Visible = true;
            }
            // This is a plain string comparison. It hides the slot 0 breakdown when its count text
            // equals the document's record count text, or when the count is "0". It also hides
            // tax-related boxes in the same row and shrinks the footer to 0.352. The height can
            // still be raised later by the exchange-rate block.
            if (txtRegistrosDoc.Text == textBox325.Text ||
                textBox325.Text == "0")
            {
                label66.Visible = false;
                label63.Visible = false;
                textBox325.Visible = false;
                textBox321.Visible = false;
                textBox331.Visible = false;
                textBox319.Visible = false;
                textBox326.Visible = false;
                textBox318.Visible = false;
                textBox313.Visible = false;
                textBox330.Visible = false;
                groupFooterDocumento.Height = 0.352F;
            }
            #endregion
            #region Dolares
            // Same pattern as the slot 0 block, using slot 1 of the accumulators.
            textBox315.Text = _tcsubTotal[1].ToString("#,##0.00");
            textBox329.Text = _tcIva[1].ToString("#,##0.00");
            textBox322.Text = _tcTotal[1].ToString("#,##0.00");
            textBox317.Text = _tcContador[1].ToString();
            if (_tcsubTotal[1] == 0)
            {
                textBox315.Visible = false;
                textBox329.Visible = false;
                textBox322.Visible = false;
                label65.Visible = false;
                label64.Visible = false;
                textBox317.Visible = false;
            }
            else
            {
                textBox315.Visible = true;
                textBox329.Visible = true;
                textBox322.Visible = true;
                label65.Visible = true;
                label64.Visible = true;
                textBox317.Visible = true;
            }
            // This compares the subtotal text with slot 1's formatted subtotal text. They match
            // only when both are written in the same format, such as "1,000.00". When they match,
            // the slot 1 row is hidden and the footer is shrunk.
            if (textBox10.Text == textBox315.Text)
            {
                label65.Visible = false;
                label64.Visible = false;
                textBox317.Visible = false;
                textBox315.Visible = false;
                textBox323.Visible = false;
                textBox329.Visible = false;
                textBox314.Visible = false;
                textBox312.Visible = false;
                textBox311.Visible = false;
                textBox322.Visible = false;
                groupFooterDocumento.Height = 0.352F;
            }
            #endregion
            #region Tipo Cambio
            // First draft of the three difference boxes: subtotal, textBox45 and textBox51, each
            // minus its counterpart in textBox203 to textBox205. The exchange-rate block at the
            // end overwrites these values in most cases.
            textBox206.Text = (decimal.Parse(string.IsNullOrEmpty(textBox10.Text) ? "0" : textBox10.Text) - decimal.Parse(string.IsNullOrEmpty(textBox203.Text) ? "0" : textBox203.Text)).ToString("#,##0.00");
            textBox207.Text = (decimal.Parse(string.IsNullOrEmpty(textBox45.Text) ? "0" : textBox45.Text) - decimal.Parse(string.IsNullOrEmpty(textBox204.Text) ? "0" : textBox204.Text)).ToString("#,##0.00");
            textBox208.Text = (decimal.Parse(string.IsNullOrEmpty(textBox51.Text) ? "0" : textBox51.Text) - decimal.Parse(string.IsNullOrEmpty(textBox205.Text) ? "0" : textBox205.Text)).ToString("#,##0.00");
            // Once the accumulators have been written out, the current key is carried into
            // claveTC. The listed slots are zeroed so the next document's totals do not include
            // this one's.
            claveTC = claveTCAct;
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
            #endregion
            #endregion
            // Keeps a running count of records printed so far, across all documents. Example: with
            // totalRegistros 30 and three documents of 10, the counts reach 10, 20 and 30.
            totalComprobante = totalComprobante + int.Parse(txtRegistrosDoc.Text);
            // Until the running count reaches totalRegistros, a page break after the footer is
            // added only when saltoComprobante parses to true. bool.Parse throws on any text other
            // than "True" or "False", in any letter case.
            if (! (totalRegistros == totalComprobante) )
            {
                if (bool.Parse(saltoComprobante))
                    groupFooterDocumento.NewPage = NewPage.After;
            }
            else
            {
                // The last document gets no break, so no empty page follows the final footer.
                groupFooterDocumento.NewPage = NewPage.None;
            }

            decimal var_ivaT;
            decimal var_iepsT;
            decimal var_impLocT;
            decimal var_isrT;
            decimal var_ivaRetT;
            // Unlike the earlier parses, this one has no empty-text guard. An empty subtotal makes
            // it throw.
            if (decimal.Parse(textBox10.Text) != 0)
            {
                 // Each tax amount is turned into a percentage of the subtotal and rounded to two
                 // decimals. Example: 160 on 1000 gives 16. The pairings are textBox47 to
                 // textBox57, textBox45 to textBox58, textBox48 to textBox59, textBox49 to
                 // textBox60 and textBox50 to textBox61.
                 var_ivaT = decimal.Parse(textBox47.Text) / decimal.Parse(textBox10.Text) * 100;
                 var_iepsT = decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text) * 100;
                 var_impLocT = decimal.Parse(textBox48.Text) / decimal.Parse(textBox10.Text) * 100;
                 var_isrT = decimal.Parse(textBox49.Text) / decimal.Parse(textBox10.Text) * 100;
                 var_ivaRetT = decimal.Parse(textBox50.Text) / decimal.Parse(textBox10.Text) * 100;

                textBox57.Text = decimal.Round(var_ivaT, 2) + "%";
                textBox58.Text = decimal.Round(var_iepsT, 2) + "%";
                textBox59.Text = decimal.Round(var_impLocT, 2) + "%";
                textBox60.Text = decimal.Round(var_isrT, 2) + "%";
                textBox61.Text = decimal.Round(var_ivaRetT, 2) + "%";
            }
            else
            {
                textBox57.Text =  "0.0%";
                textBox58.Text =  "0.0%";
                textBox59.Text =  "0.0%";
                textBox60.Text =  "0.0%";
                textBox61.Text =  "0.0%";
            }
            #region Valida ceros
            // When the amount text is exactly "0.00", the percentage is forced to "0.0%". That
            // matches the zero-subtotal branch instead of showing the rounded form.
            if(textBox49.Text=="0.00")
            {
                textBox60.Text = "0.0%";
            }
            if(textBox50.Text=="0.00")
            {
                textBox61.Text = "0.0%";
            }
             
            #endregion
            #region Oculta impuestos
            
            // Throws InvalidCastException unless the report's DataSource is an IList<DiarioVenta>.
            // The sums below cover every row in the data source, not only the rows of the current
            // document.
            IList<DiarioVenta> list = (IList<DiarioVenta>)DataSource;
            // Counts tax columns hidden so far. Each later column is moved left by 0.85 for every
            // column counted before it, closing the gaps.
            var incremValues = 0;
            var sumIVADoc = list.Sum(p => p.IVA);
            // An empty list sums to zero and always hides the column through the else branch. A
            // non-empty list also needs its first row's amount to be zero. So amounts such as +5
            // and -5 sum to zero but keep the column.
            if (sumIVADoc == 0)
            {
                if (list.Count > 0)
                {
                    if (list[0].IVA == 0)
                    {
                        linIvaDoc.Visible = false;
                        textBox45.Visible = false;
                        textBox319.Visible = false;
                        textBox329.Visible = false;
                        incremValues = incremValues + 1;

                        /*Recuprando espacio en control%*/
                        textBox58.Visible = false;
                    }
                  
                }
                else
                {
                    linIvaDoc.Visible = false;
                    textBox45.Visible = false;
                    incremValues = incremValues + 1;

                    /*Recuprando espacio en control%*/
                    textBox58.Visible = false;
                }
               
            }

            var sumIEPSDoc = list.Sum(p => p.IEPSTrasladado);
            if (sumIEPSDoc == 0)
            {
                if (list.Count > 0)
                {
                    if (list[0].IEPSTrasladado == 0)
                    {
                        // Hiding this column moves the linIvaDoc, textBox45 and textBox58 column
                        // and its textBox319/textBox329 boxes one step of 0.85 left. Meanwhile
                        // textBox47 and textBox57 are hidden.
                        linIepsDoc.Location = new PointF(linIepsDoc.Location.X - 0.85F, linIepsDoc.Location.Y);
                        linIvaDoc.Location = new PointF(linIvaDoc.Location.X - 0.85F, linIvaDoc.Location.Y);
                        textBox45.Location = new PointF(textBox45.Location.X - 0.85F, textBox45.Location.Y);
                        textBox58.Location = new PointF(textBox58.Location.X - 0.85F, textBox58.Location.Y);
                        
                        linIepsDoc.Visible = false;
                        textBox47.Visible = false;
                        incremValues = incremValues + 1;
                        /*Recuprando espacio en control%*/
                        textBox57.Visible = false;

                        /*Recuprando espacio en IVA*/
                        textBox331.Visible = false;
                        textBox323.Visible = false;

                        textBox319.Location = new PointF(textBox319.Location.X - 0.85F, textBox319.Location.Y);
                        textBox329.Location = new PointF(textBox329.Location.X - 0.85F, textBox329.Location.Y);
                    }
                }
                else
                {
                    linIepsDoc.Location = new PointF(linIepsDoc.Location.X - 0.85F, linIepsDoc.Location.Y);
                    linIvaDoc.Location = new PointF(linIvaDoc.Location.X - 0.85F, linIvaDoc.Location.Y);
                    textBox45.Location = new PointF(textBox45.Location.X - 0.85F, textBox45.Location.Y);
                    textBox58.Location = new PointF(textBox58.Location.X - 0.85F, textBox58.Location.Y);

                    linIepsDoc.Visible = false;
                    textBox47.Visible = false;
                    incremValues = incremValues + 1;
                    /*Recuprando espacio en control%*/
                    textBox57.Visible = false;
                }
              
            }

            // Moves the textBox48 column left by 0.85 times the count so far. Example: with both
            // earlier columns hidden, the count is 2 and the move is 1.7.
            for (int i=0;i<incremValues;i++)
            {
                linImpDoc.Location = new PointF(linImpDoc.Location.X - 0.85F, linImpDoc.Location.Y);
                textBox48.Location = new PointF(textBox48.Location.X - 0.85F, textBox48.Location.Y);
                textBox59.Location = new PointF(textBox59.Location.X - 0.85F, textBox59.Location.Y);
            }
            // The textBox326/textBox314 boxes are hidden on a zero sum alone. The main column also
            // needs a zero first row, or an empty list, as above.
            var sumLocTDoc = list.Sum(p => p.ImpuestoLocal);
            if (sumLocTDoc == 0)
            {
                
                textBox326.Visible = false;
                textBox314.Visible = false;
                if (list.Count > 0)
                {
                    if (list[0].ImpuestoLocal == 0)
                    {
                        textBox48.Visible = false;
                        incremValues = incremValues + 1;
                        /*Recuprando espacio en control%*/
                        textBox59.Visible = false;
                        linImpDoc.Visible = false;
                    }
                   
                }
                else
                {
                    textBox48.Visible = false;
                    incremValues = incremValues + 1;
                    /*Recuprando espacio en control%*/
                    textBox59.Visible = false;
                    linImpDoc.Visible = false;
                }
               
            }

            // The count now includes the textBox48 column if it was hidden. Example: three hidden
            // columns move the textBox49 column and its textBox318/textBox312 boxes 2.55 left.
            for (int i = 0; i < incremValues; i++)
            {
                linIsrDoc.Location = new PointF(linIsrDoc.Location.X - 0.85F, linIsrDoc.Location.Y);
                textBox49.Location = new PointF(textBox49.Location.X - 0.85F, textBox49.Location.Y);
                textBox60.Location = new PointF(textBox60.Location.X - 0.85F, textBox60.Location.Y);
               
                /*Recuprando espacio en ISR Retenido*/
                textBox318.Location = new PointF(textBox318.Location.X - 0.85F, textBox318.Location.Y);
                textBox312.Location = new PointF(textBox312.Location.X - 0.85F, textBox312.Location.Y);
            }
            // Same rule as above, for the textBox49 column.
            var sumISRDoc = list.Sum(p => p.ISRRetenido);
            if (sumISRDoc == 0)
            {
                /*Recuprando espacio en ISR Retenido*/
                textBox318.Visible = false;
                textBox312.Visible = false;

                if (list.Count > 0)
                {
                    if (list[0].ISRRetenido == 0)
                    {
                        linIsrDoc.Visible = false;
                        textBox49.Visible = false;
                        incremValues = incremValues + 1;
                        /*Recuprando espacio en control%*/
                        textBox60.Visible = false;
                    }
                   
                }
                else
                {
                    linIsrDoc.Visible = false;
                    textBox49.Visible = false;
                    incremValues = incremValues + 1;
                    /*Recuprando espacio en control%*/
                    textBox60.Visible = false;
                }
            }

            // Moves the textBox50 column and its textBox313/textBox311 boxes by the updated count.
            for (int i = 0; i < incremValues; i++)
            {
                linIvaRetDoc.Location = new PointF(linIvaRetDoc.Location.X - 0.85F, linIvaRetDoc.Location.Y);
                textBox50.Location = new PointF(textBox50.Location.X - 0.85F, textBox50.Location.Y);
                textBox61.Location = new PointF(textBox61.Location.X - 0.85F, textBox61.Location.Y);
              
                /*Recuprando espacio en IVA Retenido*/
                textBox313.Location = new PointF(textBox313.Location.X - 0.85F, textBox313.Location.Y);
                textBox311.Location = new PointF(textBox311.Location.X - 0.85F, textBox311.Location.Y);
            }
            // The sum is taken over IVARetenidoTot, while the first-row test reads IVARetenido.
            var sumIVARetDoc = list.Sum(p => p.IVARetenidoTot);
             if (sumIVARetDoc == 0)
            {
                /*Recuprando espacio en IVA Retenido*/
                textBox313.Visible = false;
                textBox311.Visible = false;

                if (list.Count > 0)
                {
                    if (list[0].IVARetenido == 0)
                    {
                        linIvaRetDoc.Visible = false;
                        textBox50.Visible = false;
                        incremValues = incremValues + 1;
                        /*Recuprando espacio en control%*/
                        textBox61.Visible = false;
                    }
                   
                }
                else
                {
                    linIvaRetDoc.Visible = false;
                    textBox50.Visible = false;
                    incremValues = incremValues + 1;
                    /*Recuprando espacio en control%*/
                    textBox61.Visible = false;
                }
            }

            // The total column and the per-currency totals in textBox330, textBox101, textBox322
            // and textBox102 move by the full count. Example: all four earlier columns hidden
            // moves them 3.4 left.
            for (int i = 0; i < incremValues; i++)
            {
                textBox51.Location = new PointF(textBox51.Location.X - 0.85F, textBox51.Location.Y);
                textBox99.Location = new PointF(textBox99.Location.X - 0.85F, textBox99.Location.Y);
                linTotDoc.Location = new PointF(linTotDoc.Location.X - 0.85F, linTotDoc.Location.Y);
                
                textBox330.Location = new PointF(textBox330.Location.X - 0.85F, textBox330.Location.Y);
                textBox101.Location = new PointF(textBox101.Location.X - 0.85F, textBox101.Location.Y);
                textBox322.Location = new PointF(textBox322.Location.X - 0.85F, textBox322.Location.Y);
                textBox102.Location = new PointF(textBox102.Location.X - 0.85F, textBox102.Location.Y);
                                  
            }
            #endregion
            #region Oculta tipo cambio
            // Stays true, which hides the exchange-rate block, unless textBox279 or textBox209
            // holds a non-zero amount.
            var valBoleano = true;
            if (!string.IsNullOrEmpty(textBox279.Text) )
            {
                // A non-zero textBox279 replaces the differences with sums: subtotal plus
                // textBox279, textBox45 plus textBox280, textBox51 plus textBox281.
                if( decimal.Parse(textBox279.Text)!= 0 )
                {
                    textBox206.Text = (decimal.Parse(string.IsNullOrEmpty(textBox10.Text) ? "0" : textBox10.Text) + decimal.Parse(string.IsNullOrEmpty(textBox279.Text) ? "0" : textBox279.Text)).ToString("#,##0.00");
                    textBox207.Text = (decimal.Parse(string.IsNullOrEmpty(textBox45.Text) ? "0" : textBox45.Text) + decimal.Parse(string.IsNullOrEmpty(textBox280.Text) ? "0" : textBox280.Text)).ToString("#,##0.00");
                    textBox208.Text = (decimal.Parse(string.IsNullOrEmpty(textBox51.Text) ? "0" : textBox51.Text) + decimal.Parse(string.IsNullOrEmpty(textBox281.Text) ? "0" : textBox281.Text)).ToString("#,##0.00");
                    valBoleano = false;
                }
            }
            else
            {
                // When textBox279 is empty, the three boxes show the plain subtotal, textBox45 and
                // textBox51 values. If textBox279 holds zero, the differences from the earlier
                // step stay.
                textBox206.Text = decimal.Parse(string.IsNullOrEmpty(textBox10.Text) ? "0" : textBox10.Text).ToString("#,##0.00");
                textBox207.Text = decimal.Parse(string.IsNullOrEmpty(textBox45.Text) ? "0" : textBox45.Text).ToString("#,##0.00");
                textBox208.Text = decimal.Parse(string.IsNullOrEmpty(textBox51.Text) ? "0" : textBox51.Text).ToString("#,##0.00");
            }
            

            // A non-zero textBox209 rebuilds the sums and then subtracts textBox203 to textBox205.
            // It parses back its own formatted text to do this. Example: subtotal 1,000.00,
            // textBox279 200 and textBox203 50 give 1,200.00 and then 1,150.00.
            if( !string.IsNullOrEmpty(textBox209.Text))
            {
                if( decimal.Parse(textBox209.Text)!=0)
                {
                    textBox206.Text = (decimal.Parse(string.IsNullOrEmpty(textBox10.Text) ? "0" : textBox10.Text) + decimal.Parse(string.IsNullOrEmpty(textBox279.Text) ? "0" : textBox279.Text)).ToString("#,##0.00");
                    textBox207.Text = (decimal.Parse(string.IsNullOrEmpty(textBox45.Text) ? "0" : textBox45.Text) + decimal.Parse(string.IsNullOrEmpty(textBox280.Text) ? "0" : textBox280.Text)).ToString("#,##0.00");
                    textBox208.Text = (decimal.Parse(string.IsNullOrEmpty(textBox51.Text) ? "0" : textBox51.Text) + decimal.Parse(string.IsNullOrEmpty(textBox281.Text) ? "0" : textBox281.Text)).ToString("#,##0.00");
                    textBox206.Text = (decimal.Parse(string.IsNullOrEmpty(textBox206.Text) ? "0" : textBox206.Text) - decimal.Parse(string.IsNullOrEmpty(textBox203.Text) ? "0" : textBox203.Text)).ToString("#,##0.00");
                    textBox207.Text = (decimal.Parse(string.IsNullOrEmpty(textBox207.Text) ? "0" : textBox207.Text) - decimal.Parse(string.IsNullOrEmpty(textBox204.Text) ? "0" : textBox204.Text)).ToString("#,##0.00");
                    textBox208.Text = (decimal.Parse(string.IsNullOrEmpty(textBox208.Text) ? "0" : textBox208.Text) - decimal.Parse(string.IsNullOrEmpty(textBox205.Text) ? "0" : textBox205.Text)).ToString("#,##0.00");
                    valBoleano = false;
                }  
            }
            // With neither amount set, all difference boxes, the textBox248 to textBox250 boxes
            // and their labels are hidden. The footer keeps whatever height was set above.
            if( valBoleano==true)
            {
                textBox203.Visible = false;
                textBox204.Visible = false;
                textBox205.Visible = false;
                textBox206.Visible = false;
                textBox207.Visible = false;
                textBox208.Visible = false;


                textBox248.Visible = false;
                textBox249.Visible = false;
                textBox250.Visible = false;
                label28.Visible = false;
                label29.Visible = false;
                label38.Visible = false;
            }
            else
            {
                textBox203.Visible = true;
                textBox204.Visible = true;
                textBox205.Visible = true;
                textBox206.Visible = true;
                textBox207.Visible = true;
                textBox208.Visible = true;

                textBox248.Visible = true;
                textBox249.Visible = true;
                textBox250.Visible = true;
                label28.Visible = true;
                label29.Visible = true;
                label38.Visible = true;

                // Showing the block always sets the footer to 1.083, which overrides any 0.352 set
                // by the currency checks.
                groupFooterDocumento.Height = 1.083F;
            }
            #endregion
        }
    }
}
